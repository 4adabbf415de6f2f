/*
 * Shows a fixed-layout cost summary for a group of cost domains measured against one workstation,
 * and prints it. The constructor only stores its inputs. The Load event runs fetch, which copies
 * each clsViewCostDomain into a clsViewCostStonInDomain row. SetDefault then sums the cost fields
 * over all domains, divides them by Price, and writes them into labels of a four-column table
 * along with the dates, the names and a head-count share. Printing uses GetListControl to move
 * labels out of that table into the three panels of newAmin8GroupPanel1, then passes those panels
 * to a print engine with find-and-replace and image helpers. PictureBox clicks re-add gauges or
 * enable rows.
 */
using DevExpress.XtraGauges.Core.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_Cost;
using UserControls;
using Utilities;

namespace Elsanex.Menu__Cost.ReportCost
{
    public class Browse_CostStonInDomain : Amin8Form
    {
        #region Constructor
        /// <summary>
        /// Nothing is computed here, because fetch waits for Load. withHazinehGayreAmaliat can
        /// still be set between construction and showing the form. By then ListViewCostDomain must
        /// hold at least one row and pViewCostWorkStation must not be null.
        /// </summary>
        public Browse_CostStonInDomain(EnSetrr pESetrr, user pCurrentUsers, List<clsViewCostDomain> ListViewCostDomain, String pAzTarikh, String pTaTarikh, decimal pPrice, clsViewCostWorkStation pViewCostWorkStation)
        {
            ESetrr = pESetrr;
            CurrentUsers = pCurrentUsers;

            this.ListViewCostDomain = ListViewCostDomain;
            this.AzTarikh = pAzTarikh;
            this.TaTarikh = pTaTarikh;
            this.Price = pPrice;
            this.ViewCostWorkStation = pViewCostWorkStation;

            InitializeComponent();
        }

        #endregion

        #region PrivateField

        private clsViewCostMahsoulatProduction view;

        private string title;

        private string AzTarikh;
        private string TaTarikh;
        /// <summary>
        /// Divisor for every cost total in SetDefault, and also shown in lbl_Col3_23. It has to be
        /// nonzero.
        /// </summary>
        private decimal Price;
        private clsViewCostWorkStation ViewCostWorkStation;

        #endregion

        #region PublicProperty

        /// <summary>
        /// Source rows. SetDefault sums over this list directly, while the head-count share reads
        /// the copies in ListViewCostStonInDomain.
        /// </summary>
        public List<clsViewCostDomain> ListViewCostDomain { get; set; }
        /// <summary>
        /// Built fresh on each read, in list order; null IDs and duplicates are kept.
        /// </summary>
        public List<long?> ListCostDomainID
        {
            get
            {
                return ListViewCostDomain.Select(z => z.CostDomainID).ToList();
            }
        }

        /// <summary>
        /// Copies made by fetch, rebuilt from scratch on every call.
        /// </summary>
        private List<clsViewCostStonInDomain> ListViewCostStonInDomain;
        /// <summary>
        /// Title taken from the first domain only. An empty list throws ArgumentOutOfRangeException
        /// on this read.
        /// </summary>
        public string nameDomain
        {
            get
            {
                return ListViewCostDomain[0].Name;
            }
        }

        public bool IsCostStonVersion { get; set; }
        /// <summary>
        /// Read by SetDefault: false disables lbl_Col1_14 and replaces its text. It must be set
        /// before Load for the first display to reflect it.
        /// </summary>
        public bool withHazinehGayreAmaliat { get; set; }
        #endregion

        #region Private Method


        /// <summary>
        /// Load fires once, before the form is first shown, so all labels are filled by then.
        /// </summary>
        private void Browse_CostStonInDomain_Load(object sender, EventArgs e)
        {
            fetch();
        }


        /// <summary>
        /// Dispatches on the button Name. acpPrint always goes to preview, and any name other than
        /// acpPrint and acpExit does nothing.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            if (e.Button.Name == "acpPrint")
            {
                DoPrint(true);
            }
            else if (e.Button.Name == "acpExit")
            {
                DoExit();
            }
        }
        #endregion

        #region Fetch
        private void fetch()
        {
            // Copies follow ListViewCostDomain order. Each copy takes the cost fields, the name,
            // the head count and the domain and workstation links, and nothing else.
            ListViewCostStonInDomain = new List<clsViewCostStonInDomain>();

            foreach (var v in ListViewCostDomain)
            {
                ListViewCostStonInDomain.Add(new clsViewCostStonInDomain()
                {
                    //primitive property
                    HazinehGayreAmaliati = v.HazinehGayreAmaliati,
                    HazinehHayati = v.HazinehHayati,
                    Hazinehlstekhdam_shabane = v.Hazinehlstekhdam_shabane,
                    HazinehMostaghim = v.HazinehMostaghim,
                    HazinehNemodar = v.HazinehNemodar,
                    HazinehNeyroudastie = v.HazinehNeyroudastie,
                    Name = v.Name,
                    TedadNafarateNahaee_shabane_Domain = v.TedadNafarateNahaee_shabane_Domain,
                    //primitive property

                    //associative property
                    CostDomain = v.CostDomain,
                    CostDomainID = v.CostDomainID,
                    WorkStationID = v.WorkStationID,
                    //associative property
                });
            }

            // Labels are filled only after the copy list exists, because the share calculation in
            // SetDefault reads it.
            SetDefault();
        }

        #region SetDefault

