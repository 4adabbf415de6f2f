/*
 * Runs a form with four sections, Mozd, Sarbar, KalaMasrafi and Edari. Each section pairs a text
 * box holding one cost code with a grid whose Code column is limited to its own numeric range. The
 * constructor loads the codes stored in CostParameters into the text boxes and, through fetch,
 * into one-item binding sources. While a section's binding source holds 0, leaving its text box
 * runs a usage query and asks before keeping a code that is already in use. btnOK_Click adjusts
 * the binding sources and stops at the first text box that reports an error. It then calls
 * CProc.Sanad_Update for each non-zero code, writes that code back to CostParameters and calls
 * fetch to reload the sources.
 */
using System;
using System.Collections.Generic;
using Utilities;
using DataBaseControlers;
using System.Data.SqlClient;
using UserControls;
using System.Data.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection.Emit;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Facets;

namespace Elsanex.Menu__Cost
{
    public class frmCostCoding : Fennotro8Form
    {
        /// <summary>
        /// Replaced with the result of viewcnfhesab.GetList_ each time fetch runs, at construction
        /// and after each OK.
        /// </summary>
        List<ViewCnfHesab> ListViewCnfHesab;
        /// <summary>
        /// Column descriptors for the four grids, built by the SetGrid methods and handed to each
        /// grid's Initialize call.
        /// </summary>
        ClsColumnProperties ColMozd_Code;
        ClsColumnProperties ColMozd_Onvan;
        ClsColumnProperties ColSarbar_Code;
        ClsColumnProperties ColSarbar_Onvan;
        ClsColumnProperties ColKalaMasrafi_Code;
        ClsColumnProperties ColKalaMasrafi_Onvan;
        ClsColumnProperties ColEdari_Code;
        ClsColumnProperties ColEdari_Onvan;
        /// <summary>
        /// Set in the constructor to the codes stored in CostParameters when the form opens;
        /// btnOK_Click does not change them, so they keep those opening values.
        /// </summary>
        decimal oldCodeMozd = 0;
        decimal oldCodeSarbar = 0;
        decimal oldCodeKalaMasrafi = 0;
        decimal oldCodeEdari = 0;

        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel gp1;
        private Fennotro8TextBox txt___ctrlSarbar;
        private Fennotro8TextBox txt___ctrlMozd;
        private UserControls.UCLabel lab___ctrlSarbar;
        private UserControls.UCLabel fennotro8Label8;
        private UserControls.UCLabel fennotro8Label6;
        private UserControls.UCLabel lab___ctrlMozd;
        private UserControls.NewUCGroupPanel gp2;
        private UserControls.NewUCGroupPanel gp3;
        private System.Windows.Forms.Panel paBtn;
        private UserControls.UCButton btnExit;
        private UserControls.UCButton btnOK;
        private NewFennotro8DataGridView dgv1;
        private NewFennotro8DataGridView dgv2;
        /// <summary>
        /// Created with the components container in InitializeComponent, and given a new one-item
        /// list on every fetch.
        /// </summary>
        private System.Windows.Forms.BindingSource bndCostMozd;
        private System.Windows.Forms.BindingSource bndCostSarbar;
        private UserControls.UCLabel ucLabel2;
        private UserControls.UCLabel lab___ctrlKalaMasrafi;
        private UserControls.NewUCGroupPanel gp4;
        private NewFennotro8DataGridView dgv3;
        private Fennotro8TextBox txt___ctrlKalaMasrafi;
        private System.Windows.Forms.BindingSource bndCostKalaMasrafi;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel paKalaMasrafi;
        private System.Windows.Forms.Panel paMozd;
        private System.Windows.Forms.Panel paSarbar;
        private System.Windows.Forms.Panel panel1;
        private Fennotro8TextBox txt___ctrlEdari;
        private UserControls.NewUCGroupPanel newUCGroupPanel1;
        private NewFennotro8DataGridView dgv4;
        private UserControls.UCLabel lab___ctrlEdari;
        private UserControls.UCLabel ucLabel3;
        private System.Windows.Forms.BindingSource bndCostEdari;

