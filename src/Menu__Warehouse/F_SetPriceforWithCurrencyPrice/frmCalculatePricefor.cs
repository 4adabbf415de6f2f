/*
 * Splits a price among currency units by percentage. A caller sets ListViewCurrencyUnits, whose
 * setter builds one label and one numeric text box per unit; each box is tied to its unit by a Tag
 * holding CodeUnit, and every button finds a unit's box by comparing that Tag as text. The
 * percentages button reads the boxes into Percent and, depending on the units' formulas, spreads
 * what remains of 90 over the empty ones. The calculate button turns each Percent into Value
 * against PriceValue and closes; cancel zeroes every unit and closes. All results are left on the
 * list's unit objects.
 */
using DataBaseControlers;
using DataBaseControlers.Class.F_Factor.View;
using Utilities;
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Elsanex.Menu__Warehouse.F_SetPriceforWithCurrencyPrice
{
    public class frmCalculatePricefor : Amin8Form
    {
        private System.ComponentModel.IContainer components;
        private UserControls.UCTableLayoutPanel ucTableLayoutPanel2;
        private UserControls.UCButton btnEslah;
        private UserControls.UCButton btnCancel;
        private UserControls.UCButton btnCalculatePricefor;
        private UserControls.NewUCGroupPanel groupBox1;
        private System.Windows.Forms.Panel PanAll;
        private UserControls.UCTableLayoutPanel ucTableLayoutPanel1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PanAll = new System.Windows.Forms.Panel();
            this.groupBox1 = new UserControls.NewUCGroupPanel();
            this.ucTableLayoutPanel2 = new UserControls.UCTableLayoutPanel();
            this.ucTableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.btnEslah = new UserControls.UCButton();
            this.btnCancel = new UserControls.UCButton();
            this.btnCalculatePricefor = new UserControls.UCButton();
            this.PanAll.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.ucTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanAll
            // 
            this.PanAll.Controls.Add(this.groupBox1);
            this.PanAll.Controls.Add(this.ucTableLayoutPanel1);
            this.PanAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanAll.Name = "PanAll";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ucTableLayoutPanel2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Name = "groupBox1";
            // 
            // ucTableLayoutPanel2
            // 
            this.ucTableLayoutPanel2.AutoScroll = true;
            this.ucTableLayoutPanel2.ColumnCount = 2;
            this.ucTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ucTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ucTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTableLayoutPanel2.Name = "ucTableLayoutPanel2";
            this.ucTableLayoutPanel2.RowCount = 1;
            this.ucTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            // 
            // ucTableLayoutPanel1
            // 
            this.ucTableLayoutPanel1.ColumnCount = 3;
            this.ucTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.ucTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.ucTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.34F));
            this.ucTableLayoutPanel1.Controls.Add(this.btnCalculatePricefor, 0, 0);
            this.ucTableLayoutPanel1.Controls.Add(this.btnEslah, 1, 0);
            this.ucTableLayoutPanel1.Controls.Add(this.btnCancel, 2, 0);
            this.ucTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucTableLayoutPanel1.Height = 45;
            this.ucTableLayoutPanel1.Name = "ucTableLayoutPanel1";
            this.ucTableLayoutPanel1.RowCount = 1;
            this.ucTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // btnCalculatePricefor
            // 
            this.btnCalculatePricefor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCalculatePricefor.Name = "btnCalculatePricefor";
            this.btnCalculatePricefor.Text = "محاسبه";
            this.btnCalculatePricefor.Click += new System.EventHandler(this.btnCalculatePricefor_Click);
            // 
            // btnEslah
            // 
            this.btnEslah.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEslah.Name = "btnEslah";
            this.btnEslah.Text = "اصلاح درصدها";
            this.btnEslah.Click += new System.EventHandler(this.btnEslah_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmCalculatePricefor
            // 
            this.Controls.Add(this.PanAll);
            this.ClientSize = new System.Drawing.Size(420, 320);
            this.Name = "frmCalculatePricefor";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "محاسبه سهم واحدهای پول از قیمت";
            this.Load += new System.EventHandler(this.frmCalculatePricefor_Load);
            this.Shown += new System.EventHandler(this.frmCalculatePricefor_Shown);
            this.ucTableLayoutPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.PanAll.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Text boxes in the order AddControls created them, one per unit; Enter navigation steps
        /// through this order and the buttons search it by Tag.
        /// </summary>
        private List<Amin8TextBox> ListAmin8TextBox=new List<Amin8TextBox>();
        /// <summary>
        /// An empty list builds nothing; a non-empty list adds its rows to ucTableLayoutPanel2. A
        /// second non-empty set adds another set of labels and boxes after the first.
        /// </summary>
        public List<clsViewCurrencyUnitsWithPrice> ListViewCurrencyUnits
        {
            get
            {
                return listViewCurrencyUnits;
            }
            set
            {

                listViewCurrencyUnits = value;
                if (value.Count > 0)
                {
                    AddControls();
                }
            }
        }
        private List<clsViewCurrencyUnitsWithPrice> listViewCurrencyUnits;
        #region ---------------- Function --------------------
        /// <summary>
        /// The list passed here is only checked for emptiness and is not stored, so
        /// ListViewCurrencyUnits must still be set for any box to appear. With an empty list an
        /// error is shown and the form closes itself once it loads.
        /// </summary>
        public frmCalculatePricefor(List<clsViewCurrencyUnitsWithPrice> ListViewCurrencyUnits,EnSetrr pESetrr, user pCurrentUsers)
        {
            this.InitializeComponent();
            ESetrr = pESetrr;
            CurrentUsers = pCurrentUsers;
            ListAmin8TextBox.Clear();
            if (ListViewCurrencyUnits.Count == 0)
            {
                MessageBox_Error(
                    BaseResourceManager.F_Chizi_faal_nist("واحد پولی"));
                // Closing waits for Load because the form is not yet showing while the constructor
                // runs.
                this.Load += (s, e) => this.Close();
                return;
            }
        }
        private void frmCalculatePricefor_Load(object sender, EventArgs e)
        {

            this.StaticControls.Image = ImageList[(int)EnImageListForm.F_01_ENUM_Username];
            DefineKey();
          

        }

        private void frmCalculatePricefor_Shown(object sender, EventArgs e)
        {
            EvaluateForm(); //اعتبارسنجی فرم 
        }
        private void AddControls()
        {
            // Rows start at 1, leaving row 0 of the panel empty; each unit takes the next row,
            // label in column 1 and box in column 0, and RowCount is raised to match. Example:
            // three units fill rows 1 to 3 and leave RowCount at 4.
            int Row = 1;
            Label lbl;
            bool Accessed;

            foreach (var item in ListViewCurrencyUnits)
            {
                  lbl = new Label();
                lbl.Text = item.NameUnit;
                // The same access result sets both the label's Enabled and the box's Accessed
                // value.
                Accessed = Utilities.AccessControls.ACS_CONTROLS_SetPropertyforAllControlsAsReadOnly(CurrentUsers, this.Name, lbl.Name, false);
                lbl.Height = 35;
                lbl.Font = Fonts.FontYekan14;
                lbl.Enabled = Accessed;
                lbl.TextAlign = ContentAlignment.MiddleLeft;

                ucTableLayoutPanel2.Controls.Add(lbl, 1, Row);

                // Tag holds CodeUnit, and every lookup compares Tag.ToString() with
                // CodeUnit.ToString(), so both must format alike; MaxLength caps the entry at 18
                // characters.
                Amin8TextBox amin8TextBox1 = new Amin8TextBox
                {
                    Width=200,
                    Height = 35,
                    MaxLength = 18,
                    Name = "amin8TextBox" + item.CodeUnit,
                    TextAlign = System.Windows.Forms.HorizontalAlignment.Center,
                    Tag = item.CodeUnit,
                    Accessed = Accessed
                };
                ucTableLayoutPanel2.Controls.Add(amin8TextBox1, 0, Row);

                ListAmin8TextBox.Add(amin8TextBox1);

                Row += 1;
                ucTableLayoutPanel2.RowCount = Row;
                // Each added row is a fixed 35 pixels, the height of its label and box.
                ucTableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 35));
            }

        }
        private void EvaluateForm()
        {
            #region -------------------------- Validation -------------------------
            #endregion

            #region --------------------------------Set ToolTips-------------------------
            #endregion
        }
        /// <summary>
        /// Moves focus to the previous box, wrapping from the first to the last. Example: with
        /// three boxes and focus on the first, focus goes to the third. When the active control is
        /// not an Amin8TextBox the cast throws and the exception is swallowed, so focus stays put;
        /// a box not found in the list counts as index 0.
        /// </summary>
        private void SelectPreviousControl()
        {
            try
            {
                Amin8TextBox temp = (Amin8TextBox)this.ActiveControl;
                int i, P_index = 0;
                for (i = 0; i < ListAmin8TextBox.Count; ++i)
                {
                    if (ListAmin8TextBox[i] == temp)
                    {
                        P_index = i;
                        break;
                    }
                }
                P_index = P_index - 1 < 0 ? ListAmin8TextBox.Count - 1 : P_index - 1;
                this.ActiveControl = ListAmin8TextBox[P_index];
            }
            catch
            {

            }
        }

        /// <summary>
        /// Works like SelectPreviousControl but forward, wrapping from the last box to the first,
        /// and it matches the active box by Name instead of by reference. A null active control
        /// throws on temp.Name and is swallowed in the same way.
        /// </summary>
        private void SelectNextControl()
        {
            try
            {
                Amin8TextBox temp = (Amin8TextBox)this.ActiveControl;
                int i, P_index = 0;
                for (i = 0; i < ListAmin8TextBox.Count; ++i)
                {
                    if (ListAmin8TextBox[i].Name == temp.Name)
                    {
                        P_index = i;
                        break;
                    }
                }
                P_index = P_index + 1 >= ListAmin8TextBox.Count ? 0 : P_index + 1;
                this.ActiveControl = ListAmin8TextBox[P_index];
            }
            catch
            {

            }
        }
        private void DoExit()
        {
            this.Close();
        }

        /// <summary>The formulas the units follow (those set), each once.</summary>
        private List<string> getFormuls(List<clsViewCurrencyUnitsWithPrice> units)
        {
            return units.Where(u => !string.IsNullOrEmpty(u.Formul)).Select(u => u.Formul).Distinct().ToList();
        }
        private void DefineKey()
        {
            ToolSelectNextControl.SetKey(Keys.Enter);
            ToolSelectPreviousControl.SetKey(Keys.Enter, Keys.Shift);
        }
        #endregion
        #region --------------------------------Events-------------------

        #endregion

        /// <summary>
        /// Clears Percent, Value and Formul on every unit and writes 0 into its box before closing,
        /// so nothing entered here stays on the shared unit objects.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            ListViewCurrencyUnits.ForEach(unit =>
            {
                unit.Percent = 0;
                unit.Value = 0;
                unit.Formul = "";

            });
            ListViewCurrencyUnits.ForEach(delegate (clsViewCurrencyUnitsWithPrice item)
            {
                Amin8TextBox amin8TextBox;
                for (int i = 0; i < ListAmin8TextBox.Count; i++)
                {
                    if (ListAmin8TextBox[i].Tag.ToString()== item.CodeUnit.ToString())
                    {
                        amin8TextBox= ListAmin8TextBox[i];      
                        amin8TextBox.Text = "0";
                        item.Value = 0;
                        item.Percent = 0;
                    }
                }


            });
            this.Close();
        }

        /// <summary>
        /// First pass: each box's integer becomes its unit's Percent, values over 100 are cut to
        /// 100 in both the box and Percent, and a box for which ToIntNull gives null sets Percent
        /// to 0. Example: 150 becomes 100. The form stays open after this button.
        /// </summary>
        private void btnEslah_Click(object sender, EventArgs e)
        {
         
            ListViewCurrencyUnits.ForEach(delegate (clsViewCurrencyUnitsWithPrice item)
            {
                Amin8TextBox amin8TextBox;
                var UnitIs= this.ListViewCurrencyUnits.Find(over => over.CodeUnit == item.CodeUnit);
                for (int i = 0; i < ListAmin8TextBox.Count; i++)
                {
                    if (ListAmin8TextBox[i].Tag.ToString() == UnitIs.CodeUnit.ToString())
                    {
                        amin8TextBox = ListAmin8TextBox[i];
                       int? value = amin8TextBox.Text.ToIntNull();
                        if (value != null )
                        {
                            if (value > 100)
                            {
                                value = 100;
                                amin8TextBox.Text = value + "";
                            }
                            UnitIs.Percent = (double)value;
                        }
                        else
                            UnitIs.Percent = 0;

                    }
                }
            });
            // The next step depends on how many distinct non-empty formulas the units carry; with
            // two or more, the percentages stay as the first pass set them.
            List<string> FormulsAcounts = this.getFormuls(this.ListViewCurrencyUnits);
            List<clsViewCurrencyUnitsWithPrice> lstViewCurrencyUnits = new List<clsViewCurrencyUnitsWithPrice>();
            List<clsViewCurrencyUnitsWithPrice> list = new List<clsViewCurrencyUnitsWithPrice>();
            double num = 0;
            if (FormulsAcounts.Count == 0)
            {

                ListViewCurrencyUnits.ForEach(delegate (clsViewCurrencyUnitsWithPrice item)
                {
                    Amin8TextBox amin8TextBox;
                    for (int i = 0; i < ListAmin8TextBox.Count; i++)
                    {
                        if (ListAmin8TextBox[i].Tag.ToString() == item.CodeUnit.ToString())
                        {
                            amin8TextBox = ListAmin8TextBox[i];
                            if (amin8TextBox.Text.ToIntNull() == null)
                            {
                                num = num + item.Percent;
                                list.Add(item);
                            }
                            else
                                ListViewCurrencyUnits.First(j => j.CodeUnit == item.CodeUnit).Percent = 0;

                        }


                    }

                });
                // From the first list entry with a non-zero Percent, the next non-zero entry after
                // it gets what is left of 90 after num: all of it when that entry is last in list,
                // otherwise that rest divided by one less than the list count. Only one entry is
                // changed. Example: num 30 and four entries give 60 / 3 = 20.
                for (int i = 0; i < list.Count; i++)
                {

                    if (this.ListViewCurrencyUnits.Find(j => j.CodeUnit == list[i].CodeUnit).Percent!=0)
                    {
                        int? count = list.Count;
                        int i2 = i + 1;
                        for (int j = i2; j < list.Count; j++)
                        {
                            if (this.ListViewCurrencyUnits.Find(p => p.CodeUnit == list[j].CodeUnit).Percent != 0)
                            {
                                if (j == list.Count - 1)
                                {

                                    list[j].Percent = 90 - num;

                                }
                                else
                                {

                                    list[j].Percent = (double)((90.0 - num) / (count - 1));
                                }
                                break;

                            }


                        }
                        break;
                    }

                }

            }
            else if (FormulsAcounts.Count == 1)
            {
                // When the single formula equals the string compared here, empty boxes are set to
                // "0" and collected into list with Percent 0, while typed values above 45 are cut
                // to 45 in both box and Percent.
                if (FormulsAcounts[0].ToString() == "سود")
                {
                    ListViewCurrencyUnits.ForEach(delegate (clsViewCurrencyUnitsWithPrice item)
                    {
                        Amin8TextBox amin8TextBox;
                        for (int i = 0; i < ListAmin8TextBox.Count; i++)
                        {
                            if (ListAmin8TextBox[i].Tag.ToString() == item.CodeUnit.ToString())
                            {
                                amin8TextBox = ListAmin8TextBox[i];
                                if (amin8TextBox.Text.ToIntNull() == null)
                                {
                                    amin8TextBox.Text = "0";
                                    item.Percent = 0;
                                    num = num + item.Percent;
                                    list.Add(item);
                                }
                                else
                                {
                                    if (amin8TextBox.Text.ToIntNull() > 45)
                                    {
                                        amin8TextBox.Text = "45";
                                        item.Percent = 45;
                                    }
                                    // Only units with a typed integer go here; their Percent feeds
                                    // num in the next step.
                                    lstViewCurrencyUnits.Add(item);
                                }

                            }
                        }

                    });
                    // With exactly one empty unit, num sums the Percent of typed units whose value
                    // is not 0, and the empty unit gets 90 minus that. Example: 30 and 20 typed
                    // give the empty unit 40.
                    if (list.Count == 1)
                    {
                        lstViewCurrencyUnits.ForEach(delegate (clsViewCurrencyUnitsWithPrice item)
                        {
                            Amin8TextBox amin8TextBox;
                            for (int i = 0; i < ListAmin8TextBox.Count; i++)
                            {
                                if (ListAmin8TextBox[i].Tag.ToString() == item.CodeUnit.ToString())
                                {
                                    amin8TextBox = ListAmin8TextBox[i];
                                    if (amin8TextBox.Text.ToIntNull() != null&& amin8TextBox.Text.ToIntNull()!=0)
                                    {
                                        num = num + item.Percent;
                                    }

                                }


                            }

                        });
                        for (int i = 0; i < list.Count; i++)
                        {
                            list[i].Percent = 90.0 - num;
                        }
                    }
                    else if (list.Count > 1)
                    {
                        // With several empty units, num sums every typed Percent and the rest of
                        // 90 is shared equally among the empty ones. Example: 30 typed and two
                        // empty units give 30 each.
                        lstViewCurrencyUnits.ForEach(delegate (clsViewCurrencyUnitsWithPrice item)
                        {
                            Amin8TextBox amin8TextBox;
                            for (int i = 0; i < ListAmin8TextBox.Count; i++)
                            {
                                if (ListAmin8TextBox[i].Tag.ToString() == item.CodeUnit.ToString())
                                {
                                    amin8TextBox = ListAmin8TextBox[i];
                                    if (amin8TextBox.Text.ToIntNull() != null)
                                    {
                                        num = num + item.Percent;
                                    }


                                }
                            }

                        });
                        for (int i = 0; i < list.Count; i++)
                        {

                            int? count = list.Count;
                            double num2 = (90.0 - num) / count.GetValueOrDefault();
                            list[i].Percent = num2;
                        }
                    }

                }
                else
                {
                    // Any other single formula takes the same steps, except that with one empty
                    // unit a typed 0 is also summed into num, which adds nothing.
                    ListViewCurrencyUnits.ForEach(delegate (clsViewCurrencyUnitsWithPrice item)
                    {
                        Amin8TextBox amin8TextBox;
                        for (int i = 0; i < ListAmin8TextBox.Count; i++)
                        {
                            if (ListAmin8TextBox[i].Tag.ToString() == item.CodeUnit.ToString())
                            {
                                amin8TextBox = ListAmin8TextBox[i];
                                if (amin8TextBox.Text.ToIntNull() == null)
                                {
                                    amin8TextBox.Text = "0";
                                    item.Percent = 0;
                                    num = num + item.Percent;
                                    list.Add(item);
                                }
                                else
                                {
                                    if (amin8TextBox.Text.ToIntNull() > 45)
                                    {
                                        amin8TextBox.Text = "45";
                                        item.Percent = 45;
                                    }
                                    lstViewCurrencyUnits.Add(item);
                                }
                            }
                        }

                    });
                    if (list.Count == 1)
                    {
                        lstViewCurrencyUnits.ForEach(delegate (clsViewCurrencyUnitsWithPrice item)
                        {
                            Amin8TextBox amin8TextBox;
                            for (int i = 0; i < ListAmin8TextBox.Count; i++)
                            {
                                if (ListAmin8TextBox[i].Tag.ToString() == item.CodeUnit.ToString())
                                {
                                    amin8TextBox = ListAmin8TextBox[i];
                                    if (amin8TextBox.Text.ToIntNull() != null)
                                    {
                                        num = num + item.Percent;
                                    }

                                }


                            }

                        });
                        for (int i = 0; i < list.Count; i++)
                        {
                            list[i].Percent = 90.0 - num;
                        }
                    }
                    else if (list.Count > 1)
                    {
                        lstViewCurrencyUnits.ForEach(delegate (clsViewCurrencyUnitsWithPrice item)
                        {
                            Amin8TextBox amin8TextBox;
                            for (int i = 0; i < ListAmin8TextBox.Count; i++)
                            {
                                if (ListAmin8TextBox[i].Tag.ToString() == item.CodeUnit.ToString())
                                {
                                    amin8TextBox = ListAmin8TextBox[i];
                                    if (amin8TextBox.Text.ToIntNull() != null)
                                    {
                                        num = num + item.Percent;
                                    }


                                }
                            }

                        });
                        for (int i = 0; i < list.Count; i++)
                        {

                            int? count = list.Count;
                            double num2 = (90.0 - num) / count.GetValueOrDefault();
                            list[i].Percent = num2;

                        }
                    }
                }
            }
        }
        /// <summary>
        /// Takes each box's integer as its unit's Percent, leaving Percent as it was when ToIntNull
        /// gives null, with no 100 or 45 cap here. Value is then Percent / 100 times PriceValue,
        /// written back into the box before the form closes. Example: 25 on a PriceValue of 800
        /// gives a Value of 200.
        /// </summary>
        private void btnCalculatePricefor_Click(object sender, EventArgs e)
        {
            ListViewCurrencyUnits.ForEach(delegate (clsViewCurrencyUnitsWithPrice item)
            {
                Amin8TextBox amin8TextBox;

                for (int i = 0; i < ListAmin8TextBox.Count; i++)
                {
                    if (ListAmin8TextBox[i].Tag.ToString() == item.CodeUnit.ToString())
                    {
                        amin8TextBox = ListAmin8TextBox[i];
                     
                        if (amin8TextBox.Text.ToIntNull()!=null)
                        {
                            item.Percent= (double)amin8TextBox.Text.ToIntNull();
                        }
                        // Only the first box whose Tag matches is read.
                        break;

                    }




                }

            });
            ListViewCurrencyUnits.ForEach(delegate (clsViewCurrencyUnitsWithPrice item)
            {
                Amin8TextBox amin8TextBox;
                for (int i = 0; i < ListAmin8TextBox.Count; i++)
                {
                    if (ListAmin8TextBox[i].Tag.ToString() == item.CodeUnit.ToString())
                    {
                        amin8TextBox = ListAmin8TextBox[i];
                        item.Value = item.Percent / 100.0 * item.PriceValue;
                        amin8TextBox.Text = item.Value.ToString();
                    }
                }


            });
            this.Close();
        }



    }


}