        /// <summary>
        /// Each total uses LINQ Sum, which gives 0 for an empty list, though nameDomain below still
        /// needs one row.
        /// </summary>
        private void SetDefault()
        {
            decimal HazinehMostaghim = ListViewCostDomain.Select(z=>z.HazinehMostaghim).Sum();
            decimal HazinehGayreAmaliati = ListViewCostDomain.Select(z => z.HazinehGayreAmaliati).Sum();
            decimal HazinehHayati = ListViewCostDomain.Select(z => z.HazinehHayati).Sum();
            decimal HazinehNemodar = ListViewCostDomain.Select(z => z.HazinehNemodar).Sum();
            decimal HazinehNeyroudastie = ListViewCostDomain.Select(z => z.HazinehNeyroudastie).Sum();
            decimal lstekhdam_shabane = ListViewCostDomain.Select(z => z.Hazinehlstekhdam_shabane).Sum();
            decimal TedadNafarateNahaee_shabane = ListViewCostDomain.Select(z => z.TedadNafarateNahaee_shabane_Domain).Sum();
            
            lbl_Col2_1.Text = nameDomain;
            // ViewCostWorkStation supplies both this name and the head count used in the share
            // below, so it must not be null.
            lbl_Col3_1.Text = ViewCostWorkStation.WorkStationName;


            #region lbl_Col1_14

            // When enabled, lbl_Col1_14 keeps its designer text; when disabled, it gets the fixed
            // replacement text.
            if (withHazinehGayreAmaliat == false)
            {

                lbl_Col1_14.Enabled = false;
                lbl_Col1_14.Text = "ندارد (بهای تمام شده تولید)";
            }
            else
            {

                lbl_Col1_14.Enabled = true;
            }
            #endregion


            // Dates are shown exactly as passed; they are not parsed here.
            lbl_Col3_2.Text = AzTarikh;//شروع
            lbl_Col3_3.Text = TaTarikh;//پایان

            #region lbl_Col3_21
            // If either head count is 0, the label shows a dash and no division happens. Otherwise
            // the share is the workstation count over the domain total, times 100, under n0: 10 of
            // 40 gives 25, and 1 of 3 gives 33.33, shown as 33.
            if (TedadNafarateNahaee_shabane == 0 || ViewCostWorkStation.TedadNafarateNahaee_shabane_WorkStation == 0)
            {
                lbl_Col3_21.Text = "-";
            }
            else
            {
                decimal tedadOmoomi = ListViewCostStonInDomain.Select(z=>z.TedadNafarateNahaee_shabane_Domain).Sum();
                decimal tedadJozi = ViewCostWorkStation.TedadNafarateNahaee_shabane_WorkStation;
                lbl_Col3_21.Text = String.Format("{0:n0}", (tedadJozi / tedadOmoomi) * 100.00m) + " از کل";
            }
            #endregion
            // Convert.ToString uses the current culture with no grouping, so 2500 shows as 2500.
            lbl_Col3_23.Text = Convert.ToString(Price);//بها

            // Totals are divided by Price before display: 5,000,000 over a Price of 2,500 shows as
            // 2,000.
            HazinehNemodar = HazinehNemodar / Convert.ToDecimal(Price);
            HazinehMostaghim = HazinehMostaghim/ Convert.ToDecimal(Price);
            HazinehGayreAmaliati = HazinehGayreAmaliati/ Convert.ToDecimal(Price);
            HazinehNeyroudastie = HazinehNeyroudastie / Convert.ToDecimal(Price);
            HazinehHayati = HazinehHayati/ Convert.ToDecimal(Price);
            lstekhdam_shabane = lstekhdam_shabane/ Convert.ToDecimal(Price);

            // n0 rounds to whole numbers with group separators, so 1999.6 shows as 2,000.
            lbl_Col3_10.Text = String.Format("{0:n0}", HazinehNemodar);//هزینه ها:ستون3سطر10
            lbl_Col3_12.Text = String.Format("{0:n0}", HazinehMostaghim);//هزینه مستقیم
            lbl_Col3_14.Text = String.Format("{0:n0}", HazinehGayreAmaliati);//هزینه غیر عملیاتی
            lbl_Col3_15.Text = String.Format("{0:n0}", HazinehNeyroudastie);//هزینه نیروی انسانی
            lbl_Col3_18.Text = String.Format("{0:n0}", HazinehHayati);//هزینه حیاتی
            lbl_Col3_20.Text = String.Format("{0:n0}", lstekhdam_shabane);//هزینه استخدام شبانه
            
            // gaugeControl1.Gauges holds CiG_G1 to CiG_G4 in the order InitializeComponent added
            // them. Index n-1 is paired with CiG_Gn here and in the picture click handlers.
            gaugeControl1.Gauges[0].AsCircular().AddRange(new IBaseGaugeModel[] { CiG_G1 });
            gaugeControl1.Gauges[1].AsCircular().AddRange(new IBaseGaugeModel[] { CiG_G2 });
            gaugeControl1.Gauges[2].AsCircular().AddRange(new IBaseGaugeModel[] { CiG_G3 });
            gaugeControl1.Gauges[3].AsCircular().AddRange(new IBaseGaugeModel[] { CiG_G4 });


        }

        #endregion SetDefault
        #endregion Fetch

        #region Print

