/*
 * Lets the user lay out one template's fields on a surface sized to it, then save, preview or
 * print that layout. Load fills the field list from txtBoxType. It then reads either a cheque
 * template (TblTemplate, with its picture and size in millimetres) or, when ArchiveTemplate is
 * set, an archive template, and puts a text box on pnlSurface for each saved ChkTxtBox row. Each
 * box's Tag holds its ChkTxtBox row, and Register replaces the saved rows with the boxes' current
 * places, sizes and texts. Template_ID and ArchiveTemplate must be set before the form loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DataBaseControlers;
using Microsoft.VisualBasic;
using UserControls;
using Utilities;
using System.Drawing.Drawing2D;
using DevComponents.DotNetBar;

namespace Elsanex
{
    public class FrmVosolTextBox : Amin8Form
    {
        #region VarAndCons

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlLeft;
        private DataBaseControlers.DstAmin dstAmin;
        private System.Windows.Forms.BindingSource tbltxtBoxTypeBindingSource;
        private UserControls.MyListBox lsttxtType;
        private System.Windows.Forms.Panel pnlSurface;
        private UserControls.UCLabel label1;
        private UCButton BtnRegister;
        private System.Windows.Forms.FontDialog fontDialog1;
        private UCButton btnSelectFont;
        private UCButton btnSelectColor;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private MyComboBox cmbTextAlign;
        private surface surface1;
        private UCButton btnPrintPreview;
        private UCLabel label3;
        private UCLabel label2;
        private UCButton btnPrintCheck;
        private System.Windows.Forms.Panel pnlButtons;
        private Amin8TextBox txtText;
        private UserControls.UCLabel lbltextSize;
        private Lyquidity.UtilityLibrary.Controls.RulerControl hrulerControl;
        private Lyquidity.UtilityLibrary.Controls.RulerControl vrulerControl;
        private System.Windows.Forms.Panel pnlAll;
        private MyCheckBox chbCheck;
        private UCButton btnSelectCheck;
        private UCButton amin8Button1;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;

        /// <summary>
        /// List index under the pointer at mouse down, or ListBox.NoMatches when the press missed
        /// every item; MouseMove selects it before starting a drag.
        /// </summary>
        private int indexOfItemUnderMouseToDrag;
        private int indexOfItemUnderMouseToDrop;

        // Size of the rectangle centered around the initial click point (within this
        // rectangle a drag event is not started).
        private Rectangle dragBoxFromMouseDown;
        // This is the location of the screen used to capture the area of the form
        // that generates the background of the drag effects.
        private Point screenOffset;
        private Cursor MyNoDropCursor;
        private Cursor MyNormalCursor;
        private bool UseCustomCursorsCheck;
        /// <summary>
        /// True when the cheque template carried a picture, which Load drew behind the surface.
        /// </summary>
        private bool m_HasPicture;
        /// <summary>
        /// List after construction and after Register, Edit once a box is added or deleted; the
        /// _New bubble button saves only in List state.
        /// </summary>
        private FormState m_FormState;
        /// <summary>
        /// Id of the template being designed. 0 means none was given, and Register then refuses to
        /// save.
        /// </summary>
        private int m_TemPlateID;
        /// <summary>
        /// The surface box entered last; the required-field checkbox writes its flag to this box's
        /// row.
        /// </summary>
        private UCTextBox m_Box;

        #endregion

        #region InitializeComopnnent
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlAll = new System.Windows.Forms.Panel();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlSurface = new System.Windows.Forms.Panel();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.lsttxtType = new UserControls.MyListBox();
            this.label1 = new UserControls.UCLabel();
            this.lbltextSize = new UserControls.UCLabel();
            this.txtText = new Amin8TextBox();
            this.BtnRegister = new UCButton();
            this.btnPrintPreview = new UCButton();
            this.btnPrintCheck = new UCButton();
            this.amin8Button1 = new UCButton();
            this.hrulerControl = new Lyquidity.UtilityLibrary.Controls.RulerControl();
            this.vrulerControl = new Lyquidity.UtilityLibrary.Controls.RulerControl();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);

            this.label1.Text = "فیلدهای چک";
            this.label1.Dock = DockStyle.Top;
            this.lsttxtType.Name = "lsttxtType";
            this.lsttxtType.Dock = DockStyle.Fill;
            this.lsttxtType.MouseDoubleClick += new MouseEventHandler(this.lsttxtType_MouseDoubleClick);
            this.lsttxtType.KeyDown += new KeyEventHandler(this.lsttxtType_KeyDown);
            this.lsttxtType.MouseDown += new MouseEventHandler(this.lsttxtType_MouseDown);
            this.lsttxtType.MouseMove += new MouseEventHandler(this.lsttxtType_MouseMove);
            this.lsttxtType.MouseUp += new MouseEventHandler(this.lsttxtType_MouseUp);
            this.txtText.Name = "txtText";
            this.txtText.Dock = DockStyle.Bottom;
            this.txtText.KeyDown += new KeyEventHandler(this.txtText_KeyDown);
            this.lbltextSize.Name = "lbltextSize";
            this.lbltextSize.Dock = DockStyle.Bottom;
            this.chbCheck = new MyCheckBox { Name = "chbCheck", Text = "فیلد اجباری", Dock = DockStyle.Bottom, Visible = false };
            this.chbCheck.CheckedChanged += new EventHandler(this.chbCheck_CheckedChanged);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Dock = DockStyle.Left;
            this.pnlLeft.Width = 180;
            this.pnlLeft.Controls.Add(this.lsttxtType);
            this.pnlLeft.Controls.Add(this.label1);
            this.pnlLeft.Controls.Add(this.txtText);
            this.pnlLeft.Controls.Add(this.lbltextSize);
            this.pnlLeft.Controls.Add(this.chbCheck);

            this.hrulerControl.Dock = DockStyle.Top;
            this.hrulerControl.Height = 20;
            this.vrulerControl.Dock = DockStyle.Left;
            this.vrulerControl.Width = 20;
            this.pnlSurface.Name = "pnlSurface";
            this.pnlSurface.BackColor = Color.White;
            this.pnlSurface.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnlSurface.Location = new Point(30, 30);
            this.pnlSurface.AllowDrop = true;
            this.pnlSurface.DragOver += new DragEventHandler(this.surface1_DragOver);
            this.pnlSurface.DragDrop += new DragEventHandler(this.surface1_DragDrop);
            this.pnlAll.Name = "pnlAll";
            this.pnlAll.Dock = DockStyle.Fill;
            this.pnlAll.AutoScroll = true;
            this.pnlAll.Controls.Add(this.pnlSurface);
            this.pnlAll.Controls.Add(this.vrulerControl);
            this.pnlAll.Controls.Add(this.hrulerControl);

            this.BtnRegister.Text = "ثبت";
            this.BtnRegister.Click += new EventHandler(this.BtnRegister_Click);
            this.btnPrintPreview.Text = "پیش نمایش";
            this.btnPrintPreview.Click += new EventHandler(this.btnPrint_Click);
            this.btnPrintCheck.Text = "چاپ چک";
            this.btnPrintCheck.Click += new EventHandler(this.btnPrintCheck_Click);
            this.amin8Button1.Text = "خروج";
            this.amin8Button1.Click += new EventHandler(this.amin8Button1_Click);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Height = 40;
            foreach (UCButton button in new[] { this.amin8Button1, this.btnPrintCheck, this.btnPrintPreview, this.BtnRegister })
            {
                button.Dock = DockStyle.Left;
                button.Width = 100;
                this.pnlButtons.Controls.Add(button);
            }

            this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = "_New", Text = "جدید" });
            this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = "_Exit", Text = "پایان" });
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.Dock = DockStyle.Top;
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);

            this.ClientSize = new Size(900, 550);
            this.Controls.Add(this.pnlAll);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "FrmVosolTextBox";
            this.Text = "طراحی چاپ چک";
            this.RightToLeft = RightToLeft.Yes;
            this.KeyPreview = true;
            this.Load += new EventHandler(this.FrmVosolTextBox_Load);
            this.KeyDown += new KeyEventHandler(this.FrmVosolTextBox_KeyDown);
        }
        #endregion InitializeComopnnent

        #region Constractor
        public FrmVosolTextBox(DataBaseControlers.user pCurrentUser)
        {
            InitializeComponent();
            CurrentUser = pCurrentUser;
            m_FormState = FormState.List;
        }
        #endregion Constractor

        #region Properties

        public FormState FormState
        {
            get
            {
                return m_FormState;
            }
            set
            {
                m_FormState = value;
            }
        }

        /// <summary>
        /// Must be set before the form loads, because Load reads it to find the template and its
        /// boxes.
        /// </summary>
        public int Template_ID
        {
            get
            {
                return m_TemPlateID;
            }
            set
            {
                m_TemPlateID = value;
            }
        }

        /// <summary>Template_ID is an archive template (dbo.tblchktemplate), whose fields the archive values dialog lays
        /// (tblChkTxtBox under TemplateID, each with its name, caption and required flag), not a cheque's.</summary>
        public bool ArchiveTemplate { get; set; }

        #endregion Properties

        #region Methods

        /// <summary>Every box of this field on the surface prints this text.</summary>
        public void SetText(int ChBoxTypeType, string text)
        {
            // Boxes are matched by their row's txtBoxType_ID. Only the displayed Text changes, and
            // Register saves box.Text, so the new text is kept only after a save.
            foreach (Control box in pnlSurface.Controls)
                if (box.Tag is ChkTxtBox && ((ChkTxtBox)box.Tag).txtBoxType_ID == ChBoxTypeType)
                    box.Text = text;
        }

        public void SetFontButton(bool Status)
        {
        }

        public void SetColorButton(bool Status)
        {
        }

        public void SetAlignCombo(bool Status, int TextAlign)
        {
        }

        public void DeleteTextBox(int ChktxtBox_ID)
        {
        }

        /// <summary>The box in focus on the surface, and its place and size (millimetres) under the fields' list.</summary>
        public void SetFocus()
        {
            // Only a text box on pnlSurface counts; focus on the list or the side text box leaves
            // the label as it was.
            UCTextBox box = ActiveControl as UCTextBox;
            if (box == null || box.Parent != pnlSurface)
                return;
            // Pixels become millimetres at 96 per inch, using 25.4/96 = 254/960. Integer division
            // truncates, so a box 110 wide shows 110*254/960 = 29 mm.
            lbltextSize.Text = string.Format("X={0} Y={1} ({2}x{3} mm)", box.Left * 254 / 960, box.Top * 254 / 960, box.Width * 254 / 960, box.Height * 254 / 960);
        }

        private void SetVisible()
        {
        }

        private void SetTabIndex()
        {
        }

        private void SetSize()
        {
        }

        private void SetDefault()
        {
        }

        private void ShowBoxes(ControlType ControlType)
        {
        }

        /// <summary>A box of the field chosen in the list, at this place on the surface.</summary>
        private void AddComponent(Point Loc)
        {
            // With no field chosen in the list there is nothing to add.
            if (lsttxtType.SelectedValue == null)
                return;
            int type = (int)lsttxtType.SelectedValue;
            Size size = GetFieldSize(type);
            // An archive box shows the field's name and gets the next txtN name, while a cheque
            // box shows a sample value and no name. Focus raises the box's Enter handler, which
            // makes it m_Box and updates the size label.
            AddBox(new ChkTxtBox { Template_ID = m_TemPlateID, txtBoxType_ID = type, X = Loc.X, Y = Loc.Y, Width = size.Width, Height = size.Height,
                Text = ArchiveTemplate ? GetFieldName(type) : GetFieldStr(type), IDTextBox = ArchiveTemplate ? FieldName() : null }).Focus();
            m_FormState = FormState.Edit;
        }

        private UCTextBox AddBox(ChkTxtBox row)
        {
            // Tag keeps the ChkTxtBox row, so later code can find the field type, name and
            // required flag; place and size come from the row, in pixels.
            UCTextBox box = new UCTextBox { Tag = row, Text = row.Text, Location = new Point(row.X, row.Y), Size = new Size(row.Width, row.Height), BorderStyle = BorderStyle.FixedSingle, RightToLeft = RightToLeft.Yes };
            // The press point inside the box is the anchor for the Ctrl-drag below; it is stored
            // in the same field the list uses for its drag threshold.
            box.MouseDown += (s, e) => dragBoxFromMouseDown = new Rectangle(e.Location, Size.Empty);
            box.MouseMove += (s, e) =>
            {
                // The box moves only while the left button and Ctrl are held, by the pointer's
                // offset from the anchor, so the grabbed spot stays under the pointer.
                if (e.Button == MouseButtons.Left && (ModifierKeys & Keys.Control) == Keys.Control)
                    box.Location = new Point(box.Left + e.X - dragBoxFromMouseDown.X, box.Top + e.Y - dragBoxFromMouseDown.Y);
            };
            // m_Box is set before the checkbox changes, so any CheckedChanged this raises writes
            // the same flag back to this box's row, not to the box entered before.
            box.Enter += (s, e) => { m_Box = box; chbCheck.Checked = row.isMustForSave; SetFocus(); };
            // Moves made by mouse or by Ctrl+arrow refresh the place shown under the list.
            box.LocationChanged += (s, e) => SetFocus();
            pnlSurface.Controls.Add(box);
            return box;
        }

        /// <summary>The template's fields, each with its text and its place and size in millimetres, shown in the report
        /// window (Preview) or printed.</summary>
        private void DoPrint(bool Preview)
        {
            // The table name is the key under which the report receives the data.
            System.Data.DataTable fields = new System.Data.DataTable("tblChkTxtBox");
            fields.Columns.Add("Field");
            fields.Columns.Add("Text");
            foreach (string column in new[] { "X", "Y", "Width", "Height" })
                fields.Columns.Add(column, typeof(decimal));
            // Each value is pixels times 25.4/96, rounded to one place. Decimal Math.Round rounds
            // half to even, so a box 360 wide gives 95.25, printed as 95.2.
            foreach (Control box in pnlSurface.Controls)
                if (box.Tag is ChkTxtBox)
                    fields.Rows.Add(GetFieldName(((ChkTxtBox)box.Tag).txtBoxType_ID), box.Text,
                        Math.Round(box.Left * 25.4m / 96, 1), Math.Round(box.Top * 25.4m / 96, 1), Math.Round(box.Width * 25.4m / 96, 1), Math.Round(box.Height * 25.4m / 96, 1));
            var report = new Stubs.Reports.PlainReport { Title = Text };
            report.AddData(fields.TableName, fields);
            DataBaseControlers.Class.F_Cost.clsCnfPrintList.Show(report, Preview);
        }

        /// <summary>A new archive field's name: "txt" and the number after the greatest of the surface.</summary>
        private string FieldName()
        {
            // Names with no number after removing txt, or with no name at all, are skipped.
            // Example: txt2, txt7 and an unnamed box give txt8, and an empty surface gives txt1.
            int n = 0, i;
            foreach (Control box in pnlSurface.Controls)
                if (box.Tag is ChkTxtBox && int.TryParse((((ChkTxtBox)box.Tag).IDTextBox ?? "").Replace("txt", ""), out i))
                    n = Math.Max(n, i);
            return "txt" + (n + 1);
        }

        /// <summary>The template's fields: an archive template's under TemplateID, a cheque's under Template_ID.</summary>
        private System.Linq.IQueryable<ChkTxtBox> Boxes(System.Data.Linq.Table<ChkTxtBox> table)
        {
            // Both queries use m_TemPlateID, but which column is matched depends on
            // ArchiveTemplate, so Load and Register must see the same setting.
            return ArchiveTemplate ? System.Linq.Queryable.Where(table, b => b.TemplateID == m_TemPlateID) : System.Linq.Queryable.Where(table, b => b.Template_ID == m_TemPlateID);
        }

        /// <summary>The archive template's picture on a surface of the values dialog's size, and the required box.</summary>
        private bool LoadArchive()
        {
            // A fresh typed dataset is filled with the template row; if there is no row, Load
            // stops before adding any box.
            dstAmin = new DstAmin();
            dstAmin.tblChkTemplateTableAdapter.SelectWhere_TemPlateID(dstAmin.tblChkTemplate, m_TemPlateID);
            if (dstAmin.tblChkTemplate.Rows.Count == 0)
                return false;
            DstAmin.tblChkTemplateRow template = dstAmin.tblChkTemplate[0];
            Text = "طراحی فرم بایگانی " + template["Title"];
            // The surface is fixed at 945 by 1485 pixels, and the picture is drawn at top left
            // without stretching.
            pnlSurface.Size = new Size(21 * 45, 33 * 45);
            pnlSurface.BackgroundImageLayout = ImageLayout.None;
            // The stored bytes are drawn at the template's own width and height.
            pnlSurface.BackgroundImage = Utilities.Amin8Files.LoadImageFromByteArray(template.Picture, template.Width, template.High, ImageAlign.TopLeft);
            // The required-field checkbox is shown only for archive templates.
            chbCheck.Visible = true;
            return true;
        }

        private string GetFieldName(int txtBoxType_ID)
        {
            // Items are txtBoxType objects because Load bound a list of them; an unknown id, or an
            // empty list, gives an empty string.
            foreach (txtBoxType type in lsttxtType.Items)
                if (type.txtBoxType_ID == txtBoxType_ID)
                    return type.txtBoxType_Name;
            return "";
        }

        private void DoExit()
        {
            Close();
        }

        private void DoSelectDown()
        {
            MoveBox(0, 1);
        }

        private void DoSelectUp()
        {
            MoveBox(0, -1);
        }

        private void DoSelectLeft()
        {
            MoveBox(-1, 0);
        }

        private void DoSelectRight()
        {
            MoveBox(1, 0);
        }

        private void MoveBox(int dx, int dy)
        {
            UCTextBox box = ActiveControl as UCTextBox;
            // Each call moves the focused surface box by one pixel, and LocationChanged then
            // updates the size label.
            if (box != null && box.Parent == pnlSurface)
                box.Location = new Point(box.Left + dx, box.Top + dy);
        }

        /// <summary>Takes the box in focus off the surface.</summary>
        private void DoDelete()
        {
            UCTextBox box = ActiveControl as UCTextBox;
            if (box == null || box.Parent != pnlSurface)
                return;
            // Once off the surface the box is no longer seen by Register, so the next save drops
            // that field.
            pnlSurface.Controls.Remove(box);
            box.Dispose();
            m_FormState = FormState.Edit;
        }

        private void DoEnter()
        {
        }

        /// <summary>A new box's size: the words of the amount and of the date take a long line, the others a short one.</summary>
        private Size GetFieldSize(int txtBoxType_ID)
        {
            // Width in pixels by field id, with every box 22 high: ids 2 and 4 get 360, ids 5 and
            // 6 get 240, any other 110.
            return new Size(txtBoxType_ID == 2 || txtBoxType_ID == 4 ? 360 : txtBoxType_ID == 5 || txtBoxType_ID == 6 ? 240 : 110, 22);
        }

        /// <summary>A new box's text: a sample of what the field prints.</summary>
        private string GetFieldStr(int txtBoxType_ID)
        {
            switch (txtBoxType_ID)
            {
                // Ids 1, 3 and 4 get fixed samples; any other id shows the field's name from the
                // list.
                case 1: return PersianDate.TodayString;
                case 3: return "1,000,000";
                case 4: return "یک میلیون ریال";
                default: return GetFieldName(txtBoxType_ID);
            }
        }

        private string GenerateRDL(bool CreateImage, bool CreateBorder)
        {
            return null;
        }

        private int FindMaxChktxtBox_ID()
        {
            return 0;
        }
        #endregion Methods

        #region Events

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form from any control.
            if (keyData == Keys.Escape)
            {
                DoExit();
                return true;
            }
            // These keys return true, so the focused box does not also act on them (for example by
            // moving its caret on Ctrl+Left); all other keys go to the base.
            switch (keyData)
            {
                case Keys.Control | Keys.Up: DoSelectUp(); return true;
                case Keys.Control | Keys.Down: DoSelectDown(); return true;
                case Keys.Control | Keys.Left: DoSelectLeft(); return true;
                case Keys.Control | Keys.Right: DoSelectRight(); return true;
                case Keys.Control | Keys.Delete: DoDelete(); return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>The template's cheque (dbo.TblTemplate): its picture on the surface, at its size in millimetres.</summary>
        private void FrmVosolTextBox_Load(object sender, System.EventArgs e)
        {
            TblTemplate template;
            List<ChkTxtBox> boxes;
            // Every query is materialised inside the using, because the context is disposed before
            // the rows are used.
            using (var db = new LinqDataBaseDataContext())
            {
                // The display and value members are set before the data source, so SelectedValue
                // is an int field id from the start.
                lsttxtType.DisplayMember = "txtBoxType_Name";
                lsttxtType.ValueMember = "txtBoxType_ID";
                lsttxtType.DataSource = System.Linq.Enumerable.ToList(System.Linq.Queryable.OrderBy(db.GetTable<txtBoxType>(), t => t.txtBoxType_ID));
                // The cheque template is read even for an archive template; only the branch below
                // decides which one is used.
                template = System.Linq.Queryable.FirstOrDefault(db.GetTable<TblTemplate>(), t => t.Template_ID == m_TemPlateID);
                boxes = System.Linq.Enumerable.ToList(Boxes(db.GetTable<ChkTxtBox>()));
            }
            // An archive template needs LoadArchive to find its row, and a cheque template needs a
            // TblTemplate row; if the needed row is missing, the surface stays empty.
            if (ArchiveTemplate ? !LoadArchive() : template == null)
                return;
            foreach (ChkTxtBox box in boxes)
                AddBox(box);
            // LoadArchive has already set the archive surface's size and picture.
            if (ArchiveTemplate)
                return;
            Text = "طراحی چاپ چک " + template.BankName;
            // Millimetres become pixels at 96 per inch with integer division, so a template 180 mm
            // wide gives 180*96*10/254 = 680 pixels.
            pnlSurface.Size = new Size(template.Width * 96 * 10 / 254, template.Height * 96 * 10 / 254);
            m_HasPicture = template.ImageFile != null && template.ImageFile.Length > 0;
            // The image is copied into a new Bitmap so it no longer depends on the memory stream,
            // which the using closes; an image made by Image.FromStream needs its stream kept
            // open.
            if (m_HasPicture)
                using (var ms = new System.IO.MemoryStream(template.ImageFile.ToArray()))
                    pnlSurface.BackgroundImage = new Bitmap(Image.FromStream(ms));
        }

        private void FrmVosolTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                DoExit();
        }

        /// <summary>Enter: the text typed goes into every box of the field chosen in the list.</summary>
        private void txtText_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter with no field chosen in the list does nothing.
            if (e.KeyCode == Keys.Enter && lsttxtType.SelectedValue != null)
                SetText((int)lsttxtType.SelectedValue, txtText.Text);
        }

        private void lsttxtType_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Double-click and Enter place the new box near the surface's top-left corner, 10
            // pixels in.
            AddComponent(new Point(10, 10));
        }

        private void lsttxtType_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A press outside every item clears the drag box, so MouseMove will not start a drag.
            indexOfItemUnderMouseToDrag = lsttxtType.IndexFromPoint(e.X, e.Y);
            if (indexOfItemUnderMouseToDrag == ListBox.NoMatches)
                dragBoxFromMouseDown = Rectangle.Empty;
            else
            {
                Size dragSize = SystemInformation.DragSize;
                // A drag starts only once the pointer leaves this system drag-size rectangle
                // centred on the press, so a plain click or double-click does not begin one.
                dragBoxFromMouseDown = new Rectangle(new Point(e.X - dragSize.Width / 2, e.Y - dragSize.Height / 2), dragSize);
            }
        }

        private void lsttxtType_QueryContinueDrag(object sender, System.Windows.Forms.QueryContinueDragEventArgs e)
        {
        }

        private void lsttxtType_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            dragBoxFromMouseDown = Rectangle.Empty;
        }

        /// <summary>Dragging a field out of the list places it where it is dropped on the cheque.</summary>
        private void lsttxtType_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A drag needs the left button, a press on an item, and movement past the drag box.
            if ((e.Button & MouseButtons.Left) != MouseButtons.Left || dragBoxFromMouseDown == Rectangle.Empty || dragBoxFromMouseDown.Contains(e.X, e.Y))
                return;
            // Selecting the pressed item first makes SelectedValue the dragged field, which the
            // drop handler reads again through AddComponent.
            lsttxtType.SelectedIndex = indexOfItemUnderMouseToDrag;
            // DoDragDrop blocks until the drop ends, and the drag box is cleared afterwards so the
            // same press cannot start a second drag.
            lsttxtType.DoDragDrop(lsttxtType.SelectedValue, DragDropEffects.Copy);
            dragBoxFromMouseDown = Rectangle.Empty;
        }

        private void lsttxtType_GiveFeedback(object sender, System.Windows.Forms.GiveFeedbackEventArgs e)
        {
        }

        private void lsttxtType_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                AddComponent(new Point(10, 10));
        }

        /// <summary>Keeps the boxes on the surface as the template's fields (dbo.tblChkTxtBox), in place of those it had.</summary>
        private void BtnRegister_Click(object sender, System.EventArgs e)
        {
            // With no template id, saving stops here and a message tells the user to pick a
            // template from the template list.
            if (m_TemPlateID == 0)
            {
                MessageBox.Show("ابتدا الگوی چک را از فهرست الگوهای چاپ چک برای طراحی انتخاب کنید.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            using (var db = new LinqDataBaseDataContext())
            {
                var table = db.GetTable<ChkTxtBox>();
                // Old rows are queued for deletion and new ones for insertion, and the single
                // SubmitChanges applies both, so the saved set matches what is on the surface.
                table.DeleteAllOnSubmit(Boxes(table));
                // New ChkTxtBox objects are built because the Tag rows came from a context that
                // Load has already disposed. Archive rows fill TemplateID and TxtBoxTypeID and
                // leave Template_ID at 0; cheque rows do the reverse.
                foreach (Control box in pnlSurface.Controls)
                    if (box.Tag is ChkTxtBox)
                        table.InsertOnSubmit(new ChkTxtBox { Template_ID = ArchiveTemplate ? 0 : m_TemPlateID, txtBoxType_ID = ((ChkTxtBox)box.Tag).txtBoxType_ID, X = box.Left, Y = box.Top, Width = box.Width, Height = box.Height, Text = box.Text,
                            TemplateID = ArchiveTemplate ? m_TemPlateID : 0, TxtBoxTypeID = ArchiveTemplate ? ((ChkTxtBox)box.Tag).txtBoxType_ID : 0, IDTextBox = ((ChkTxtBox)box.Tag).IDTextBox, isMustForSave = ((ChkTxtBox)box.Tag).isMustForSave });
                db.SubmitChanges();
            }
            // Back in List state, the _New button may save again.
            m_FormState = FormState.List;
        }

        private void btnSelectFont_Click(object sender, System.EventArgs e)
        {
        }

        private void btnSelectColor_Click(object sender, System.EventArgs e)
        {
        }

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            DoPrint(true);
        }

        private void btnPrintCheck_Click(object sender, System.EventArgs e)
        {
            DoPrint(false);
        }

        private void btnPrintPreview_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void btnSelectCheck_Click(object sender, System.EventArgs e)
        {
        }

        private void amin8Button1_Click(object sender, EventArgs e)
        {
            DoExit();
        }

        private void cmbTextAlign_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        private void surface1_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Only an int payload (the field id the list drags) may be dropped.
            e.Effect = e.Data.GetDataPresent(typeof(int)) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void surface1_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // The drop point arrives in screen coordinates and is turned into a position on the
            // surface. AddComponent reads the field from the list's selection, not from the
            // dragged data.
            AddComponent(pnlSurface.PointToClient(new Point(e.X, e.Y)));
        }

        private void chbCheck_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        /// <summary>The archive field last chosen on the surface must be filled (or need not) in the values dialog.</summary>
        private void chbCheck_CheckedChanged(object sender, EventArgs e)
        {
            // There is nothing to set before any surface box has been entered.
            if (m_Box != null)
                ((ChkTxtBox)m_Box.Tag).isMustForSave = chbCheck.Checked;
        }

        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            switch (e.Button.Name)
            {
                case "_New":
                    // In List state this runs the same save as the register button; in any other
                    // state it only shows a message.
                    if (m_FormState == FormState.List)
                        BtnRegister.PerformClick();
                    else
                        MessageBox.Show(" ابتدا ثبت فعلي  ویرایش را ثبت و یا با خروج از فرم از عملیات ویرایش منصرف شوید !", DataBaseControlers.ParamAccess.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case "_Exit":
                    DoExit();
                    break;
            }
        }

        private void _Leave(object sender, EventArgs e)
        {
            if (sender is UCTextBox)
            {
                UCTextBox txt = (UCTextBox)sender;
                if (amin8BubbleBar1.BarActions.Count > 0 && (m_FormState == FormState.Add || m_FormState == FormState.Edit))
                    amin8BubbleBar1.BarActions[0].Enabled = txt.Validated();
            }
        }
        #endregion Events
    }
}
