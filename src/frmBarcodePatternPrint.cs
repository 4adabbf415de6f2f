/*
 * Prints barcode labels for one stock record, identified by the Recognition id. Unless the form is
 * opened from an invoice (fromFactor), LoadData fills the item code, name, sizes and price, and
 * builds the Barcode text from item group 1's barcode prefix. The text boxes can be edited, and
 * the code boxes look up names when they lose focus. OK prints straight to the default printer.
 * Print shows a preview and then, on OK, prints with the paper and orientation from
 * CodeCalaaPono1. Both routes use d_PrintPage, which calls CreateValueBarcode to add labels to the
 * shared items list and draws each new one, asking for more pages until items holds the number in
 * txtTedad. The barcodepatternitems rows for this Recognition, limited to the field names in
 * ControlsHelper.Z_File3, decide which fields appear on a label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using Utilities;
using Elsanex.Classes;
using DataBaseControlers;
using Neodynamic.WinControls.BarcodeProfessional;
using UserControls;
using clsDataBase;

namespace Elsanex
{
    public class frmBarcodePatternPrint : Amin8Form
    {
        #region Fields

        private System.ComponentModel.IContainer components;
        private UCTableLayoutPanel amin8TableLayoutPanel1;
        private UCButton btnCancel;
        private NewUCGroupPanel grpAll;
        private UCLabel laRecognition;
        public Amin8TextBox txtRecognition;
        public Amin8TextBox txtGotr;
        public Amin8TextBox txtSerial;
        public Amin8TextBox txtTedad;
        public Amin8TextBox txtPriceKol;
        public Amin8TextBox txtBaste;
        public Amin8TextBox txtKala2;
        private UCLabel laGotr;
        private UCLabel laSerial;
        private UCLabel laTedad;
        private UCLabel laPriceKol;
        private UCLabel laBaste;
        private UCLabel laKala2;
        public Amin8TextBox txtAnbar;
        private UCLabel laAnbar;
        private UCLabel laKala;
        public Amin8TextBox txtKala;
        public Amin8TextBox txtArz;
        public Amin8TextBox txtTul;
        private UCLabel laArz;
        private UCLabel laTul;
        private UCButton btnEdit;
        private UCButton btnPrint;
        private Panel panel5;
        private BarcodeProfessional barcode;
        public UCLabel labKala;
        public UCLabel labAnbar;
        public UCLabel labKala2;
        private TableLayoutPanel tableLayoutPanel1;
        private PrintPreviewDialog printPrw;
        private UCLabel lblSTitleFont;
        private UCLabel lblBarcodeFont;
        private UCLabel laPrice;
        public Amin8TextBox txtPrice;
        private UCButton btnOK;

        /// <summary>
        /// Id used for the MojodyKalas, Kalas and barcodepatternitems lookups; it is also shown
        /// read-only in txtRecognition.
        /// </summary>
        private int Recognition;
        /// <summary>
        /// Data context supplied by the caller; this form queries through it and passes it on to
        /// AddEditBarcodePattern.
        /// </summary>
        LinqDataBaseDataContext db;
        barcodepattern objbarcodepattern;
        private string CodeKala;
        private bool chkShowBarcod = false;
        private bool chbBarcode;
        /// <summary>
        /// Text drawn under each label. LoadData sets it to group 1's Barcod plus the ReadKala
        /// result, and txtKala_Leave replaces it with the found item's Barcod. The barcode control
        /// shows txtKala's text instead.
        /// </summary>
        private string Barcode;
        private string BarcodeWidth;
        private string BarcodeHeight;
        private string Count;
        private string PageWidth;
        private string PageHeight;
        private string LabelWidth;
        private string LabelHeight;
        private string LabelXBetween;
        private string LabelYBetween;
        private bool chkGhab;
        private bool chbTitles;
        private string Const;
        private string From;
        private string To;
        private string Cala2;
        private bool flagCala2 = false;
        /// <summary>
        /// Labels built for the current print job. d_PrintPage compares its Count before and after
        /// CreateValueBarcode to find the new labels and to decide whether more pages follow, so it
        /// is cleared at the start of every print.
        /// </summary>
        private List<Stlbl> items = new List<Stlbl>();
        /// <summary>
        /// Seeded from CodeCalaaPono1.GetInvNum when a print starts, and increased by one for each
        /// label added in scan mode.
        /// </summary>
        private int countPrintBar = 0;

        #endregion

        #region Constructores

        /// <summary>
        /// With fromFactor true, LoadData is skipped and the public text boxes stay blank.
        /// </summary>
        public frmBarcodePatternPrint(EnSetrr pESetrr, DataBaseControlers.user PCurrentUser, int pRecognition, LinqDataBaseDataContext pdb, bool fromFactor = false)
        {
            base.Setr(PCurrentUser, pESetrr);
            InitializeComponent();
            db = pdb;
            // LoadData reads db and Recognition, so both are assigned before it runs.
            Recognition = pRecognition;
            objbarcodepattern = new barcodepattern(CurrentUser);
            DefineKey();
            if (!fromFactor)
            {
                LoadData();
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.amin8TableLayoutPanel1 = new UCTableLayoutPanel();
            this.btnOK = new UCButton();
            this.btnPrint = new UCButton();
            this.btnEdit = new UCButton();
            this.btnCancel = new UCButton();
            this.grpAll = new NewUCGroupPanel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.laRecognition = new UCLabel();
            this.txtRecognition = new Amin8TextBox();
            this.laKala = new UCLabel();
            this.txtKala = new Amin8TextBox();
            this.labKala = new UCLabel();
            this.laKala2 = new UCLabel();
            this.txtKala2 = new Amin8TextBox();
            this.labKala2 = new UCLabel();
            this.laAnbar = new UCLabel();
            this.txtAnbar = new Amin8TextBox();
            this.labAnbar = new UCLabel();
            this.laTul = new UCLabel();
            this.txtTul = new Amin8TextBox();
            this.laArz = new UCLabel();
            this.txtArz = new Amin8TextBox();
            this.laGotr = new UCLabel();
            this.txtGotr = new Amin8TextBox();
            this.laSerial = new UCLabel();
            this.txtSerial = new Amin8TextBox();
            this.laTedad = new UCLabel();
            this.txtTedad = new Amin8TextBox();
            this.laPriceKol = new UCLabel();
            this.txtPriceKol = new Amin8TextBox();
            this.laPrice = new UCLabel();
            this.txtPrice = new Amin8TextBox();
            this.laBaste = new UCLabel();
            this.txtBaste = new Amin8TextBox();
            this.panel5 = new Panel();
            this.barcode = new BarcodeProfessional();
            this.lblSTitleFont = new UCLabel();
            this.lblBarcodeFont = new UCLabel();
            this.printPrw = new PrintPreviewDialog();
            this.amin8TableLayoutPanel1.SuspendLayout();
            this.grpAll.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            //
            // amin8TableLayoutPanel1
            //
            this.amin8TableLayoutPanel1.ColumnCount = 4;
            this.amin8TableLayoutPanel1.RowCount = 1;
            this.amin8TableLayoutPanel1.Controls.Add(this.btnOK, 0, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.btnPrint, 1, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.btnEdit, 2, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.btnCancel, 3, 0);
            this.amin8TableLayoutPanel1.Dock = DockStyle.Bottom;
            this.amin8TableLayoutPanel1.Height = 40;
            this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
            //
            // btnOK
            //
            this.btnOK.Dock = DockStyle.Fill;
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "تایید";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            //
            // btnPrint
            //
            this.btnPrint.Dock = DockStyle.Fill;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Text = "چاپ";
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            //
            // btnEdit
            //
            this.btnEdit.Dock = DockStyle.Fill;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Text = "ویرایش";
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            //
            // btnCancel
            //
            this.btnCancel.Dock = DockStyle.Fill;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            //
            // grpAll
            //
            this.grpAll.Controls.Add(this.tableLayoutPanel1);
            this.grpAll.Controls.Add(this.panel5);
            this.grpAll.Dock = DockStyle.Fill;
            this.grpAll.Name = "grpAll";
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.RowCount = 12;
            this.tableLayoutPanel1.Controls.Add(this.laRecognition, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtRecognition, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.laKala, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtKala, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labKala, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.laKala2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtKala2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labKala2, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.laAnbar, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtAnbar, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labAnbar, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.laTul, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtTul, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.laArz, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.txtArz, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.laGotr, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.txtGotr, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.laSerial, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.txtSerial, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.laTedad, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.txtTedad, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.laPriceKol, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.txtPriceKol, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.laPrice, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.txtPrice, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.laBaste, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.txtBaste, 1, 11);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            //
            // laRecognition
            //
            this.laRecognition.Dock = DockStyle.Fill;
            this.laRecognition.Name = "laRecognition";
            this.laRecognition.Text = "شناسه";
            //
            // txtRecognition
            //
            this.txtRecognition.Dock = DockStyle.Fill;
            this.txtRecognition.Name = "txtRecognition";
            this.txtRecognition.ReadOnly = true;
            //
            // laKala
            //
            this.laKala.Dock = DockStyle.Fill;
            this.laKala.Name = "laKala";
            this.laKala.Text = "کد کالا";
            //
            // txtKala
            //
            this.txtKala.Dock = DockStyle.Fill;
            this.txtKala.Name = "txtKala";
            this.txtKala.Leave += new EventHandler(this.txtKala_Leave);
            //
            // labKala
            //
            this.labKala.Dock = DockStyle.Fill;
            this.labKala.Name = "labKala";
            //
            // laKala2
            //
            this.laKala2.Dock = DockStyle.Fill;
            this.laKala2.Name = "laKala2";
            this.laKala2.Text = "کد کالای دوم";
            //
            // txtKala2
            //
            this.txtKala2.Dock = DockStyle.Fill;
            this.txtKala2.Name = "txtKala2";
            this.txtKala2.Leave += new EventHandler(this.txtKala2_Leave);
            //
            // labKala2
            //
            this.labKala2.Dock = DockStyle.Fill;
            this.labKala2.Name = "labKala2";
            //
            // laAnbar
            //
            this.laAnbar.Dock = DockStyle.Fill;
            this.laAnbar.Name = "laAnbar";
            this.laAnbar.Text = "کد انبار";
            //
            // txtAnbar
            //
            this.txtAnbar.Dock = DockStyle.Fill;
            this.txtAnbar.Name = "txtAnbar";
            this.txtAnbar.Leave += new EventHandler(this.txtAnbar_Leave);
            //
            // labAnbar
            //
            this.labAnbar.Dock = DockStyle.Fill;
            this.labAnbar.Name = "labAnbar";
            //
            // laTul
            //
            this.laTul.Dock = DockStyle.Fill;
            this.laTul.Name = "laTul";
            this.laTul.Text = "طول";
            //
            // txtTul
            //
            this.txtTul.Dock = DockStyle.Fill;
            this.txtTul.Name = "txtTul";
            this.txtTul.Leave += new EventHandler(this.txtTul_Leave);
            //
            // laArz
            //
            this.laArz.Dock = DockStyle.Fill;
            this.laArz.Name = "laArz";
            this.laArz.Text = "عرض";
            //
            // txtArz
            //
            this.txtArz.Dock = DockStyle.Fill;
            this.txtArz.Name = "txtArz";
            this.txtArz.Leave += new EventHandler(this.txtArz_Leave);
            //
            // laGotr
            //
            this.laGotr.Dock = DockStyle.Fill;
            this.laGotr.Name = "laGotr";
            this.laGotr.Text = "قطر";
            //
            // txtGotr
            //
            this.txtGotr.Dock = DockStyle.Fill;
            this.txtGotr.Name = "txtGotr";
            this.txtGotr.Leave += new EventHandler(this.txtGotr_Leave);
            //
            // laSerial
            //
            this.laSerial.Dock = DockStyle.Fill;
            this.laSerial.Name = "laSerial";
            this.laSerial.Text = "سریال";
            //
            // txtSerial
            //
            this.txtSerial.Dock = DockStyle.Fill;
            this.txtSerial.Name = "txtSerial";
            this.txtSerial.Leave += new EventHandler(this.txtSerial_Leave);
            //
            // laTedad
            //
            this.laTedad.Dock = DockStyle.Fill;
            this.laTedad.Name = "laTedad";
            this.laTedad.Text = "تعداد";
            //
            // txtTedad
            //
            this.txtTedad.Dock = DockStyle.Fill;
            this.txtTedad.Name = "txtTedad";
            this.txtTedad.Leave += new EventHandler(this.txtTedad_Leave);
            //
            // laPriceKol
            //
            this.laPriceKol.Dock = DockStyle.Fill;
            this.laPriceKol.Name = "laPriceKol";
            this.laPriceKol.Text = "قیمت کل";
            //
            // txtPriceKol
            //
            this.txtPriceKol.Dock = DockStyle.Fill;
            this.txtPriceKol.Name = "txtPriceKol";
            this.txtPriceKol.Leave += new EventHandler(this.txtPriceKol_Leave);
            //
            // laPrice
            //
            this.laPrice.Dock = DockStyle.Fill;
            this.laPrice.Name = "laPrice";
            this.laPrice.Text = "قیمت";
            //
            // txtPrice
            //
            this.txtPrice.Dock = DockStyle.Fill;
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Leave += new EventHandler(this.txtPrice_Leave);
            //
            // laBaste
            //
            this.laBaste.Dock = DockStyle.Fill;
            this.laBaste.Name = "laBaste";
            this.laBaste.Text = "بسته";
            //
            // txtBaste
            //
            this.txtBaste.Dock = DockStyle.Fill;
            this.txtBaste.Name = "txtBaste";
            this.txtBaste.Leave += new EventHandler(this.txtBaste_Leave);
            //
            // panel5
            //
            this.panel5.Controls.Add(this.barcode);
            this.panel5.Controls.Add(this.lblSTitleFont);
            this.panel5.Controls.Add(this.lblBarcodeFont);
            this.panel5.Dock = DockStyle.Bottom;
            this.panel5.Height = 110;
            this.panel5.Name = "panel5";
            //
            // barcode
            //
            this.barcode.Dock = DockStyle.Fill;
            this.barcode.Name = "barcode";
            //
            // lblSTitleFont
            //
            this.lblSTitleFont.Dock = DockStyle.Top;
            this.lblSTitleFont.Name = "lblSTitleFont";
            //
            // lblBarcodeFont
            //
            this.lblBarcodeFont.Dock = DockStyle.Bottom;
            this.lblBarcodeFont.Name = "lblBarcodeFont";
            //
            // printPrw
            //
            this.printPrw.Name = "printPrw";
            //
            // frmBarcodePatternPrint
            //
            this.ClientSize = new System.Drawing.Size(480, 560);
            this.Controls.Add(this.grpAll);
            this.Controls.Add(this.amin8TableLayoutPanel1);
            this.Name = "frmBarcodePatternPrint";
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "چاپ بارکد";
            this.Load += new EventHandler(this.frmBarcodePatternPrint_Load);
            this.amin8TableLayoutPanel1.ResumeLayout(false);
            this.grpAll.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Returns the barcode control's code, which is txtKala's text as of the last SetBarCode
        /// call, not the Barcode field.
        /// </summary>
        public string GetBarcode
        {
            get
            {
                return barcode.Code;
            }
        }

        #region توابع
        private void DefineKey()
        {

            AcceptButton = btnOK;
            CancelButton = btnCancel;

        }

        private void DoEnter()
        {
        }

        private void DoExit()
        {
            Close();
        }

        private void LoadData()
        {
            txtRecognition.Text = Recognition.ToString();
            // Item group 1 supplies the barcode prefix and the name shown in labKala. If its
            // Barcod were "A" and ReadKala returned 25, txtKala would show "25" and Barcode would
            // be "A25".
            var itemsGorouh = db.GorouheKalas.Where(p => p.idGorouheKala == 1).ToList();
            if (itemsGorouh != null && itemsGorouh.Count != 0)
            {
                CodeKala = objbarcodepattern.ReadKala(Recognition, ref CodeKala).ToString();
                Barcode = itemsGorouh.First().Barcod;
                Barcode = Barcode + (objbarcodepattern.ReadKala(Recognition, ref CodeKala));
                txtKala.Text = CodeKala;
            }
            // "0" is the value the txtKala2_Leave handler treats as no second item.
            txtKala2.Text = "0";
            var itemsMojodiKala = db.MojodyKalas.Where(p => p.idMojodyKala == Recognition).ToList();
            if (itemsMojodiKala != null && itemsMojodiKala.Count != 0)
            {
                // Only the width is read from the stock row; the length box then copies it, so
                // both show ArzeKala, or both stay empty when there is no such row.
                txtArz.Text = itemsMojodiKala.First().ArzeKala.ToString();
            }
            txtTul.Text = txtArz.Text;
            if (itemsGorouh.Count != 0)
            {
                labKala.Text = itemsGorouh.First().NameGorouheKala.ToString();
            }

            var itemsKala = db.Kalas.Where(p => p.idKala == Recognition).ToList();
            if (itemsKala != null && itemsKala.Count != 0)
            {
                // A sale price of 0, or no matching item, leaves the price box as "0".
                if (itemsKala.First().PriceForush != 0)
                {
                    txtPrice.Text = itemsKala.First().PriceForush.ToString();
                }
                else
                {
                    txtPrice.Text = "0";
                }
            }
            else
            {
                txtPrice.Text = "0";
            }
            // Shows txtKala's text in the barcode control as Code128.
            SetBarCode();
        }

        private void DoPrintBarcode()
        {
            // countPrintBar restarts from GetInvNum on every print, and items is cleared as in
            // btnPrint_Click, so the labels of an earlier print on this form are not counted again.
            items.Clear();
            // Direct printing seeds the counter with PublicValue.chkCheckPrinter, while
            // btnPrint_Click passes "4".
            countPrintBar = CodeCalaaPono1.GetInvNum(PublicValue.chkCheckPrinter);
            PrintDocument d = new PrintDocument();
            d.PrintPage += d_PrintPage;
            // The success message and Close are reached only after Print returns; if Print throws,
            // the form stays open and no message is shown.
            d.Print();
            UCError.Show(Language.ChangeToPersian("عملیات با موفقیت به پایان رسید"), Language.ChangeToPersian("پیغام"), PopupButtons.OK, PopupImage.Info);
            Close();
        }

        private void d_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Labels at index first and above are the ones added for this page.
            int first = items.Count;
            CreateValueBarcode();
            // The labels added by this call go on this page, right to left: each field that has a text on a line
            // of its own, then the barcode in the barcode font. Pages follow until items holds Tedad labels.
            float y = e.MarginBounds.Top;
            using (StringFormat format = new StringFormat(StringFormatFlags.DirectionRightToLeft))
            {
                foreach (Stlbl label in items.Skip(first))
                {
                    // The fields are drawn in this fixed order. In pattern mode an unchecked field
                    // is an empty string and gets no line. In scan mode every field is "-", so all
                    // twelve lines are drawn before the barcode.
                    foreach (string text in new[] { label.SPriceKol, label.SPrice, label.SGotr, label.SSerial, label.SKala, label.SKala2, label.STul, label.SArz, label.SAnbar, label.STedad, label.SBaste, label.SLebel })
                    {
                        if (string.IsNullOrEmpty(text)) continue;
                        // Each line is as tall as the title font on this page's Graphics, and y
                        // moves down by that height.
                        e.Graphics.DrawString(text, lblSTitleFont.Font, Brushes.Black, new RectangleF(e.MarginBounds.Left, y, e.MarginBounds.Width, lblSTitleFont.Font.GetHeight(e.Graphics)), format);
                        y += lblSTitleFont.Font.GetHeight(e.Graphics);
                    }
                    e.Graphics.DrawString(label.Barcode, lblBarcodeFont.Font, Brushes.Black, new RectangleF(e.MarginBounds.Left, y, e.MarginBounds.Width, lblBarcodeFont.Font.GetHeight(e.Graphics)), format);
                    y += lblBarcodeFont.Font.GetHeight(e.Graphics);
                }
            }
            // In pattern mode each call adds one label, so with Tedad 3, pages one and two report
            // more pages (1<3, 2<3) and page three stops (3<3 is false). With Tedad 0, no label is
            // added and a single blank page prints.
            e.HasMorePages = items.Count < txtTedad.Text.ToInt();
        }

        private void CreateValueBarcode()
        {
            // The loop body runs once; continue and break both just end that one pass.
            for (int i = 0; i < 1; i++)
            {
                #region حالت اسکن

                // Scan mode adds all Tedad labels in one call, each filled with "-" except the
                // Barcode, so the first page holds every label.
                if (chbBarcode)
                {
                    for (int j = 0; j < txtTedad.Text.ToInt(); j++)
                    {
                        items.Add(new Stlbl()
                        {
                            SPriceKol = "-",
                            SPrice = "-",
                            SGotr = "-",
                            SSerial = "-",
                            SKala = "-",
                            SKala2 = "-",
                            STul = "-",
                            SArz = "-",
                            Barcode = Barcode,
                            SAnbar = "-",
                            STedad = "-",
                            SBaste = "-",
                            SLebel = "-"
                        });
                        countPrintBar += 1;
                    }
                    continue;
                }
                else
                {
                    // Once Tedad labels exist, no more are added.
                    if (items.Count == txtTedad.Text.ToInt()) { break; }

                    var p = from c in db.barcodepatternitems where c.Recognition == Recognition select c;

                    // Z_File3 is split on '^' into field names; only pattern rows whose Field is
                    // in that list are used.
                    String[] invs = ControlsHelper.Z_File3.Split('^');

                    var lstfiles = new List<string>();
                    foreach (String inv in invs)
                    {
                        lstfiles.Add(inv);
                    }

                    var query = p.Where(c => lstfiles.Contains(c.Field)).ToList();

                    // For each field, a missing or unchecked row gives "" ("-" for Barcode), and a
                    // checked row gives the current text of the matching box; for Lebel the row's
                    // own Value is used. A checked Price row with txtPrice "1500" gives SPrice
                    // "1500".
                    items.Add(new Stlbl()
                    {
                        SPriceKol = query.FirstOrDefault(c => c.Field == "PriceKol") == null ? "" : (query.FirstOrDefault(c => c.Field == "PriceKol").Checked == true ? txtPriceKol.Text : ""),
                        SPrice = query.FirstOrDefault(c => c.Field == "Price") == null ? "" : (query.FirstOrDefault(c => c.Field == "Price").Checked == true ? txtPrice.Text : ""),
                        SGotr = query.FirstOrDefault(c => c.Field == "Gotr") == null ? "" : (query.FirstOrDefault(c => c.Field == "Gotr").Checked == true ? txtGotr.Text : ""),
                        SSerial = query.FirstOrDefault(c => c.Field == "Serial") == null ? "" : (query.FirstOrDefault(c => c.Field == "Serial").Checked == true ? txtSerial.Text : ""),
                        SKala = query.FirstOrDefault(c => c.Field == "Kala") == null ? "" : (query.FirstOrDefault(c => c.Field == "Kala").Checked == true ? txtKala.Text : ""),
                        SKala2 = query.FirstOrDefault(c => c.Field == "Kala2") == null ? "" : (query.FirstOrDefault(c => c.Field == "Kala2").Checked == true ? txtKala2.Text : ""),
                        STul = query.FirstOrDefault(c => c.Field == "Tul") == null ? "" : (query.FirstOrDefault(c => c.Field == "Tul").Checked == true ? txtTul.Text : ""),
                        SArz = query.FirstOrDefault(c => c.Field == "Arz") == null ? "" : (query.FirstOrDefault(c => c.Field == "Arz").Checked == true ? txtArz.Text : ""),
                        Barcode = query.FirstOrDefault(c => c.Field == "Barcode") == null ? "-" : (query.FirstOrDefault(c => c.Field == "Barcode").Checked == true ? Barcode : "-"),
                        SAnbar = query.FirstOrDefault(c => c.Field == "Anbar") == null ? "" : (query.FirstOrDefault(c => c.Field == "Anbar").Checked == true ? txtAnbar.Text : ""),
                        STedad = query.FirstOrDefault(c => c.Field == "Tedad") == null ? "" : (query.FirstOrDefault(c => c.Field == "Tedad").Checked == true ? txtTedad.Text : ""),
                        SBaste = query.FirstOrDefault(c => c.Field == "Baste") == null ? "" : (query.FirstOrDefault(c => c.Field == "Baste").Checked == true ? txtBaste.Text : ""),
                        SLebel = query.FirstOrDefault(c => c.Field == "Lebel") == null ? "" : (query.FirstOrDefault(c => c.Field == "Lebel").Checked == true ? (query.FirstOrDefault(c => c.Field == "Lebel").Value) : ""),
                    });
                }

                #endregion
            }
        }

        private void SetBarCode()
        {
            #region SetUp Barcode Visual Internal Structure

            barcode.Symbology = Symbology.Code128;

            #endregion

            barcode.Code = txtKala.Text;
        }

        #endregion

        private void frmBarcodePatternPrint_Load(object sender, EventArgs e)
        {
            // Loading applies permission set 168; btnEdit_Click applies 169 before opening the
            // pattern editor.
            PermissionHelper.SetPermission(this, 168);

            Helper.LoadLanguage(DBMenu.BarcodePatternPrint, dbControler, this);
            DefaultLabelOnControl();
        }

        #region کنترل

        private void btnOK_Click(object sender, EventArgs e)
        {
            DoPrintBarcode();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            items.Clear();
            // Any exception during the preview or the print is caught and dropped, so a failed
            // print shows no message.
            try
            {
                // The counter is seeded after the preview closes, whatever its result; only OK
                // goes on to print.
                DialogResult result = this.printPrw.ShowDialog();
                countPrintBar = CodeCalaaPono1.GetInvNum("4");
                if (result == DialogResult.OK)
                {
                    PrintDialog pd = new PrintDialog();
                    PrintDocument pdc = new PrintDocument();
                    pdc.PrintPage += d_PrintPage;
                    // Zamin names a paper; the printer's sizes are searched by that name for its
                    // width and height. If no name matches, a 0 by 0 size with that name is set,
                    // and any exception here is ignored.
                    if (CodeCalaaPono1.Zamin.Trim().Length != 0)
                    {
                        try
                        {
                            System.Drawing.Printing.PaperSize paper = new System.Drawing.Printing.PaperSize(CodeCalaaPono1.Zamin.Trim(), 0, 0);
                            if (pdc.PrinterSettings.PaperSizes != null)
                            {
                                foreach (System.Drawing.Printing.PaperSize item in pdc.PrinterSettings.PaperSizes)
                                {
                                    if (item.PaperName.Trim() == CodeCalaaPono1.Zamin.Trim())
                                    {
                                        paper = new System.Drawing.Printing.PaperSize(CodeCalaaPono1.Zamin.Trim(), item.Width, item.Height);
                                        break;
                                    }
                                }
                                pdc.DefaultPageSettings.PaperSize = paper;
                            }
                        }
                        catch { }
                    }

                    // This block runs after the Zamin one, so when ADrDrp equals strVazrat its
                    // paper replaces the one chosen above.
                    if (CodeCalaaPono1.ADrDrp.Trim().Length != 0 && CodeCalaaPono1.ADrDrp.Trim() == CodeCalaaPono1.strVazrat)
                    {
                        try
                        {
                            System.Drawing.Printing.PaperSize paper = new System.Drawing.Printing.PaperSize("paper", 0, 0);
                            if (pdc.PrinterSettings.PaperSizes != null)
                            {
                                foreach (System.Drawing.Printing.PaperSize item in pdc.PrinterSettings.PaperSizes)
                                {
                                    if (item.PaperName.Trim() == CodeCalaaPono1.ADrDrp.Trim())
                                    {
                                        paper = new System.Drawing.Printing.PaperSize(CodeCalaaPono1.ADrDrp.Trim(), item.Width, item.Height);
                                        break;
                                    }
                                }
                                pdc.DefaultPageSettings.PaperSize = paper;
                            }
                        }
                        catch { }
                    }
                    // Tarh "1" prints in portrait; any other value prints in landscape.
                    pdc.DefaultPageSettings.Landscape = CodeCalaaPono1.Tarh == "1" ? false : true;
                    pd.Document = pdc;
                    pd.Document.Print();
                }
            }
            catch
            {
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            PermissionHelper.SetPermission(this, 169);

            AddEditBarcodePattern addEditfrm = new AddEditBarcodePattern(EnSetrr.Edit, CurrentUser, db);
            addEditfrm.ShowDialog();
        }

        private void txtKala_Leave(object sender, EventArgs e)
        {
            // Empty or "0" means no item; if flagCanBeNull is false, focus goes back to the box. A
            // found item sets labKala and replaces Barcode. A missing item shows a message,
            // refocuses the box and returns before SetBarCode, so the barcode control keeps its
            // old code.
            Helper.ShowElsanex(txtKala, flagCanBeNegativeAdad);
            if (txtKala.Text.Trim() != "" && txtKala.Text != "0")
            {
                int aKala = txtKala.Text.ToInt();
                var sqlKala = db.Kalas.Where(p => p.idKala == aKala).ToList();
                if (sqlKala.Count != 0)
                {
                    labKala.Text = sqlKala.First().NameKala;
                    Barcode = sqlKala.First().Barcod;
                }
                else
                {
                    labKala.Text = Language.ChangeToPersian("کالای مورد نظر یافت نشد");
                    txtKala.Focus();
                    return;
                }
            }
            else
            {
                if (!flagCanBeNull)
                {
                    txtKala.Focus();
                    return;
                }
            }
            SetBarCode();
        }

        private void txtAnbar_Leave(object sender, EventArgs e)
        {
            Helper.ShowElsanex(txtAnbar, flagCanBeNegativeAdad);
            // Same rules as txtKala_Leave, but only labAnbar changes; the barcode is left alone.
            if (txtAnbar.Text.Trim() != "" && txtAnbar.Text != "0")
            {
                int aAnbar = txtAnbar.Text.ToInt();
                var sqlanbar = db.Anbars.Where(p => p.idAnbar == aAnbar).ToList();
                if (sqlanbar.Count != 0)
                {
                    labAnbar.Text = sqlanbar.First().NameAnbar;
                }
                else
                {
                    labAnbar.Text = Language.ChangeToPersian("انبار مورد نظر یافت نشد");
                    txtAnbar.Focus();
                    return;
                }
            }
            else
            {
                if (!flagCanBeNull)
                {
                    txtAnbar.Focus();
                    return;
                }
            }
        }

        private void txtKala2_Leave(object sender, EventArgs e)
        {
            Helper.ShowElsanex(txtKala2, flagCanBeNegativeAdad);
            // Same rules as txtKala_Leave, but only labKala2 changes; Barcode and the barcode
            // control are left alone.
            if (txtKala2.Text.Trim() != "" && txtKala2.Text != "0")
            {
                int aKala = txtKala2.Text.ToInt();
                var sqlKala = db.Kalas.Where(p => p.idKala == aKala).ToList();
                if (sqlKala.Count != 0)
                {
                    labKala2.Text = sqlKala.First().NameKala;
                }
                else
                {
                    labKala2.Text = Language.ChangeToPersian("کالای شماره دو مورد نظر یافت نشد");
                    txtKala2.Focus();
                    return;
                }
            }
            else
            {
                if (!flagCanBeNull)
                {
                    txtKala2.Focus();
                    return;
                }
            }
        }

        private void txtBaste_Leave(object sender, EventArgs e)
        {
            // These fields only go through ShowElsanex with flagCanBeNull; no lookup or range
            // check is made here.
            Helper.ShowElsanex(txtBaste, flagCanBeNull);
        }

        private void txtPriceKol_Leave(object sender, EventArgs e)
        {
            Helper.ShowElsanex(txtPriceKol, flagCanBeNull);
        }

        private void txtPrice_Leave(object sender, EventArgs e)
        {
            Helper.ShowElsanex(txtPrice, flagCanBeNull);
        }

        private void txtTedad_Leave(object sender, EventArgs e)
        {
            Helper.ShowElsanex(txtTedad, flagCanBeNull);
        }

        private void txtSerial_Leave(object sender, EventArgs e)
        {
            Helper.ShowElsanex(txtSerial, flagCanBeNull);
        }

        private void txtGotr_Leave(object sender, EventArgs e)
        {
            Helper.ShowElsanex(txtGotr, flagCanBeNull);
        }

        private void txtTul_Leave(object sender, EventArgs e)
        {
            Helper.ShowElsanex(txtTul, flagCanBeNull);
        }

        private void txtArz_Leave(object sender, EventArgs e)
        {
            Helper.ShowElsanex(txtArz, flagCanBeNull);
        }

        #endregion
    }
}