        /// <summary>
        /// Collects labels to move for printing. Column 1, or any column on row 1, yields the
        /// single cell at that position, or nothing if the cell is empty. Columns 2 and 3 yield
        /// every UCLabel in that column of amin8TableLayoutPanel1, so PictureBoxes are skipped.
        /// Other columns yield only the footers.
        /// </summary>
        private List<Control> GetListControl(int ColID, int RowID)
        {
            List<Control> listControl = new List<Control>();

            // The row 1 test comes before the column test, so GetListControl(2, 1) asks only for
            // the cell at column 2, row 1.
            if (ColID == 1 || RowID == 1)
            {
                // GetControlFromPosition looks only at the table's current children. A label
                // already moved to a print panel by an earlier call comes back null here.
                Control cellControl = amin8TableLayoutPanel1.GetControlFromPosition(ColID, RowID);
                if (cellControl != null)
                    listControl.Add(cellControl);
            }
            else if (ColID == 2 || ColID == 3)
            {
                if (RowID == 0)
                {
                    // The UCLabel test skips the pictures in column 2, rows 11 to 16. Before any
                    // move, column 2 yields 16 labels and column 3 yields 22.
                    listControl.AddRange(amin8TableLayoutPanel1.Controls.OfType<Control>().Where(z => amin8TableLayoutPanel1.GetColumn(z) == ColID && z is UCLabel).ToList());
                    listControl.Add(lbl_Col2_22);
                    listControl.Add(lbl_Col3_22);
                }
                else
                {
                    listControl.AddRange(amin8TableLayoutPanel1.Controls.OfType<Control>().Where(z => amin8TableLayoutPanel1.GetColumn(z) == ColID && z is UCLabel).ToList());
                   
                }
            }




            // The footer labels sit in ucTableLayoutPanel1, so the column query never finds them.
            // They are appended on every call, and each reparenting loop in the print methods
            // moves them again into its own panel.
            listControl.Add(lbl_Col1_22);
            listControl.Add(lbl_Col2_22);
            listControl.Add(lbl_Col3_22);

            return listControl;
        }
        #region DoPrint
        /// <summary>
        /// Preview goes to DoPrintWithPreview, which uses ClsPrintHelper3; otherwise
        /// DoPrintWithOutPreview runs, which uses ClsPrintHelper2. Both move the same labels in the
        /// same order.
        /// </summary>
        public void DoPrint(bool Preview)
        {
            if (Preview)
                DoPrintWithPreview();
            else
                DoPrintWithOutPreview();
        }
        #region DoPrintWithPreview
        private void DoPrintWithPreview()
        {
            // Both tables are hidden while their labels are reparented into newAmin8GroupPanel1's
            // panels, and shown again after printing. The moved labels stay in those panels
            // afterwards.
            amin8TableLayoutPanel1.Visible = false;
            ucTableLayoutPanel1.Visible = false;

            #region groupPanel1

            // A 300 by 50 image from CreatImg2 is handed to the print helper as its second
            // argument.
            Image img = CoreLib.ClsGlobal.CreatImg2(300, 50);
            // One marker string is shared by every find-and-replace and take-image helper built
            // below.
            String findstring = "xxxxxxxxxxxxxxxxxx";
            // Column 1, row 0 gives lbl_Col1_1 plus the footers, and these move into Panel1.
            List<Control> lst1 = GetListControl(1, 0);
            foreach (Control item in lst1)
            {
                item.Parent = newAmin8GroupPanel1.Panel1;
            }
            UserControls.Class.ClsFindPrint clsFindPrint1=new UserControls.Class.ClsFindPrint( findstring,"2");

            #endregion

            #region newAmin8GroupPanel1

           

            // Moves every UCLabel of column 2 into Panel2, so later requests for column 2 find
            // none of them.
            List<Control> lst2 = GetListControl(2, 0);
            foreach (Control item in lst2)
            {
                item.Parent = newAmin8GroupPanel1.Panel2;
            }

            UserControls.Class.ClsFindPrint clsFindPrint3 = new UserControls.Class.ClsFindPrint(findstring, "4");

            #endregion newAmin8DataGridView1

            #region groupPanel3

         
            // Moves the 22 labels of column 3 into Panel3.
            List<Control> lst3 = GetListControl(3, 0);
            foreach (Control item in lst3)
            {
                item.Parent = newAmin8GroupPanel1.Panel3;
            }

            UserControls.Class.ClsFindPrint clsFindPrint5 = new UserControls.Class.ClsFindPrint(findstring, "6");

            #endregion

            #region amin8TableLayoutPanel1

            // lbl_Col1_2 is still in the table, because only row 0 of column 1 has moved so far,
            // so it joins Panel1.
            List<Control> lst1_1 = GetListControl(1, 1);
            foreach (Control item in lst1_1)
            {
                item.Parent = newAmin8GroupPanel1.Panel1;
            }
            UserControls.Class.ClsFindPrint clsFindPrintTitle1 = new UserControls.Class.ClsFindPrint(findstring, "Title");


            // Row 1 of column 2 was already moved by the column pass, so this returns only the
            // footers; the same holds for column 3 below.
            List<Control> lst2_1 = GetListControl(2, 1);
            foreach (Control item in lst2_1)
            {
                item.Parent = newAmin8GroupPanel1.Panel2;
            }

            UserControls.Class.ClsFindPrint clsFindPrintTitle3 = new UserControls.Class.ClsFindPrint(findstring, "4");


            List<Control> lst3_1 = GetListControl(3, 1);
            foreach (Control item in lst3_1)
            {
                item.Parent = newAmin8GroupPanel1.Panel3;
            }

            UserControls.Class.ClsFindPrint clsFindPrintTitle5 = new UserControls.Class.ClsFindPrint(findstring, "6");
            #endregion

            #region amin8TableLayoutPanel2


            // Columns 2 and 3 hold no labels by now, so these two passes move only the footers,
            // which end up in Panel3.
            List<Control> lst2_0 = GetListControl(2, 0);
            foreach (Control item in lst2_0)
            {
                item.Parent = newAmin8GroupPanel1.Panel2;
            }

            UserControls.Class.ClsFindPrint clsFindPrintTitle4 = new UserControls.Class.ClsFindPrint(findstring, "4");


            List<Control> lst3_0 = GetListControl(3, 0);
            foreach (Control item in lst3_0)
            {
                item.Parent = newAmin8GroupPanel1.Panel3;
            }

            UserControls.Class.ClsFindPrint clsFindPrintTitle6 = new UserControls.Class.ClsFindPrint(findstring, "6");
            #endregion

            // The image is sized to the group panel's width and Panel2's height and takes Panel2
            // as its source, after Panel2 has received column 2's labels.
            UserControls.Class.ClsObjectTakeImage clsTableLayoutPanel1 = new UserControls.Class.ClsObjectTakeImage(CoreLib.ClsGlobal.CreatImg2(newAmin8GroupPanel1.Size.Width, newAmin8GroupPanel1.Panel2.Size.Height), findstring, "0", newAmin8GroupPanel1.Panel2);
       
          

         
                // Only clsFindPrint1 and clsFindPrint3 are passed as controls, and the three row-1
                // helpers are passed as find-and-replace objects.
                UserControls.Class.ClsPrintHelper3.Print_With_FindAndReplaceControlwith_Page_Landscape_OrPortrait(this.newAmin8GroupPanel1, img, new Control[] { clsFindPrint1, clsFindPrint3 },
               new UserControls.Class.ClsObjectFindReplace[] { clsFindPrintTitle1, clsFindPrintTitle3, clsFindPrintTitle5 },
               new UserControls.Class.ClsTakeImage[] { clsTableLayoutPanel1 },
                0.7f, 95.00f, 95.00f, 95.00f, 95.00f, 700, 77, true);
           


            // Restores both tables, reversing the hide order used at the start.
            ucTableLayoutPanel1.Visible = true;
            amin8TableLayoutPanel1.Visible = true;

          
        }
        #endregion
        #region  DoPrintWithOutPreview