        /// <summary>
        /// InitializeComponent must run first, because DefineKey, fetch and the SetGrid methods all
        /// use the controls and binding sources it creates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public frmCostCoding(EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
        {
            ESetrr = pESetrr;
            CurrentUser = pCurrentUsers;
            InitializeComponent();
            DefineKey();

            //هزینه‌کد
            fetch();

            //هزینه کد مزد ها
            SetGrid_Mozd();

            //هزینه کد سربار
            SetGrid_Sarbar();

            //هزینه کد کالای مصرفی
            SetGrid_KalaMasrafi();

            //هزینه کد اداری و تشکیلاتی
            SetGrid_Edari();

            //مقادیر دهی
            txt___ctrlMozd.MyValue = CostParameters.CostCodeSanadID__CostKindID__3;
            // KalaMasrafi pairs with the suffix 9 and Edari with the suffix 7, here and in fetch
            // and btnOK_Click alike, so a change to one of these mappings must be made in all
            // three places.
            txt___ctrlSarbar.MyValue = CostParameters.CostCodeSanadID__CostKindID__5;
            txt___ctrlEdari.MyValue = CostParameters.CostCodeSanadID__CostKindID__7;
            txt___ctrlKalaMasrafi.MyValue = CostParameters.CostCodeSanadID__CostKindID__9;

            //ذخیره جدید
            oldCodeMozd = CostParameters.CostCodeSanadID__CostKindID__3;
            // Each field takes the value from the same CostParameters property as its section's
            // text box above.
            oldCodeSarbar = CostParameters.CostCodeSanadID__CostKindID__5;
            oldCodeKalaMasrafi = CostParameters.CostCodeSanadID__CostKindID__9;
            oldCodeEdari = CostParameters.CostCodeSanadID__CostKindID__7;

            this.BringToFront();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetGrid_Mozd()
        {
            // The Code column's length comes from the persistent setting "CostCodeLenght". The
            // column is the grid's primary key and is not auto-incremented, so the user types
            // every code.
            ColMozd_Code = new ClsColumnProperties("Code", CostOp.perstSetting.get("CostCodeLenght").getInt());
            ColMozd_Code.EnEditType = EnEditType.NumTV;
            // Mozd codes are limited to 100 through 500; the other sections use 501 to 800, 801 to
            // 900 and 1 to 100.
            ColMozd_Code.MaxValue = 500;
            ColMozd_Code.MinValue = 100;
            ColMozd_Code.IsPrimary = true;
            ColMozd_Code.ZText = "کد";
            ColMozd_Code.DefaultValue = 100;
            ColMozd_Code.AutoIncrement = false;

            ColMozd_Onvan = new ClsColumnProperties("Onvan", 50);
            ColMozd_Onvan.EnEditType = EnEditType.Text;
            ColMozd_Onvan.ZText = "عنوان هزینه کد";

            // The grid gets its column definitions, the search name "SearchlnCostCoding" and
            // filterMethod1 as its filter callback. The width and header settings below then look
            // up the columns by the names given in those definitions.
            dgv1.Initialize(new ClsColumnProperties[] { ColMozd_Code, ColMozd_Onvan }, "SearchlnCostCoding", filterMethod1);
            dgv1.OnExitCellByEnter = true;
            dgv1.Columns["Code"].Width = 60;
            dgv1.Columns["Code"].HeaderText = "کد";
            dgv1.Columns["Onvan"].HeaderText = "عنوان هزینه کد";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetGrid_Sarbar()
        {
            // Set up the same way as the Mozd grid, but with its own range and filterMethod2.
            ColSarbar_Code = new ClsColumnProperties("Code", CostOp.perstSetting.get("CostCodeLenght").getInt());
            ColSarbar_Code.EnEditType = EnEditType.NumTV;
            // The Sarbar range starts at 501, just above the Mozd maximum of 500.
            ColSarbar_Code.MaxValue = 800;
            ColSarbar_Code.MinValue = 501;
            ColSarbar_Code.IsPrimary = true;
            ColSarbar_Code.ZText = "کد";
            ColSarbar_Code.DefaultValue = 500;
            ColSarbar_Code.AutoIncrement = false;

            ColSarbar_Onvan = new ClsColumnProperties("Onvan", 50);
            ColSarbar_Onvan.EnEditType = EnEditType.Text;
            ColSarbar_Onvan.ZText = "عنوان هزینه کد";

            dgv2.Initialize(new ClsColumnProperties[] { ColSarbar_Code, ColSarbar_Onvan }, "SearchlnCostCoding", filterMethod2);
            dgv2.OnExitCellByEnter = true;
            dgv2.Columns["Code"].Width = 60;
            dgv2.Columns["Code"].HeaderText = "کد";
            dgv2.Columns["Onvan"].HeaderText = "عنوان هزینه کد";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetGrid_KalaMasrafi()
        {
            // Set up the same way as the other grids, with the range 801 to 900 and filterMethod3.
            ColKalaMasrafi_Code = new ClsColumnProperties("Code", CostOp.perstSetting.get("CostCodeLenght").getInt());
            ColKalaMasrafi_Code.EnEditType = EnEditType.NumTV;
            ColKalaMasrafi_Code.MaxValue = 900;
            ColKalaMasrafi_Code.MinValue = 801;
            ColKalaMasrafi_Code.IsPrimary = true;
            ColKalaMasrafi_Code.ZText = "کد";
            ColKalaMasrafi_Code.DefaultValue = 800;
            ColKalaMasrafi_Code.AutoIncrement = false;

            ColKalaMasrafi_Onvan = new ClsColumnProperties("Onvan", 50);
            ColKalaMasrafi_Onvan.EnEditType = EnEditType.Text;
            ColKalaMasrafi_Onvan.ZText = "عنوان هزینه کد";

            dgv3.Initialize(new ClsColumnProperties[] { ColKalaMasrafi_Code, ColKalaMasrafi_Onvan }, "SearchlnCostCoding", filterMethod3);
            dgv3.OnExitCellByEnter = true;
            dgv3.Columns["Code"].Width = 60;
            dgv3.Columns["Code"].HeaderText = "کد";
            dgv3.Columns["Onvan"].HeaderText = "عنوان هزینه کد";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetGrid_Edari()
        {
            // The Edari grid uses the lowest range, 1 to 100, and filterMethod4, which does not
            // look at the filter text.
            ColEdari_Code = new ClsColumnProperties("Code", CostOp.perstSetting.get("CostCodeLenght").getInt());
            ColEdari_Code.EnEditType = EnEditType.NumTV;
            ColEdari_Code.MaxValue = 100;
            ColEdari_Code.MinValue = 1;
            ColEdari_Code.IsPrimary = true;
            ColEdari_Code.ZText = "کد";
            ColEdari_Code.DefaultValue = 1;
            ColEdari_Code.AutoIncrement = false;

            ColEdari_Onvan = new ClsColumnProperties("Onvan", 50);
            ColEdari_Onvan.EnEditType = EnEditType.Text;
            ColEdari_Onvan.ZText = "عنوان هزینه کد";

            dgv4.Initialize(new ClsColumnProperties[] { ColEdari_Code, ColEdari_Onvan }, "SearchlnCostCoding", filterMethod4);
            dgv4.OnExitCellByEnter = true;
            dgv4.Columns["Code"].Width = 60;
            dgv4.Columns["Code"].HeaderText = "کد";
            dgv4.Columns["Onvan"].HeaderText = "عنوان هزینه کد";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void fetch()
        {
            // Called again at the end of btnOK_Click, so every binding source holds the code that
            // was just saved. Because that code is then non-zero, the section's Leave check no
            // longer runs its usage query.
            ListViewCnfHesab = new viewcnfhesab().GetList_();
            // each range's binding source holds the code kept for it (0 while none is), which its Leave check and OK read
            bndCostMozd.DataSource = new System.ComponentModel.BindingList<decimal>(new List<decimal> { CostParameters.CostCodeSanadID__CostKindID__3 }) { AllowNew = true };
            bndCostSarbar.DataSource = new System.ComponentModel.BindingList<decimal>(new List<decimal> { CostParameters.CostCodeSanadID__CostKindID__5 }) { AllowNew = true };
            bndCostKalaMasrafi.DataSource = new System.ComponentModel.BindingList<decimal>(new List<decimal> { CostParameters.CostCodeSanadID__CostKindID__9 }) { AllowNew = true };
            bndCostEdari.DataSource = new System.ComponentModel.BindingList<decimal>(new List<decimal> { CostParameters.CostCodeSanadID__CostKindID__7 }) { AllowNew = true };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Expression<Func<viewhesab, bool>> filterMethod1(string propertyName, string filterString, FilterOperand filterOperand)
        {
            // The result depends only on filterString. Each of these four exact strings gets the
            // filter LayerLen == 1, and any other string, including a null one, returns null.
            // filterMethod2 and filterMethod3 are identical to this method.
            if (filterString == "0,100,99")
                return e => e.LayerLen == 1;
            else if (filterString == "0,500,99")
                return e => e.LayerLen == 1;
            else if (filterString == "0,800,99")
                return e => e.LayerLen == 1;
            else if (filterString == "0,900,99")
                return e => e.LayerLen == 1;
            else
                return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Expression<Func<viewhesab, bool>> filterMethod2(string propertyName, string filterString, FilterOperand filterOperand)
        {
            if (filterString == "0,100,99")
                return e => e.LayerLen == 1;
            else if (filterString == "0,500,99")
                return e => e.LayerLen == 1;
            else if (filterString == "0,800,99")
                return e => e.LayerLen == 1;
            else if (filterString == "0,900,99")
                return e => e.LayerLen == 1;
            else
                return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Expression<Func<viewhesab, bool>> filterMethod3(string propertyName, string filterString, FilterOperand filterOperand)
        {
            if (filterString == "0,100,99")
                return e => e.LayerLen == 1;
            else if (filterString == "0,500,99")
                return e => e.LayerLen == 1;
            else if (filterString == "0,800,99")
                return e => e.LayerLen == 1;
            else if (filterString == "0,900,99")
                return e => e.LayerLen == 1;
            else
                return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Expression<Func<viewhesab, bool>> filterMethod4(string propertyName, string filterString, FilterOperand filterOperand)
        {
            // Unlike the other three filters, this one returns LayerLen == 1 for every input.
            return e => e.LayerLen == 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DefineKey()
        {
            // Each Define call binds a key, with its modifier, to a method of this form named by a
            // string. Renaming DoNext, DoPre or DoExit therefore also needs the matching string
            // changed here.
            xKeyDown = new KeyDown();

            //key_modifier_keydown -> ثابت های کلید های ترکیبی
            //key_keydown -> ثابت های کلید های عادی
            //function_modifier_keydown -> نام تابع برای کلید های ترکیبی
            //function_keydown -> نام تابع برای کلید های عادی
            //control -> کنترلی که این عمل برای آن انجام می گیرد

            xKeyDown.Define(Keys.Enter, Keys.None, this, "DoNext"); //این خط باید در انتهای تعاریف قرار گیرد
            // Ctrl+D maps to DoPre, which moves focus backward; Enter moves it forward and Escape
            // closes the form.
            xKeyDown.Define(Keys.Control, Keys.D, this, "DoPre");   //این خط باید در انتهای تعاریف قرار گیرد
            xKeyDown.Define(Keys.Escape, Keys.None, this, "DoExit");   //این خط باید در انتهای تعاریف قرار گیرد
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoPre()
        {
            // Shift+Tab, sent as a keystroke, moves focus to the previous control in tab order.
            SendKeys.Send("+{Tab}");
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoNext()
        {
            // When HandleRequest(true) returns true, this Enter press sends no Tab at all.
            if (this.Handle_Timer_KeyDown.HandleRequest(true))
                return;
            // An exception from SendKeys.Send is swallowed and the send is not tried again, so the
            // loop ends after a single attempt.
            while (true)
            {
                try
                {
                    SendKeys.Send("{Tab}");
                    return;
                }
                catch { return; }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoExit()
        {
            // The sender and event arguments are passed as null, which btnExit_Click can take
            // because it only calls Close.
            btnExit_Click(null, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txt___ctrlMozd_Leave(object sender, EventArgs e)
        {
            // The usage check runs only while this section has no stored code, meaning its binding
            // source is empty or holds 0. Once a code has been saved, leaving the box does
            // nothing.
            if (bndCostMozd.Current == null || (decimal)bndCostMozd.Current == 0)
            {
                // The typed value is converted with ToDecimal(0) before it goes into the query
                // built by BuildSql.getMakhzen, so an empty box is also checked.
                string sql = BuildSql.getMakhzen(true, true, true, 0, 0, 0, ECalculationType.Never, txt___ctrlMozd.MyValue.ToDecimal(0));
                if (CDataBaseHelper.Query.EXISTS(sql))
                {
                    // The question defaults to the second button (No), and only an explicit Yes
                    // keeps the typed code.
                    if (MessageBox.Show(@"این هزینه کد استفاده شده است." + "\n" + @"آیا اطمینان دارید؟", CApp.MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    {
                        // When Count_OpenForm is above 1, declining closes the whole form;
                        // otherwise only this text box is cleared.
                        if (Count_OpenForm > 1)
                        {
                            btnExit_Click(null, null);
                            return;
                        }
                        txt___ctrlMozd.MyValue = null;
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txt___ctrlSarbar_Leave(object sender, EventArgs e)
        {
            // This handler follows the same steps as txt___ctrlMozd_Leave, but checks the Sarbar
            // binding source and text box.
            if (bndCostSarbar.Current == null || (decimal)bndCostSarbar.Current == 0)
            {
                string sql = BuildSql.getMakhzen(true, true, true, 0, 0, 0, ECalculationType.Never, txt___ctrlSarbar.MyValue.ToDecimal(0));
                if (CDataBaseHelper.Query.EXISTS(sql))
                {
                    if (MessageBox.Show(@"این هزینه کد استفاده شده است." + "\n" + @"آیا اطمینان دارید؟", CApp.MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    {
                        if (Count_OpenForm > 1)
                        {
                            btnExit_Click(null, null);
                            return;
                        }
                        txt___ctrlSarbar.MyValue = null;
                    }
                }
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txt___ctrlKalaMasrafi_Leave(object sender, EventArgs e)
        {
            // Same steps as the Mozd handler, using the KalaMasrafi binding source and text box.
            if (bndCostKalaMasrafi.Current == null || (decimal)bndCostKalaMasrafi.Current == 0)
            {
                string sql = BuildSql.getMakhzen(true, true, true, 0, 0, 0, ECalculationType.Never, txt___ctrlKalaMasrafi.MyValue.ToDecimal(0));
                if (CDataBaseHelper.Query.EXISTS(sql))
                {
                    if (MessageBox.Show(@"این هزینه کد استفاده شده است." + "\n" + @"آیا اطمینان دارید؟", CApp.MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    {
                        if (Count_OpenForm > 1)
                        {
                            btnExit_Click(null, null);
                            return;
                        }
                        txt___ctrlKalaMasrafi.MyValue = null;
                    }
                }
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txt___ctrlEdari_Leave(object sender, EventArgs e)
        {
            // Same steps as the Mozd handler, using the Edari binding source and text box.
            if (bndCostEdari.Current == null || (decimal)bndCostEdari.Current == 0)
            {
                string sql = BuildSql.getMakhzen(true, true, true, 0, 0, 0, ECalculationType.Never, txt___ctrlEdari.MyValue.ToDecimal(0));
                if (CDataBaseHelper.Query.EXISTS(sql))
                {
                    if (MessageBox.Show(@"این هزینه کد استفاده شده است." + "\n" + @"آیا اطمینان دارید؟", CApp.MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    {
                        if (Count_OpenForm > 1)
                        {
                            btnExit_Click(null, null);
                            return;
                        }
                        txt___ctrlEdari.MyValue = null;
                    }
                }
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty or zero source gets a new item through AddNew, and a source that already
            // holds a code has its edit committed. The same pattern repeats for each section
            // below.
            if (bndCostMozd.Current == null || (decimal)bndCostMozd.Current == 0)
                bndCostMozd.AddNew();
            else
                bndCostMozd.EndEdit();
            // A value of exactly 0 removes the current item. A null value is left alone, because
            // the null check runs before the cast.
            if (txt___ctrlMozd.MyValue != null && (decimal)txt___ctrlMozd.MyValue == 0)
                bndCostMozd.Remove(bndCostMozd.Current);

            if (bndCostSarbar.Current == null || (decimal)bndCostSarbar.Current == 0)
                bndCostSarbar.AddNew();
            else
                bndCostSarbar.EndEdit();
            if (txt___ctrlSarbar.MyValue != null && (decimal)txt___ctrlSarbar.MyValue == 0)
                bndCostSarbar.Remove(bndCostSarbar.Current);

            if (bndCostKalaMasrafi.Current == null || (decimal)bndCostKalaMasrafi.Current == 0)
                bndCostKalaMasrafi.AddNew();
            else
                bndCostKalaMasrafi.EndEdit();
            if (txt___ctrlKalaMasrafi.MyValue != null && (decimal)txt___ctrlKalaMasrafi.MyValue == 0)
                bndCostKalaMasrafi.Remove(bndCostKalaMasrafi.Current);

            if (bndCostEdari.Current == null || (decimal)bndCostEdari.Current == 0)
                bndCostEdari.AddNew();
            else
                bndCostEdari.EndEdit();
            if (txt___ctrlEdari.MyValue != null && (decimal)txt___ctrlEdari.MyValue == 0)
                bndCostEdari.Remove(bndCostEdari.Current);


            // The checks run in section order and stop at the first error. The binding-source
            // changes above are already applied at that point; returning here skips only the
            // saving below.
            if (txt___ctrlMozd.IsThereError())
                return;
            if (txt___ctrlSarbar.IsThereError())
                return;
            if (txt___ctrlKalaMasrafi.IsThereError())
                return;
            if (txt___ctrlEdari.IsThereError())
                return;

            // Example: with 250 typed here and no errors, Sanad_Update receives the current date
            // as an int, PersonelBenefits and 250. The __3 parameter then becomes 250, and fetch
            // reloads bndCostMozd with 250. A null or zero value skips both calls, leaving the
            // stored code unchanged.
            if (txt___ctrlMozd.MyValue != null && txt___ctrlMozd.MyValue.ToDecimal(0) != 0)
            {
                // Sanad_Update runs before the parameter is assigned, so if it throws, the
                // parameter keeps its old value and the later sections are not saved.
                CProc.Sanad_Update(CSetting.SetrrProperty.Date.ToCurrentDateInt(), CostParameters.CostCodeKind.PersonelBenefits, txt___ctrlMozd.MyValue.ToDecimal(0));
                CostParameters.CostCodeSanadID__CostKindID__3 = txt___ctrlMozd.MyValue.ToDecimal(0);
            }

            if (txt___ctrlSarbar.MyValue != null && txt___ctrlSarbar.MyValue.ToDecimal(0) != 0)
            {
                // Sarbar codes are saved under RentalExpenses into the __5 parameter.
                CProc.Sanad_Update(CSetting.SetrrProperty.Date.ToCurrentDateInt(), CostParameters.CostCodeKind.RentalExpenses, txt___ctrlSarbar.MyValue.ToDecimal(0));
                CostParameters.CostCodeSanadID__CostKindID__5 = txt___ctrlSarbar.MyValue.ToDecimal(0);
            }

            if (txt___ctrlKalaMasrafi.MyValue != null && txt___ctrlKalaMasrafi.MyValue.ToDecimal(0) != 0)
            {
                // KalaMasrafi codes are saved under UtilizationUtility into the __9 parameter.
                CProc.Sanad_Update(CSetting.SetrrProperty.Date.ToCurrentDateInt(), CostParameters.CostCodeKind.UtilizationUtility, txt___ctrlKalaMasrafi.MyValue.ToDecimal(0));
                CostParameters.CostCodeSanadID__CostKindID__9 = txt___ctrlKalaMasrafi.MyValue.ToDecimal(0);
            }

            if (txt___ctrlEdari.MyValue != null && txt___ctrlEdari.MyValue.ToDecimal(0) != 0)
            {
                // Edari codes are saved under Office into the __7 parameter.
                CProc.Sanad_Update(CSetting.SetrrProperty.Date.ToCurrentDateInt(), CostParameters.CostCodeKind.Office, txt___ctrlEdari.MyValue.ToDecimal(0));
                CostParameters.CostCodeSanadID__CostKindID__7 = txt___ctrlEdari.MyValue.ToDecimal(0);
            }

            // Runs only when all four error checks pass, so the binding sources are rebuilt from
            // the saved CostParameters values.
            fetch();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnExit_Click(object sender, EventArgs e)
        {
            // This is also reached from Escape, through DoExit, and from the Leave handlers when
            // the user declines an in-use code while Count_OpenForm is above 1.
            Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The four binding sources are created with the components container, so disposing
            // that container disposes them too.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the four sections out in a two-by-two table: Mozd in column 0, row 0; Sarbar in
        /// column 1, row 0; KalaMasrafi in column 0, row 1; Edari in column 1, row 1. The OK and
        /// exit buttons sit in a 40-pixel panel docked at the bottom. This is also where the text
        /// boxes' Leave handlers and the buttons' Click handlers are attached.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gp1 = new UserControls.NewUCGroupPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.paMozd = new System.Windows.Forms.Panel();
            this.gp2 = new UserControls.NewUCGroupPanel();
            this.dgv1 = new NewFennotro8DataGridView();
            this.fennotro8Label6 = new UserControls.UCLabel();
            this.lab___ctrlMozd = new UserControls.UCLabel();
            this.txt___ctrlMozd = new Fennotro8TextBox();
            this.paSarbar = new System.Windows.Forms.Panel();
            this.gp3 = new UserControls.NewUCGroupPanel();
            this.dgv2 = new NewFennotro8DataGridView();
            this.fennotro8Label8 = new UserControls.UCLabel();
            this.lab___ctrlSarbar = new UserControls.UCLabel();
            this.txt___ctrlSarbar = new Fennotro8TextBox();
            this.paKalaMasrafi = new System.Windows.Forms.Panel();
            this.gp4 = new UserControls.NewUCGroupPanel();
            this.dgv3 = new NewFennotro8DataGridView();
            this.ucLabel2 = new UserControls.UCLabel();
            this.lab___ctrlKalaMasrafi = new UserControls.UCLabel();
            this.txt___ctrlKalaMasrafi = new Fennotro8TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.newUCGroupPanel1 = new UserControls.NewUCGroupPanel();
            this.dgv4 = new NewFennotro8DataGridView();
            this.ucLabel3 = new UserControls.UCLabel();
            this.lab___ctrlEdari = new UserControls.UCLabel();
            this.txt___ctrlEdari = new Fennotro8TextBox();
            this.paBtn = new System.Windows.Forms.Panel();
            this.btnOK = new UserControls.UCButton();
            this.btnExit = new UserControls.UCButton();
            this.bndCostMozd = new System.Windows.Forms.BindingSource(this.components);
            this.bndCostSarbar = new System.Windows.Forms.BindingSource(this.components);
            this.bndCostKalaMasrafi = new System.Windows.Forms.BindingSource(this.components);
            this.bndCostEdari = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bndCostMozd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bndCostSarbar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bndCostKalaMasrafi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bndCostEdari)).BeginInit();
            this.gp1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.paMozd.SuspendLayout();
            this.paSarbar.SuspendLayout();
            this.paKalaMasrafi.SuspendLayout();
            this.panel1.SuspendLayout();
            this.paBtn.SuspendLayout();
            this.SuspendLayout();
            //
            // gp1
            //
            this.gp1.Controls.Add(this.tableLayoutPanel1);
            this.gp1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gp1.Name = "gp1";
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.paMozd, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.paSarbar, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.paKalaMasrafi, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            //
            // paMozd
            //
            this.paMozd.Controls.Add(this.gp2);
            this.paMozd.Controls.Add(this.fennotro8Label6);
            this.paMozd.Controls.Add(this.txt___ctrlMozd);
            this.paMozd.Controls.Add(this.lab___ctrlMozd);
            this.paMozd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paMozd.Name = "paMozd";
            //
            // gp2
            //
            this.gp2.Controls.Add(this.dgv1);
            this.gp2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gp2.Name = "gp2";
            this.dgv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv1.Name = "dgv1";
            this.fennotro8Label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.fennotro8Label6.Name = "fennotro8Label6";
            this.fennotro8Label6.Text = "هزینه کد مزد ها";
            this.txt___ctrlMozd.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txt___ctrlMozd.Name = "txt___ctrlMozd";
            this.txt___ctrlMozd.Leave += new System.EventHandler(this.txt___ctrlMozd_Leave);
            this.lab___ctrlMozd.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lab___ctrlMozd.Name = "lab___ctrlMozd";
            this.lab___ctrlMozd.Text = "هزینه کد";
            //
            // paSarbar
            //
            this.paSarbar.Controls.Add(this.gp3);
            this.paSarbar.Controls.Add(this.fennotro8Label8);
            this.paSarbar.Controls.Add(this.txt___ctrlSarbar);
            this.paSarbar.Controls.Add(this.lab___ctrlSarbar);
            this.paSarbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paSarbar.Name = "paSarbar";
            //
            // gp3
            //
            this.gp3.Controls.Add(this.dgv2);
            this.gp3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gp3.Name = "gp3";
            this.dgv2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv2.Name = "dgv2";
            this.fennotro8Label8.Dock = System.Windows.Forms.DockStyle.Top;
            this.fennotro8Label8.Name = "fennotro8Label8";
            this.fennotro8Label8.Text = "هزینه کد سربار";
            this.txt___ctrlSarbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txt___ctrlSarbar.Name = "txt___ctrlSarbar";
            this.txt___ctrlSarbar.Leave += new System.EventHandler(this.txt___ctrlSarbar_Leave);
            this.lab___ctrlSarbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lab___ctrlSarbar.Name = "lab___ctrlSarbar";
            this.lab___ctrlSarbar.Text = "هزینه کد";
            //
            // paKalaMasrafi
            //
            this.paKalaMasrafi.Controls.Add(this.gp4);
            this.paKalaMasrafi.Controls.Add(this.ucLabel2);
            this.paKalaMasrafi.Controls.Add(this.txt___ctrlKalaMasrafi);
            this.paKalaMasrafi.Controls.Add(this.lab___ctrlKalaMasrafi);
            this.paKalaMasrafi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paKalaMasrafi.Name = "paKalaMasrafi";
            //
            // gp4
            //
            this.gp4.Controls.Add(this.dgv3);
            this.gp4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gp4.Name = "gp4";
            this.dgv3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv3.Name = "dgv3";
            this.ucLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucLabel2.Name = "ucLabel2";
            this.ucLabel2.Text = "هزینه کد کالای مصرفی";
            this.txt___ctrlKalaMasrafi.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txt___ctrlKalaMasrafi.Name = "txt___ctrlKalaMasrafi";
            this.txt___ctrlKalaMasrafi.Leave += new System.EventHandler(this.txt___ctrlKalaMasrafi_Leave);
            this.lab___ctrlKalaMasrafi.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lab___ctrlKalaMasrafi.Name = "lab___ctrlKalaMasrafi";
            this.lab___ctrlKalaMasrafi.Text = "هزینه کد";
            //
            // panel1
            //
            this.panel1.Controls.Add(this.newUCGroupPanel1);
            this.panel1.Controls.Add(this.ucLabel3);
            this.panel1.Controls.Add(this.txt___ctrlEdari);
            this.panel1.Controls.Add(this.lab___ctrlEdari);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            //
            // newUCGroupPanel1
            //
            this.newUCGroupPanel1.Controls.Add(this.dgv4);
            this.newUCGroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newUCGroupPanel1.Name = "newUCGroupPanel1";
            this.dgv4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv4.Name = "dgv4";
            this.ucLabel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucLabel3.Name = "ucLabel3";
            this.ucLabel3.Text = "هزینه کد اداری و تشکیلاتی";
            this.txt___ctrlEdari.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txt___ctrlEdari.Name = "txt___ctrlEdari";
            this.txt___ctrlEdari.Leave += new System.EventHandler(this.txt___ctrlEdari_Leave);
            this.lab___ctrlEdari.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lab___ctrlEdari.Name = "lab___ctrlEdari";
            this.lab___ctrlEdari.Text = "هزینه کد";
            //
            // paBtn
            //
            this.paBtn.Controls.Add(this.btnOK);
            this.paBtn.Controls.Add(this.btnExit);
            this.paBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.paBtn.Height = 40;
            this.paBtn.Name = "paBtn";
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "تایید";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnExit.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnExit.Name = "btnExit";
            this.btnExit.Text = "خروج";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            //
            // frmCostCoding
            //
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.gp1);
            this.Controls.Add(this.paBtn);
            this.Name = "frmCostCoding";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Text = "کدینگ هزینه";
            ((System.ComponentModel.ISupportInitialize)(this.bndCostMozd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bndCostSarbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bndCostKalaMasrafi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bndCostEdari)).EndInit();
            this.gp1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.paMozd.ResumeLayout(false);
            this.paSarbar.ResumeLayout(false);
            this.paKalaMasrafi.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.paBtn.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