        /// <summary>
        /// Makes the same moves and builds the same helpers as DoPrintWithPreview; only the final
        /// print call differs.
        /// </summary>
        private void DoPrintWithOutPreview()
        {
            amin8TableLayoutPanel1.Visible = false;
            ucTableLayoutPanel1.Visible = false;

            #region groupPanel1

            Image img = CoreLib.ClsGlobal.CreatImg2(300, 50);
            String findstring = "xxxxxxxxxxxxxxxxxx";
            List<Control> lst1 = GetListControl(1, 0);
            foreach (Control item in lst1)
            {
                item.Parent = newAmin8GroupPanel1.Panel1;
            }
            UserControls.Class.ClsFindPrint clsFindPrint1 = new UserControls.Class.ClsFindPrint(findstring, "2");

            #endregion

            #region newAmin8GroupPanel1



            List<Control> lst2 = GetListControl(2, 0);
            foreach (Control item in lst2)
            {
                item.Parent = newAmin8GroupPanel1.Panel2;
            }

            UserControls.Class.ClsFindPrint clsFindPrint3 = new UserControls.Class.ClsFindPrint(findstring, "4");

            #endregion newAmin8DataGridView1

            #region groupPanel3


            List<Control> lst3 = GetListControl(3, 0);
            foreach (Control item in lst3)
            {
                item.Parent = newAmin8GroupPanel1.Panel3;
            }

            UserControls.Class.ClsFindPrint clsFindPrint5 = new UserControls.Class.ClsFindPrint(findstring, "6");

            #endregion

            #region amin8TableLayoutPanel1

            List<Control> lst1_1 = GetListControl(1, 1);
            foreach (Control item in lst1_1)
            {
                item.Parent = newAmin8GroupPanel1.Panel1;
            }
            UserControls.Class.ClsFindPrint clsFindPrintTitle1 = new UserControls.Class.ClsFindPrint(findstring, "Title");


            List<Control> lst2_1 = GetListControl(2, 1);
            foreach (Control item in lst2_1)
            {
                item.Parent = newAmin8GroupPanel1.Panel2;
            }

            UserControls.Class.ClsFindPrint clsFindPrintTitle3 = new UserControls.Class.ClsFindPrint(findstring, "4");


            List<Control> lst3_1 = GetListControl(3, 1);
            foreach (Control item in lst3_1)
            {
                item.Parent = newAmin8GroupPanel1.Panel3;
            }

            UserControls.Class.ClsFindPrint clsFindPrintTitle5 = new UserControls.Class.ClsFindPrint(findstring, "6");
            #endregion

            #region amin8TableLayoutPanel2


            List<Control> lst2_0 = GetListControl(2, 0);
            foreach (Control item in lst2_0)
            {
                item.Parent = newAmin8GroupPanel1.Panel2;
            }

            UserControls.Class.ClsFindPrint clsFindPrintTitle4 = new UserControls.Class.ClsFindPrint(findstring, "4");


            List<Control> lst3_0 = GetListControl(3, 0);
            foreach (Control item in lst3_0)
            {
                item.Parent = newAmin8GroupPanel1.Panel3;
            }

            UserControls.Class.ClsFindPrint clsFindPrintTitle6 = new UserControls.Class.ClsFindPrint(findstring, "6");
            #endregion

            UserControls.Class.ClsObjectTakeImage clsTableLayoutPanel1 = new UserControls.Class.ClsObjectTakeImage(CoreLib.ClsGlobal.CreatImg2(newAmin8GroupPanel1.Size.Width, newAmin8GroupPanel1.Panel2.Size.Height), findstring, "0", newAmin8GroupPanel1.Panel2);
     

            #region Print

                // Same arguments as the preview call, passed to ClsPrintHelper2's landscape
                // method.
                UserControls.PrintEngine_Class.ClsPrintHelper2.Print_With_FindAndReplaceControlwith_Landscape(
                newAmin8GroupPanel1, img, new Control[] { clsFindPrint1, clsFindPrint3 },
                new UserControls.Class.ClsObjectFindReplace[] { clsFindPrintTitle1, clsFindPrintTitle3, clsFindPrintTitle5 },
                new UserControls.Class.ClsTakeImage[] { clsTableLayoutPanel1 },
                0.7f, 95.00f, 95.00f, 95.00f, 95.00f, 700, 77, true);
            #endregion Print

            ucTableLayoutPanel1.Visible = true;
            amin8TableLayoutPanel1.Visible = true;
        }

        #endregion
        #endregion
        #endregion

        #region Shortcuts
        #region DoExit

        /// <summary>
        /// Closes the form and reports DialogResult.Cancel.
        /// </summary>
        private void DoExit()
        {
            this.Close();
            DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region DefineKey

        private void DefineKey()
        {

        }
        #endregion


        #endregion Shortcuts

        #region GaugeControlClick

        /// <summary>
        /// Pic_Col2_12 and Pic_Col2_13 both act on the first gauge; Pic_Col2_14 to Pic_Col2_16 act
        /// on gauges two to four.
        /// </summary>
        private void Pic_Col2_12_Click(object sender, EventArgs e)
        {
            gaugeControl1.Gauges[0].AsCircular().AddRange(new IBaseGaugeModel[] { CiG_G1 });
        }

        private void Pic_Col2_13_Click(object sender, EventArgs e)
        {
            gaugeControl1.Gauges[0].AsCircular().AddRange(new IBaseGaugeModel[] { CiG_G1 });
        }

        private void Pic_Col2_14_Click(object sender, EventArgs e)
        {
            gaugeControl1.Gauges[1].AsCircular().AddRange(new IBaseGaugeModel[] { CiG_G2 });
        }

        private void Pic_Col2_15_Click(object sender, EventArgs e)
        {
            gaugeControl1.Gauges[2].AsCircular().AddRange(new IBaseGaugeModel[] { CiG_G3 });
        }

        private void Pic_Col2_16_Click(object sender, EventArgs e)
        {
            gaugeControl1.Gauges[3].AsCircular().AddRange(new IBaseGaugeModel[] { CiG_G4 });
        }

        /// <summary>
        /// Re-enables the whole table and the two labels of row 16 beside this picture.
        /// </summary>
        private void Pic_Col2_17_Click(object sender, EventArgs e)
        {
            amin8TableLayoutPanel1.Enabled = true;
            lbl_Col1_17.Enabled = true;
            lbl_Col3_17.Enabled = true;
        }

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private System.Windows.Forms.BindingSource BindingSource1;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        private UserControls.UCLabel lbl_Col1_2;
        private UserControls.UCLabel lbl_Col2_2;
        private UserControls.UCLabel lbl_Col1_1;
        private UserControls.UCLabel lbl_Col1_3;
        private UserControls.UCLabel lbl_Col2_3;
        private UserControls.UCLabel lbl_Col3_2;
        private UserControls.UCLabel lbl_Col3_3;
        private UserControls.UCLabel lbl_Col2_1;
        private UserControls.UCLabel lbl_Col3_1;
        private UserControls.UCLabel lbl_Col1_6;
        private UserControls.UCLabel lbl_Col1_8;
        private UserControls.UCLabel lbl_Col1_11;
        private UserControls.UCLabel lbl_Col2_11;
        private UserControls.UCLabel lbl_Col3_11;
        private UserControls.UCLabel lbl_Col2_6;
        private UserControls.UCLabel lbl_Col2_8;
        private UserControls.UCLabel lbl_Col3_8;
        private UserControls.UCLabel lbl_Col3_6;
        private UserControls.UCLabel lbl_Col1_7;
        private UserControls.UCLabel lbl_Col2_7;
        private UserControls.UCLabel lbl_Col3_7;
        private UserControls.UCLabel lbl_Col1_12;
        private UserControls.UCLabel lbl_Col1_13;
        private UserControls.UCLabel lbl_Col1_15;
        private UserControls.UCLabel lbl_Col1_16;
        private UserControls.UCLabel lbl_Col3_12;
        private UserControls.UCLabel lbl_Col3_13;
        private UserControls.UCLabel lbl_Col3_15;
        private UserControls.UCLabel lbl_Col1_18;
        private UserControls.UCLabel lbl_Col2_18;
        private UserControls.UCLabel lbl_Col3_18;
        private UserControls.UCLabel lbl_Col1_19;
        private UserControls.UCLabel lbl_Col2_19;
        private UserControls.UCLabel lbl_Col3_19;
        private UserControls.UCLabel lbl_Col1_20;
        private UserControls.UCLabel lbl_Col2_20;
        private UserControls.UCLabel lbl_Col3_20;
        private UserControls.UCLabel lbl_Col1_21;
        private UserControls.UCLabel lbl_Col2_21;
        private UserControls.UCLabel lbl_Col3_21;
        private UserControls.UCLabel lbl_Col3_16;
        private System.Windows.Forms.PictureBox Pic_Col2_15;
        private System.Windows.Forms.PictureBox Pic_Col2_16;
        private System.Windows.Forms.PictureBox Pic_Col2_13;
        private System.Windows.Forms.ImageList imageList1;
        private UserControls.UCLabel lbl_Col2_22;
        private UserControls.UCLabel lbl_Col3_22;
        private UserControls.UCLabel lbl_Col1_22;
        private UserControls.UCLabel lbl_Col1_4;
        private UserControls.UCLabel lbl_Col1_5;
        private UserControls.UCLabel lbl_Col2_4;
        private UserControls.UCLabel lbl_Col2_5;
        private UserControls.UCLabel lbl_Col3_5;
        private UserControls.UCLabel lbl_Col3_4;
        private UserControls.UCLabel lbl_Col1_17;
        private UserControls.UCLabel lbl_Col3_17;
        private System.Windows.Forms.PictureBox Pic_Col2_17;
        private System.Windows.Forms.PictureBox Pic_Col2_12;
        private UserControls.UCTableLayoutPanel ucTableLayoutPanel1;
        private DevExpress.XtraGauges.Win.GaugeControl gaugeControl1;
        private UserControls.UCLabel lbl_Col1_23;
        private UserControls.UCLabel lbl_Col2_23;
        private UserControls.UCLabel lbl_Col3_23;
        private UserControls.UCLabel lbl_Col1_9;
        private UserControls.UCLabel lbl_Col1_10;
        private UserControls.UCLabel lbl_Col2_9;
        private UserControls.UCLabel lbl_Col3_9;
        private UserControls.UCLabel lbl_Col3_10;
        private UserControls.UCLabel lbl_Col2_10;
        private System.Windows.Forms.PictureBox Pic_Col2_14;
        private UserControls.UCLabel lbl_Col1_14;
        private UserControls.UCLabel lbl_Col3_14;
        private DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge CiG_G1;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent1;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent arcScaleComponent1;
        private DevExpress.XtraGauges.Win.Base.LabelComponent labelComponent1;
        private DevExpress.XtraGauges.Win.Base.LabelComponent labelComponent2;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleNeedleComponent arcScaleNeedleComponent1;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleSpindleCapComponent arcScaleSpindleCapComponent1;
        private DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge CiG_G2;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent2;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent arcScaleComponent2;
        private DevExpress.XtraGauges.Win.Base.LabelComponent labelComponent3;
        private DevExpress.XtraGauges.Win.Base.LabelComponent labelComponent4;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleNeedleComponent arcScaleNeedleComponent2;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleSpindleCapComponent arcScaleSpindleCapComponent2;
        private DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge CiG_G3;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent3;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent arcScaleComponent3;
        private DevExpress.XtraGauges.Win.Base.LabelComponent labelComponent5;
        private DevExpress.XtraGauges.Win.Base.LabelComponent labelComponent6;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleNeedleComponent arcScaleNeedleComponent3;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleSpindleCapComponent arcScaleSpindleCapComponent3;
        private DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge CiG_G4;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent4;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent arcScaleComponent4;
        private DevExpress.XtraGauges.Win.Base.LabelComponent labelComponent7;
        private DevExpress.XtraGauges.Win.Base.LabelComponent labelComponent8;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleNeedleComponent arcScaleNeedleComponent4;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleSpindleCapComponent arcScaleSpindleCapComponent4;

        /// <summary>
        /// Disposes the components container, which owns BindingSource1 and imageList1, before the
        /// base form disposes the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The main table has 4 columns and 23 rows, with column 0 left empty and row 21 unused.
        /// Its footers live in the one-row ucTableLayoutPanel1 beside gaugeControl1. Each
        /// CircularGauge gets one arc scale, a background layer, a needle and a spindle cap bound
        /// to that scale, plus two labels. The Fill table is added before the Bottom footer so the
        /// footer docks first, and Load is wired last.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.BindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.ucTableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.gaugeControl1 = new DevExpress.XtraGauges.Win.GaugeControl();

            this.lbl_Col1_1 = new UserControls.UCLabel();
            this.lbl_Col1_2 = new UserControls.UCLabel();
            this.lbl_Col1_3 = new UserControls.UCLabel();
            this.lbl_Col1_4 = new UserControls.UCLabel();
            this.lbl_Col1_5 = new UserControls.UCLabel();
            this.lbl_Col1_6 = new UserControls.UCLabel();
            this.lbl_Col1_7 = new UserControls.UCLabel();
            this.lbl_Col1_8 = new UserControls.UCLabel();
            this.lbl_Col1_9 = new UserControls.UCLabel();
            this.lbl_Col1_10 = new UserControls.UCLabel();
            this.lbl_Col1_11 = new UserControls.UCLabel();
            this.lbl_Col1_12 = new UserControls.UCLabel();
            this.lbl_Col1_13 = new UserControls.UCLabel();
            this.lbl_Col1_14 = new UserControls.UCLabel();
            this.lbl_Col1_15 = new UserControls.UCLabel();
            this.lbl_Col1_16 = new UserControls.UCLabel();
            this.lbl_Col1_17 = new UserControls.UCLabel();
            this.lbl_Col1_18 = new UserControls.UCLabel();
            this.lbl_Col1_19 = new UserControls.UCLabel();
            this.lbl_Col1_20 = new UserControls.UCLabel();
            this.lbl_Col1_21 = new UserControls.UCLabel();
            this.lbl_Col1_22 = new UserControls.UCLabel();
            this.lbl_Col1_23 = new UserControls.UCLabel();

            this.lbl_Col2_1 = new UserControls.UCLabel();
            this.lbl_Col2_2 = new UserControls.UCLabel();
            this.lbl_Col2_3 = new UserControls.UCLabel();
            this.lbl_Col2_4 = new UserControls.UCLabel();
            this.lbl_Col2_5 = new UserControls.UCLabel();
            this.lbl_Col2_6 = new UserControls.UCLabel();
            this.lbl_Col2_7 = new UserControls.UCLabel();
            this.lbl_Col2_8 = new UserControls.UCLabel();
            this.lbl_Col2_9 = new UserControls.UCLabel();
            this.lbl_Col2_10 = new UserControls.UCLabel();
            this.lbl_Col2_11 = new UserControls.UCLabel();
            this.Pic_Col2_12 = new System.Windows.Forms.PictureBox();
            this.Pic_Col2_13 = new System.Windows.Forms.PictureBox();
            this.Pic_Col2_14 = new System.Windows.Forms.PictureBox();
            this.Pic_Col2_15 = new System.Windows.Forms.PictureBox();
            this.Pic_Col2_16 = new System.Windows.Forms.PictureBox();
            this.Pic_Col2_17 = new System.Windows.Forms.PictureBox();
            this.lbl_Col2_18 = new UserControls.UCLabel();
            this.lbl_Col2_19 = new UserControls.UCLabel();
            this.lbl_Col2_20 = new UserControls.UCLabel();
            this.lbl_Col2_21 = new UserControls.UCLabel();
            this.lbl_Col2_22 = new UserControls.UCLabel();
            this.lbl_Col2_23 = new UserControls.UCLabel();

            this.lbl_Col3_1 = new UserControls.UCLabel();
            this.lbl_Col3_2 = new UserControls.UCLabel();
            this.lbl_Col3_3 = new UserControls.UCLabel();
            this.lbl_Col3_4 = new UserControls.UCLabel();
            this.lbl_Col3_5 = new UserControls.UCLabel();
            this.lbl_Col3_6 = new UserControls.UCLabel();
            this.lbl_Col3_7 = new UserControls.UCLabel();
            this.lbl_Col3_8 = new UserControls.UCLabel();
            this.lbl_Col3_9 = new UserControls.UCLabel();
            this.lbl_Col3_10 = new UserControls.UCLabel();
            this.lbl_Col3_11 = new UserControls.UCLabel();
            this.lbl_Col3_12 = new UserControls.UCLabel();
            this.lbl_Col3_13 = new UserControls.UCLabel();
            this.lbl_Col3_14 = new UserControls.UCLabel();
            this.lbl_Col3_15 = new UserControls.UCLabel();
            this.lbl_Col3_16 = new UserControls.UCLabel();
            this.lbl_Col3_17 = new UserControls.UCLabel();
            this.lbl_Col3_18 = new UserControls.UCLabel();
            this.lbl_Col3_19 = new UserControls.UCLabel();
            this.lbl_Col3_20 = new UserControls.UCLabel();
            this.lbl_Col3_21 = new UserControls.UCLabel();
            this.lbl_Col3_22 = new UserControls.UCLabel();
            this.lbl_Col3_23 = new UserControls.UCLabel();

            this.CiG_G1 = new DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge();
            this.arcScaleBackgroundLayerComponent1 = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleBackgroundLayerComponent();
            this.arcScaleComponent1 = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent();
            this.labelComponent1 = new DevExpress.XtraGauges.Win.Base.LabelComponent();
            this.labelComponent2 = new DevExpress.XtraGauges.Win.Base.LabelComponent();
            this.arcScaleNeedleComponent1 = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleNeedleComponent();
            this.arcScaleSpindleCapComponent1 = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleSpindleCapComponent();
            this.CiG_G2 = new DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge();
            this.arcScaleBackgroundLayerComponent2 = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleBackgroundLayerComponent();
            this.arcScaleComponent2 = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent();
            this.labelComponent3 = new DevExpress.XtraGauges.Win.Base.LabelComponent();
            this.labelComponent4 = new DevExpress.XtraGauges.Win.Base.LabelComponent();
            this.arcScaleNeedleComponent2 = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleNeedleComponent();
            this.arcScaleSpindleCapComponent2 = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleSpindleCapComponent();
            this.CiG_G3 = new DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge();
            this.arcScaleBackgroundLayerComponent3 = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleBackgroundLayerComponent();
            this.arcScaleComponent3 = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent();
            this.labelComponent5 = new DevExpress.XtraGauges.Win.Base.LabelComponent();
            this.labelComponent6 = new DevExpress.XtraGauges.Win.Base.LabelComponent();
            this.arcScaleNeedleComponent3 = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleNeedleComponent();
            this.arcScaleSpindleCapComponent3 = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleSpindleCapComponent();
            this.CiG_G4 = new DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge();
            this.arcScaleBackgroundLayerComponent4 = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleBackgroundLayerComponent();
            this.arcScaleComponent4 = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent();
            this.labelComponent7 = new DevExpress.XtraGauges.Win.Base.LabelComponent();
            this.labelComponent8 = new DevExpress.XtraGauges.Win.Base.LabelComponent();
            this.arcScaleNeedleComponent4 = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleNeedleComponent();
            this.arcScaleSpindleCapComponent4 = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleSpindleCapComponent();

            this.newAmin8GroupPanel1.SuspendLayout();
            this.amin8TableLayoutPanel1.SuspendLayout();
            this.ucTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            // gauges
            this.arcScaleBackgroundLayerComponent1.ArcScale = this.arcScaleComponent1;
            this.arcScaleNeedleComponent1.ArcScale = this.arcScaleComponent1;
            this.arcScaleSpindleCapComponent1.ArcScale = this.arcScaleComponent1;
            this.CiG_G1.BackgroundLayers.AddRange(new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleBackgroundLayerComponent[] { this.arcScaleBackgroundLayerComponent1 });
            this.CiG_G1.Scales.AddRange(new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent[] { this.arcScaleComponent1 });
            this.CiG_G1.Labels.AddRange(new DevExpress.XtraGauges.Win.Base.LabelComponent[] { this.labelComponent1, this.labelComponent2 });
            this.CiG_G1.Needles.AddRange(new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleNeedleComponent[] { this.arcScaleNeedleComponent1 });
            this.CiG_G1.SpindleCaps.AddRange(new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleSpindleCapComponent[] { this.arcScaleSpindleCapComponent1 });

            this.arcScaleBackgroundLayerComponent2.ArcScale = this.arcScaleComponent2;
            this.arcScaleNeedleComponent2.ArcScale = this.arcScaleComponent2;
            this.arcScaleSpindleCapComponent2.ArcScale = this.arcScaleComponent2;
            this.CiG_G2.BackgroundLayers.AddRange(new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleBackgroundLayerComponent[] { this.arcScaleBackgroundLayerComponent2 });
            this.CiG_G2.Scales.AddRange(new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent[] { this.arcScaleComponent2 });
            this.CiG_G2.Labels.AddRange(new DevExpress.XtraGauges.Win.Base.LabelComponent[] { this.labelComponent3, this.labelComponent4 });
            this.CiG_G2.Needles.AddRange(new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleNeedleComponent[] { this.arcScaleNeedleComponent2 });
            this.CiG_G2.SpindleCaps.AddRange(new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleSpindleCapComponent[] { this.arcScaleSpindleCapComponent2 });

            this.arcScaleBackgroundLayerComponent3.ArcScale = this.arcScaleComponent3;
            this.arcScaleNeedleComponent3.ArcScale = this.arcScaleComponent3;
            this.arcScaleSpindleCapComponent3.ArcScale = this.arcScaleComponent3;
            this.CiG_G3.BackgroundLayers.AddRange(new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleBackgroundLayerComponent[] { this.arcScaleBackgroundLayerComponent3 });
            this.CiG_G3.Scales.AddRange(new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent[] { this.arcScaleComponent3 });
            this.CiG_G3.Labels.AddRange(new DevExpress.XtraGauges.Win.Base.LabelComponent[] { this.labelComponent5, this.labelComponent6 });
            this.CiG_G3.Needles.AddRange(new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleNeedleComponent[] { this.arcScaleNeedleComponent3 });
            this.CiG_G3.SpindleCaps.AddRange(new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleSpindleCapComponent[] { this.arcScaleSpindleCapComponent3 });

            this.arcScaleBackgroundLayerComponent4.ArcScale = this.arcScaleComponent4;
            this.arcScaleNeedleComponent4.ArcScale = this.arcScaleComponent4;
            this.arcScaleSpindleCapComponent4.ArcScale = this.arcScaleComponent4;
            this.CiG_G4.BackgroundLayers.AddRange(new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleBackgroundLayerComponent[] { this.arcScaleBackgroundLayerComponent4 });
            this.CiG_G4.Scales.AddRange(new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent[] { this.arcScaleComponent4 });
            this.CiG_G4.Labels.AddRange(new DevExpress.XtraGauges.Win.Base.LabelComponent[] { this.labelComponent7, this.labelComponent8 });
            this.CiG_G4.Needles.AddRange(new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleNeedleComponent[] { this.arcScaleNeedleComponent4 });
            this.CiG_G4.SpindleCaps.AddRange(new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleSpindleCapComponent[] { this.arcScaleSpindleCapComponent4 });

            this.gaugeControl1.Gauges.AddRange(new DevExpress.XtraGauges.Base.IGauge[] { this.CiG_G1, this.CiG_G2, this.CiG_G3, this.CiG_G4 });

            // amin8TableLayoutPanel1
            this.amin8TableLayoutPanel1.ColumnCount = 4;
            this.amin8TableLayoutPanel1.RowCount = 23;
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col1_1, 1, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col2_1, 2, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col3_1, 3, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col1_2, 1, 1);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col2_2, 2, 1);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col3_2, 3, 1);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col1_3, 1, 2);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col2_3, 2, 2);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col3_3, 3, 2);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col1_4, 1, 3);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col2_4, 2, 3);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col3_4, 3, 3);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col1_5, 1, 4);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col2_5, 2, 4);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col3_5, 3, 4);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col1_6, 1, 5);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col2_6, 2, 5);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col3_6, 3, 5);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col1_7, 1, 6);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col2_7, 2, 6);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col3_7, 3, 6);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col1_8, 1, 7);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col2_8, 2, 7);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col3_8, 3, 7);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col1_9, 1, 8);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col2_9, 2, 8);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col3_9, 3, 8);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col1_10, 1, 9);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col2_10, 2, 9);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col3_10, 3, 9);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col1_11, 1, 10);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col2_11, 2, 10);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col3_11, 3, 10);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col1_12, 1, 11);
            this.amin8TableLayoutPanel1.Controls.Add(this.Pic_Col2_12, 2, 11);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col3_12, 3, 11);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col1_13, 1, 12);
            this.amin8TableLayoutPanel1.Controls.Add(this.Pic_Col2_13, 2, 12);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col3_13, 3, 12);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col1_14, 1, 13);
            this.amin8TableLayoutPanel1.Controls.Add(this.Pic_Col2_14, 2, 13);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col3_14, 3, 13);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col1_15, 1, 14);
            this.amin8TableLayoutPanel1.Controls.Add(this.Pic_Col2_15, 2, 14);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col3_15, 3, 14);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col1_16, 1, 15);
            this.amin8TableLayoutPanel1.Controls.Add(this.Pic_Col2_16, 2, 15);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col3_16, 3, 15);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col1_17, 1, 16);
            this.amin8TableLayoutPanel1.Controls.Add(this.Pic_Col2_17, 2, 16);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col3_17, 3, 16);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col1_18, 1, 17);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col2_18, 2, 17);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col3_18, 3, 17);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col1_19, 1, 18);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col2_19, 2, 18);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col3_19, 3, 18);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col1_20, 1, 19);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col2_20, 2, 19);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col3_20, 3, 19);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col1_21, 1, 20);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col2_21, 2, 20);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col3_21, 3, 20);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col1_23, 1, 22);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col2_23, 2, 22);
            this.amin8TableLayoutPanel1.Controls.Add(this.lbl_Col3_23, 3, 22);
            this.amin8TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8TableLayoutPanel1.AutoScroll = true;

            // ucTableLayoutPanel1
            this.ucTableLayoutPanel1.ColumnCount = 4;
            this.ucTableLayoutPanel1.RowCount = 1;
            this.ucTableLayoutPanel1.Controls.Add(this.gaugeControl1, 0, 0);
            this.ucTableLayoutPanel1.Controls.Add(this.lbl_Col1_22, 1, 0);
            this.ucTableLayoutPanel1.Controls.Add(this.lbl_Col2_22, 2, 0);
            this.ucTableLayoutPanel1.Controls.Add(this.lbl_Col3_22, 3, 0);
            this.ucTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;

            // pictures
            this.Pic_Col2_12.Click += new System.EventHandler(this.Pic_Col2_12_Click);
            this.Pic_Col2_13.Click += new System.EventHandler(this.Pic_Col2_13_Click);
            this.Pic_Col2_14.Click += new System.EventHandler(this.Pic_Col2_14_Click);
            this.Pic_Col2_15.Click += new System.EventHandler(this.Pic_Col2_15_Click);
            this.Pic_Col2_16.Click += new System.EventHandler(this.Pic_Col2_16_Click);
            this.Pic_Col2_17.Click += new System.EventHandler(this.Pic_Col2_17_Click);

            // newAmin8GroupPanel1
            this.newAmin8GroupPanel1.Controls.Add(this.amin8TableLayoutPanel1);
            this.newAmin8GroupPanel1.Controls.Add(this.ucTableLayoutPanel1);
            this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;

            // Browse_CostStonInDomain
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Name = "Browse_CostStonInDomain";
            this.Load += new System.EventHandler(this.Browse_CostStonInDomain_Load);

            this.ucTableLayoutPanel1.ResumeLayout(false);
            this.amin8TableLayoutPanel1.ResumeLayout(false);
            this.newAmin8GroupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
