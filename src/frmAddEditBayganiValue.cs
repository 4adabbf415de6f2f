/*
 * Shows one record's field values over the template's background picture and lets the user view,
 * edit, save, delete and print them. The constructor stores the dataset, template ID and record
 * ID, lays out the panel and rulers, and then calls LoadData. LoadData builds Amin8Label overlays
 * for the template's labels (AddLabels), sizes and places them from tblChkTxtBox rows, and fills
 * them from bayganivalue rows. ProcessMode decides what Enter and the buttons do: Browse leads to
 * DoEdit, while Edit and New lead to SaveData, which rewrites the record's values and closes the
 * form. Ctrls holds the overlay names that the handle methods look up, and m_CurrentControl and
 * LastControl track the field that the mouse and keyboard act on. A template picture is added
 * through the bubble bar or F7 and removed through the bubble bar, and picCorsor previews it at
 * the focused field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DataBaseControlers;
using UserControls;
using Utilities;
using System.Linq;

namespace Elsanex
{
    public partial class frmAddEditBayganiValue : Amin8Form
    {
        List<TFTelResult> listTFphonebookSelected = new List<TFTelResult>();

        /// <summary>
        /// DoSave comes from the constructor and is set to true by DoDelete, DoPrint and SaveData
        /// just before DoExit. When it is true, DoExit only closes the form and leaves DialogResult
        /// as it is. CheckData also registers tel rows only while it is true.
        /// </summary>
        bool DoSave ;
        #region Private Member


        /// <summary>
        /// Holds the names (strings) of the overlays that AddLabels created. MoveHandles,
        /// ShowHandles and HideHandles look each name up again in pBackground, so every entry must
        /// still name an existing control.
        /// </summary>
        ArrayList Ctrls = new ArrayList();
        /// <summary>
        /// Starts as btnCancel in SetDefault, so la_Leave has a ForeColor to copy before any label
        /// has been entered. la_Enter then replaces it with the control being entered.
        /// </summary>
        Control LastControl = null;

        /// <summary>
        /// The field that keyboard navigation and mouse dragging act on. active_MouseDown and
        /// _Click set it, la_Enter and DoExit clear it, and DoDown and DoUp read its position in
        /// the sorted overlay list.
        /// </summary>
        Control m_CurrentControl = null;
        
        /// <summary>
        /// arrArrow is indexed with 0, 1 and 3 by the mouse handlers and la_Enter, so it needs at
        /// least four cursors when those run.
        /// </summary>
        UCLabel[] arrActiveLbl;
        bool LoadBayganiValue;
        bool ShowRulers;

        /// <summary>
        /// Filled by LoadData with the current user's concourse list; SaveData falls back to its
        /// first registration code.
        /// </summary>
        List<concourse> lstConcource;
        Control curCtrl;
        Control la;
        DstAmin.tblChkTemplateRow drTemplate;
        /// <summary>
        /// SetPicture sets curCursor and oldCursor, either to picCorsor's cursor or to the field's
        /// own cursor.
        /// </summary>
        Cursor curCursor;
        Cursor oldCursor;
        Cursor[] arrArrow;
        /// <summary>
        /// The size of the field at the moment of a corner mouse-down; active_MouseMove adds the
        /// drag distance to it when resizing.
        /// </summary>
        double WidthX;
        double HeightH;
        #region constructor
        #region Private Member
        /// <summary>
        /// Backs Template_ID, which selects the template row and that template's text-box rows
        /// throughout the form.
        /// </summary>
        private int m_TemPlateID;
        #endregion
        #region Public Propertys
        public int Template_ID
        {
            get { return m_TemPlateID; }
            set { m_TemPlateID = value; }
        }
        #endregion
        #endregion

        #region Private Member
        /// <summary>
        /// The same dataset is reached both through m_dstAmin and through the dsAmin property.
        /// </summary>
        private DstAmin m_dstAmin;
        #endregion
        #region Public Propertys
        public DstAmin dsAmin
        {
            get { return m_dstAmin; }
            set { m_dstAmin = value; }
        }
        #endregion
        #region Private Member
		/// <summary>
		/// Backs Baygani_ID. SaveData replaces it with the database-generated ID when the record is
		/// new.
		/// </summary>
		private int m_Baygani_ID;
	    #endregion
        #region Public Propertys
        public int Baygani_ID
        {
            get { return m_Baygani_ID; }
            set { m_Baygani_ID = value; }
        }
        #endregion
        #region constructor
        /// <summary>
        /// The fields are stored before InitializeComponent, because the code after it reads
        /// ShowRulers and LoadBayganiValue. Setting pDoSave to true means that CheckData also adds
        /// numbers to tel.
        /// </summary>
        public frmAddEditBayganiValue(user pCurrentUsers, string pTitle, DstAmin pdst,int pTemplate_ID,int pBaygani_ID,bool pLoadBayganiValue=true,bool pShowRulers=false,bool pDoSave=false)
            : base(pCurrentUsers,pTitle)
        {
            DoSave = pDoSave;
            m_dstAmin = pdst;
            Template_ID = pTemplate_ID;
            Baygani_ID = pBaygani_ID;
            LoadBayganiValue = pLoadBayganiValue;
            ShowRulers = pShowRulers;

            InitializeComponent();
            // The rulers are shown only when pShowRulers is true; SetControlLocation later checks
            // their Visible flags to choose offsets.
            rHorizontal.Visible = ShowRulers;
            rVertical.Visible = ShowRulers;
            // Gives the OK button the same hover and non-hover colour arrays as the Close button.
            btnOk.HoverBackColors = btnCancel.HoverBackColors;
            btnOk.NonHoverBackColors = btnCancel.NonHoverBackColors;

            pBackground.BackColor = Color.FromArgb(255, 255, 200);

            m_dstAmin = pdst;
            SetDefault();
            // Ctrls is still empty at this point, because only AddLabels, which is reached from
            // LoadData below, fills it.
            MoveHandles();
            SetFocusOnIndex(0);
            EvaluateForm();


            // Moves the panel to make room for the 30-pixel rulers: to (30,30) left-to-right, or
            // to (10,30) right-to-left. Right-to-left without rulers puts it at (0,0), and
            // left-to-right without rulers keeps the designer location.
            if (pBackground.RightToLeft == RightToLeft.No)
            {
                if (ShowRulers)
                {
                    rHorizontal.Size = new Size(pBackground.Size.Width + 16, 30);
                    pBackground.Location = new Point(30, 30);

                }


            }
            else if (pBackground.RightToLeft == RightToLeft.Yes)
            {
                if (ShowRulers)
                {
                    rHorizontal.Size = new Size(pBackground.Size.Width + 16, 30);
                    pBackground.Location = new Point(10, 30);
                }
                else
                {
                    pBackground.Location = new Point(0, 0);

                }
            }
            // Fits the form to the panel. A panel taller than the screen's working area caps the
            // form height at that area; otherwise the form matches the panel, plus 16 pixels each
            // way when the rulers are shown. LoadData resizes again later.
            if (pBackground.Size.Height > Screen.GetWorkingArea(this).Size.Height)
            {
                this.Height = Screen.GetWorkingArea(this).Size.Height;
                this.Width = pBackground.Width + 16;
            }
            else
            {
                if (ShowRulers)
                {
                    this.Height = pBackground.Size.Height + 16;
                    this.Width = pBackground.Width + 16;
                }
                else
                {
                    this.Height = pBackground.Size.Height;
                    this.Width = pBackground.Width;
                }
            }


            // The horizontal ruler draws a major tick every 20 pixel units.
            rHorizontal.StepSize = 20;
            rHorizontal.UnitsPerMajorTick = 20;

            // On a 1920x1080 primary screen, an empty title puts the form's top-left corner at
            // (960,540); any other title puts it at ((1920-20)/2, (1080-80)/2) = (950,500).
            Rectangle r = Screen.PrimaryScreen.Bounds;
            if (pTitle.Length == 0)
            {
                this.Location = new Point(r.Width / 2, r.Height / 2);
            }
            else
            {
                this.Location = new Point((r.Width - 20) / 2, (r.Height - 80) / 2);

            }


            // Runs last, after the layout above, because it sets the panel to its final size and
            // builds, sizes and fills the overlays.
            LoadData();
            
            
        }
        #endregion
        #endregion

        #region Private
        #region SetDefault
        /// <summary>
        /// Registers the five buttons and the check box with an active.FormManager, and the two
        /// bubble buttons with an active.ToolBarManager that is given the current form width.
        /// </summary>
        private void SetDefault()
        {
            active.FormManager frmMAn = new active.FormManager(ref chbpicture, ref btnPreview, ref btnDelete,
                                 ref btnEslah, ref btnOk, btnCancel);

            frmMAn.Controls.Add(new active.Button(ref btnCancel, frmMAn));
            frmMAn.Controls.Add(new active.Button(ref btnEslah, frmMAn));
            frmMAn.Controls.Add(new active.Button(ref btnOk, frmMAn));
            frmMAn.Controls.Add(new active.Button(ref btnPreview, frmMAn));
            frmMAn.Controls.Add(new active.Button(ref btnDelete, frmMAn));


            // The picture check box starts with CheckValue 0, although the designer marks it as
            // checked.
            chbpicture.CheckValue = 0;
            SetFocusOnIndex(-1);
            frmMAn.AddControl(ref chbpicture);

            active.ToolBarManager ToolMan = new active.ToolBarManager(ref amin8BubbleBar1, this.Width); 
            ToolMan.Buttons.Add(new active.BubbleButton(ref MBTNADDPICTURE, ToolMan));
            ToolMan.Buttons.Add(new active.BubbleButton(ref MBTNDELPICTURE, ToolMan));
            
            Cursor = Cursors.Arrow;
            
            // Gives la_Leave a control to take its ForeColor from before any field has been
            // entered.
            LastControl = btnCancel;


        }
        #endregion
        #region SetPicture
        /// <summary>
        /// Places and shows the template picture over the field CurrControl. The field's
        /// tblChkTxtBox row, matched by Name, gives the area, and picCorsor is fitted inside it.
        /// When sabt is false, when no row matches, or when the template has no picture bytes,
        /// picCorsor is hidden and both cursors take the field's own cursor.
        /// </summary>
        private void SetPicture(Control CurrControl, bool sabt)
        {

            var drT = m_dstAmin.tblChkTemplate.SingleOrDefault(p => p.TemplateID == Template_ID);

            // When the template row isn't in memory yet, the template table is reloaded from the
            // database for Template_ID and the lookup is tried once more.
            if (drT == null)
            {
                drT = m_dstAmin.tblChkTemplate.SingleOrDefault(p => p.TemplateID == Template_ID);
                m_dstAmin.tblChkTemplateTableAdapter.SelectWhere_TemPlateID(m_dstAmin.tblChkTemplate,Template_ID);
                drT = m_dstAmin.tblChkTemplate.SingleOrDefault(p => p.TemplateID == Template_ID);
            }
            
            if (drT != null)
            {
                // SingleOrDefault throws when two tblChkTxtBox rows share the field's name, since
                // the lookup doesn't filter by template.
                var drC = m_dstAmin.tblChkTxtBox.SingleOrDefault(p => p.IDTextBox == CurrControl.Name);

                if (sabt && drC != null)
                {

                    var pnlcoordinates = new MyCoordinates(1, 1, drC.Width, drC.Height);
                    var pnlnewsize = new MyCoordinates(0, 0, picCorsor.Width, picCorsor.Height);



                    // MyCoordinates.WorkOutNewCoods maps the field's position from a space of the
                    // field size minus 3 to one of picCorsor's size minus 3, with
                    // MoveDirection.Decrease.
                    var cNewLocation = new MyCoordinates(drC.X, drC.Y, drC.Width, drC.Height)
                                           .WorkOutNewCoods(new MyCoordinates(pnlcoordinates.Width - 3,
                                                                              pnlcoordinates.Height - 3),
                                                            new MyCoordinates(pnlnewsize.Width - 3, pnlnewsize.Height - 3),
                                                            MoveDirection.Decrease);
                    // Keeps the picture inside the field's width. For a field 200 wide and a
                    // picture 50 wide, a computed X of 180 gives 180 + 50 > 200, so X becomes 150;
                    // a negative X becomes 0.
                    if (cNewLocation.X + pnlnewsize.Width > pnlcoordinates.Width)
                    {
                        cNewLocation.X = ((pnlcoordinates.Width) - (pnlnewsize.Width));

                    }
                    else if (cNewLocation.X < 0)
                    {
                        cNewLocation.X = 0;

                    }

                    // The same clamp is applied vertically against the field's height.
                    if (cNewLocation.Y + pnlnewsize.Height > pnlcoordinates.Height)
                    {
                        cNewLocation.Y = ((pnlcoordinates.Height) - (pnlnewsize.Height));

                    }
                    else if (cNewLocation.Y < 0)
                    {
                        cNewLocation.Y = 0;

                    }
                    picCorsor.Location = new Point(cNewLocation.X, cNewLocation.Y);

                    // An empty Picture array means the template has no picture, so nothing is
                    // drawn.
                    if (drT.Picture.Length > 0)
                    {

                        oldCursor = curCursor;
                        picCorsor.Size = new Size(cNewLocation.Width, cNewLocation.Height);
                        // The bytes are decoded with Image.FromStream and stretched over
                        // picCorsor, which was just resized to the computed width and height.
                        Image img = Image.FromStream(new MemoryStream(drT.Picture));
                        picCorsor.BackgroundImage = img;
                        picCorsor.BackgroundImageLayout = ImageLayout.Stretch;
                        curCursor = picCorsor.Cursor;
                        picCorsor.Visible = true;
                    }
                    else
                    {
                        picCorsor.Visible = false;
                        curCursor = CurrControl.Cursor;
                        oldCursor = curCursor;
                    }


                }
                else
                {
                    picCorsor.Visible = false;
                    curCursor = CurrControl.Cursor;
                    oldCursor = curCursor;
                }
            }
        }
        #endregion
        #region DefineKey
        private void DefineKey()
        {

        }
        #endregion
        #region DoSetPicture
        /// <summary>
        /// Lets the user pick a jpg, png or gif file, with jpg as the default filter, and stores
        /// its bytes in the template row's Picture. It then reloads the template table from the
        /// database and refreshes the preview and the panel background. Nothing happens when the
        /// template row isn't loaded or the dialog is cancelled.
        /// </summary>
        private void DoSetPicture()
        {
            var drT = m_dstAmin.tblChkTemplate.SingleOrDefault(p => p.TemplateID == Template_ID);
            if (drT != null)
            {
                openFileDialog1.Filter = "jpeg|*.jpg|png|*.png|gif|*.gif";
                openFileDialog1.FileName = "";
                openFileDialog1.FilterIndex = 1;
                openFileDialog1.RestoreDirectory = true;

                if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
                {

                    drT.BeginEdit();
                    drT.Picture =
                        Utilities.Amin8Files.LoadDataFromFile(openFileDialog1.FileName);
                    
                    drT.EndEdit();

                   // Refills tblChkTemplate for this template from the database, and then looks
                   // the row up again because the refill can replace the row object.
                   m_dstAmin.tblChkTemplateTableAdapter.SelectWhere_TemPlateID(m_dstAmin.tblChkTemplate,
                                                                              Template_ID);
                    drT = m_dstAmin.tblChkTemplate.SingleOrDefault(p => p.TemplateID == Template_ID);
                    if (drT != null)
                    {
                        // Looks up the text-box row for the name at currentIndex in Ctrls; the
                        // preview is redrawn on the active control only when such a row exists.
                        var drC = m_dstAmin.tblChkTxtBox.SingleOrDefault(p => p.IDTextBox == Ctrls[currentIndex].ToString());

                        if (drC != null)
                        {
                            SetPicture(this.ActiveControl, true);

                        }
                        // When the form was opened with ShowDialog, setting DialogResult ends the
                        // dialog after this handler returns.
                        DialogResult = DialogResult.OK;
                        // Redraws the background from the first template row in the table, at that
                        // row's Width and High, anchored top-left.
                        pBackground.BackgroundImage = global::Utilities.Amin8Files.LoadImageFromByteArray(m_dstAmin.tblChkTemplate[0].Picture, m_dstAmin.tblChkTemplate[0].Width, m_dstAmin.tblChkTemplate[0].High, ImageAlign.TopLeft);
                    }

                }
            }
        }
        #endregion
        #region DoRemovePicture
        /// <summary>
        /// Clears PrintPictureTemplateID (sets it to DBNull) on the tblChkTxtBox rows that match
        /// this template and DialogQuestion.MyCurrCntrlName. It then reloads the template table,
        /// hides the preview and redraws the background from the template row.
        /// </summary>
        private void DoRemovePicture()
        {
            var drT = m_dstAmin.tblChkTemplate.SingleOrDefault(p => p.TemplateID == Template_ID);
            if (drT != null)
            {
                picCorsor.Visible = false;
                drT.BeginEdit();
                DataSetHelper.SetWhereColumnValue(m_dstAmin.tblChkTxtBox,
                                                  new List<clsWhereFields>()
                                                      {
                                                          new clsWhereFields("TemplateID = ?", Template_ID),
                                    new clsWhereFields("IDTextBox = ?", DialogQuestion.MyCurrCntrlName)
                                                      }, "PrintPictureTemplateID", DBNull.Value);
                drT.EndEdit();

                m_dstAmin.tblChkTemplateTableAdapter.SelectWhere_TemPlateID(m_dstAmin.tblChkTemplate,
                                                                                           Template_ID);

                DialogResult = DialogResult.OK;

                SetPicture(this.ActiveControl, true);
                // Uses drT, the row object that was fetched before the reload, for the picture
                // bytes and size.
                pBackground.BackgroundImage = global::Utilities.Amin8Files.LoadImageFromByteArray(drT.Picture, drT.Width, drT.High, ImageAlign.TopLeft);

            }


        }
        #endregion
        #region DoPrintPreviesF2
        /// <summary>
        /// Opens the print path in preview mode; DoPrintF2 opens the same path for direct printing.
        /// </summary>
        private void DoPrintPreviesF2()
        {
            DoPrint(true);
        }
        #endregion
        #region DoPrintF2
        private void DoPrintF2()
        {
            DoPrint(false);
        }
        #endregion
        #region DoEnter
        /// <summary>
        /// In Browse mode Enter starts editing; in Edit and New mode it saves. In any other mode it
        /// does nothing.
        /// </summary>
        private void DoEnter()
        {
            if (ProcessMode == processMode.Browse)
                DoEdit();
            else if (ProcessMode == processMode.Edit)
                SaveData();
            else if (ProcessMode == processMode.New)
                SaveData();
            
        }
        #endregion
        #region AddLabels
        /// <summary>
        /// Replaces each control whose type is exactly Label in pBackground with an Amin8Label
        /// overlay, and registers the overlay's name in Ctrls with its mouse, focus and key
        /// handlers. The original label is then hidden. With LoadBayganiValue set, the overlay's
        /// settings come from this template's tblChkTxtBox row that matches the label's Name,
        /// joined to its tblChkTxtBoxType row. Otherwise fixed defaults are used.
        /// </summary>
        private void AddLabels()
        {
            AddTemplateLabels();

            foreach (Control l in pBackground.Controls)
            {

                // Compares the exact type, so subclasses of Label, such as the overlays
                // themselves, are skipped.
                if (l.GetType() == typeof(Label))
                {
                    Amin8NamspaceHelper.Amin8Label tmpLbl = new Amin8NamspaceHelper.Amin8Label();

                    if (LoadBayganiValue)
                    {
                        
                        // Matches rows of this template whose IDTextBox equals the label's Name
                        // and joins them to the text-box type; a label without a matching row gets
                        // no overlay.
                        var ddll = from item in dsAmin.tblChkTemplate
                                   join item1 in dsAmin.tblChkTxtBox on item.TemplateID equals item1.TemplateID
                                   join item2 in dsAmin.tblChkTxtBoxType on item1.TxtBoxTypeID equals item2.TxtBoxTypeID
                                   where item1.TemplateID == Template_ID && item1.IDTextBox == l.Name && (l is UCLabel == false)
                                   select new
                                   {
                                       Text = item2.TxtBoxTypeValue,
                                       ID = item1.IDTextBox,
                                       
                                       EditebleBayganiValue = (item1.EditebleBayganiValue ? true : false),
                                       PrintValue = (item1.PrintValue ? true : false),
                                       AutoValueFromprofile = (item1.AutoValueFromprofile ? true : false),
                                       NumberColumns = item2.NumberColumns

                                   };
                        foreach (var drkj in ddll)
                        {
                            if (pBackground.RightToLeft == RightToLeft.No)
                            {
                                if (ShowRulers)
                                {
                                    tmpLbl.ToolTipRightLeft = false;

                                    // Overlays sit 5 pixels right of and below the label. For
                                    // example, a label at (100,40) with the panel at (30,30) and
                                    // rulers shown ends up at (135,75); without rulers it ends up
                                    // at (105,45).
                                    tmpLbl.Location = new Point(l.Location.X + 5 + pBackground.Location.X, l.Location.Y + 5 + pBackground.Location.Y);
                                }
                                else
                                {
                                    tmpLbl.ToolTipRightLeft = false;
                                    tmpLbl.Location = new Point(l.Location.X + 5, l.Location.Y + 5);

                                }
                            }
                            else if (pBackground.RightToLeft == RightToLeft.Yes)
                            {
                                if (ShowRulers)
                                {
                                    // Right-to-left with rulers shifts the overlay a further 10
                                    // pixels left, matching the panel's move to X = 10 in the
                                    // constructor.
                                    tmpLbl.Location = new Point(l.Location.X + 5 + pBackground.Location.X - 10, l.Location.Y + 5 + pBackground.Location.Y);

                                }
                                else
                                {
                                    tmpLbl.Location = new Point(l.Location.X + 5, l.Location.Y + 5);

                                }
                            }

                            tmpLbl.Size = l.Size;
                            tmpLbl.Anchor = l.Anchor;
                            tmpLbl.BackColor = Color.Transparent;
                            tmpLbl.EditebleBayganiValue = Convert.ToBoolean(drkj.EditebleBayganiValue);

                            tmpLbl.PrintValue = drkj.PrintValue;
                            tmpLbl.AutoValueFromprofile = drkj.AutoValueFromprofile;

                            tmpLbl.BorderStyle = ((Label)l).BorderStyle;
                            // The overlay takes the text-box ID from the row as its name, while
                            // IdTXTBOX keeps the hidden label's text.
                            tmpLbl.Name = drkj.ID;
                            tmpLbl.TabStop = true;
                            tmpLbl.TextAlign = ContentAlignment.TopRight;
                            tmpLbl.DescriptionBayganiValue = drkj.Text;
                            tmpLbl.IdTXTBOX = l.Text;
                            tmpLbl.RightToLeft = RightToLeft.Yes;
                            tmpLbl.NumberColumns = drkj.NumberColumns;
                            tmpLbl.Cursor = Cursors.Hand;

                            Ctrls.Add(drkj.ID);
                            tmpLbl.MouseDown += new MouseEventHandler(active_MouseDown);
                            tmpLbl.Leave += new EventHandler(la_Leave);
                            tmpLbl.KeyDown += new KeyEventHandler(la_KeyDown);
                            tmpLbl.Enter += new EventHandler(la_Enter);

                            pBackground.Controls.Add(tmpLbl);

                        }
                    }
                    else
                    {

                        // Without stored values the same placement is used, except that
                        // right-to-left always adds the panel offset minus 10, with or without
                        // rulers.
                        if (pBackground.RightToLeft == RightToLeft.No)
                        {
                            if (ShowRulers)
                            {
                                tmpLbl.ToolTipRightLeft = false;

                                tmpLbl.Location = new Point(l.Location.X + 5 + pBackground.Location.X, l.Location.Y + 5 + pBackground.Location.Y);
                            }
                            else
                            {
                                tmpLbl.ToolTipRightLeft = false;
                                tmpLbl.Location = new Point(l.Location.X + 5, l.Location.Y + 5);

                            }
                        }
                        else if (pBackground.RightToLeft == RightToLeft.Yes)
                        {
                            if (ShowRulers)
                            {
                                tmpLbl.Location = new Point(l.Location.X + 5 + pBackground.Location.X - 10, l.Location.Y + 5 + pBackground.Location.Y);

                            }
                            else
                            {
                                tmpLbl.Location = new Point(l.Location.X + 5 + pBackground.Location.X - 10, l.Location.Y + 5 + pBackground.Location.Y);

                            }
                        }

                        tmpLbl.Size = l.Size;
                        tmpLbl.Anchor = l.Anchor;
                        tmpLbl.BackColor = Color.Transparent;
                        // Defaults for a label without template settings: editable, printable, not
                        // filled from the profile, no description, and NumberColumns 100.
                        tmpLbl.EditebleBayganiValue =true;
                        tmpLbl.PrintValue = true;
                        tmpLbl.AutoValueFromprofile =(false);
                        tmpLbl.BorderStyle = ((Label)l).BorderStyle;
                        tmpLbl.Name = l.Name;
                        tmpLbl.TabStop = true;
                        tmpLbl.TextAlign = ContentAlignment.TopRight;
                        tmpLbl.DescriptionBayganiValue = "";
                        tmpLbl.IdTXTBOX = l.Text;
                        tmpLbl.RightToLeft = RightToLeft.Yes;
                        tmpLbl.NumberColumns = 100;
                        tmpLbl.Cursor = Cursors.Hand;

                        Ctrls.Add(l.Name);
                        tmpLbl.MouseDown += new MouseEventHandler(active_MouseDown);
                        tmpLbl.Leave += new EventHandler(la_Leave);
                        tmpLbl.KeyDown += new KeyEventHandler(la_KeyDown);
                        tmpLbl.Enter += new EventHandler(la_Enter);

                        pBackground.Controls.Add(tmpLbl);

                    }
                    // Hides the source label so that only the overlay shows at that spot.
                    l.Visible = false;
                }
            }
            DropTemplateLabels();
        }
        #endregion
        #region MoveHandles
        /// <summary>
        /// For each overlay named in Ctrls, puts its first PictureBox child 10 pixels in from the
        /// overlay's bottom-right corner. For example, an overlay at (100,40) sized 80x20 without
        /// rulers gives (170,50). The panel's position is added when the rulers are shown, and
        /// right-to-left takes off another 10.
        /// </summary>
        private void MoveHandles()
        {
            foreach (object ctrl in Ctrls)
            {

                // Searches child controls as well; a name that is no longer present gives null,
                // and reading c.Controls then throws.
                Control c = pBackground.Controls.Find(ctrl.ToString(),true).FirstOrDefault();
                foreach (Control pictureBox in c.Controls)
                {
                    // The type must be exactly PictureBox, and only the first match is handled
                    // because of the break.
                    if (ReferenceEquals(pictureBox.GetType(), typeof(PictureBox)))
                    {
                        if (pBackground.RightToLeft == RightToLeft.No)
                        {
                            if (ShowRulers)
                            {

                                pictureBox.Location = new Point(c.Location.X + c.Width - 10 + pBackground.Location.X, c.Location.Y + c.Height - 10 + pBackground.Location.Y);
                            }
                            else
                            {
                                pictureBox.Location = new Point(c.Location.X + c.Width - 10, c.Location.Y + c.Height - 10);

                            }
                        }
                        else if (pBackground.RightToLeft == RightToLeft.Yes)
                        {
                            if (ShowRulers)
                            {
                                pictureBox.Location = new Point(c.Location.X + c.Width - 10 + pBackground.Location.X - 10, c.Location.Y + c.Height - 10 + pBackground.Location.Y);

                            }
                            else
                            {
                                pictureBox.Location = new Point(c.Location.X + c.Width - 10, c.Location.Y + c.Height - 10);

                            }
                        }

                        break;
                    }
                }
            }
        }
        #endregion
        #region ShowHandles
        /// <summary>
        /// Makes each overlay's first PictureBox child a visible 10x10 square in front of its other
        /// children.
        /// </summary>
        private void ShowHandles()
        {

            foreach (object ctrl in Ctrls)
            {
                Control c = pBackground.Controls.Find(ctrl.ToString(), true).FirstOrDefault();

                foreach (Control picture in c.Controls)
                {
                    if (ReferenceEquals(picture.GetType(), typeof(PictureBox)))
                    {
                        picture.Visible = true;
                        picture.BringToFront();
                        picture.Width = 10;
                        picture.Height = 10;

                        break;
                    }
                }
            }
        }
        #endregion
        #region HideHandles
        /// <summary>
        /// Shrinks each overlay's first PictureBox child to 1x1, hides it and sends it to the back.
        /// </summary>
        private void HideHandles()
        {

            foreach (object ctrl in Ctrls)
            {
                Control c = pBackground.Controls.Find(ctrl.ToString(), true).FirstOrDefault();

                foreach (Control picture in c.Controls)
                {
                    if (ReferenceEquals(picture.GetType(), typeof(PictureBox)))
                    {
                        picture.Visible = false;
                        picture.SendToBack();
                        picture.Width = 1;
                        picture.Height = 1;
                        break;
                    }
                }
            }
        }
        #endregion
        #region EvaluateForm
        private void EvaluateForm()
        {
            // Print preview is offered only outside New mode.
            btnPreview.Enabled = (ProcessMode != processMode.New);
        }
        #endregion
        #region SetControlSize
        /// <summary>
        /// Resizes every pBackground child whose type isn't exactly UCLabel to its tblChkTxtBox
        /// row, and sets the font from the row for UCTextBox, UCUCLabel and UCComboBox. Children
        /// without a row keep their size. The lookup takes the first row with a matching name, from
        /// any template.
        /// </summary>
        private void SetControlSize()
        {
            if (m_dstAmin.tblChkTxtBox.Rows.Count > 0)
            {

                foreach (Control c in pBackground.Controls)
                {
                    if (!ReferenceEquals(c.GetType(), typeof(UserControls.UCLabel)))
                    {

                        var drw = m_dstAmin.tblChkTxtBox.FirstOrDefault(row => row.IDTextBox.Equals(c.Name));



                        if (drw != null )
                        {
                            c.Size = new Size(drw.Width, drw.Height);
                            if(ReferenceEquals(c.GetType(),typeof(UCTextBox)))
                                ((UCTextBox)c).Font = DataSetHelper.GetFontValue(drw.Font);
                            else if (ReferenceEquals(c.GetType(), typeof(UCUCLabel)))
                                ((UCUCLabel)c).Font = DataSetHelper.GetFontValue(drw.Font);
                            else if (ReferenceEquals(c.GetType(), typeof(UCComboBox)))
                                ((UCComboBox)c).Font = DataSetHelper.GetFontValue(drw.Font);

                        }

                    }
                }
            }
        }
        #endregion
        #region SetControlLocation
        /// <summary>
        /// Puts each pBackground child whose type isn't exactly UCLabel at its tblChkTxtBox X and
        /// Y, and refits the form on each pass. Every such child needs exactly one row with its
        /// name, because a missing row makes drw null and reading its X throws.
        /// </summary>
        private void SetControlLocation()
        {
            bool isRTL = true;
            int rhWidth = 0, rvWidth = 0;
            if (pBackground.RightToLeft == RightToLeft.Yes)
                isRTL = true;
            else isRTL = false;

            if (m_dstAmin.tblChkTxtBox.Rows.Count > 0)
            {

                foreach (Control c in pBackground.Controls)
                {
                    if (!ReferenceEquals(c.GetType(), typeof(UserControls.UCLabel)))
                    {

                        var drw = m_dstAmin.tblChkTxtBox.Where(row => row.IDTextBox == c.Name).SingleOrDefault();
                        // With the horizontal ruler shown, a row at (100,50) goes to (131,81)
                        // left-to-right or to (99,81) right-to-left, which clears the 30-pixel
                        // rulers.
                        if (rHorizontal.Visible)
                        {
                            rhWidth = 32;
                            c.Location =
                                new Point(drw.X + (isRTL ? -1 : 31),
                                          drw.Y + 31);
                        }
                        else
                        {
                            rhWidth = 0;
                            c.Location =
                                new Point(drw.X, drw.Y);
                        }


                        if (rVertical.Visible) rvWidth = 32; else rvWidth = 0;
                        // The panel from LoadData is 945x1485. With the vertical ruler shown and a
                        // 1040-pixel working area, 1485 + 32 exceeds 1040, so the form becomes
                        // 1040 high and 945 + 32 + 8 = 985 wide. Otherwise the height is the panel
                        // height plus the ruler allowance plus 10.
                        if (pBackground.Size.Height + ((rVertical.Visible) ? 32 : 0) > Screen.GetWorkingArea(this).Size.Height)
                        {
                            this.Height = Screen.GetWorkingArea(this).Size.Height;
                            this.Width = pBackground.Width + rvWidth +8;
                        }
                        else
                        {
                            this.Height = pBackground.Size.Height + rhWidth+ 10;
                            this.Width = pBackground.Width + rvWidth+ 8;
                        }
                    }
                }
            }
        }
        #endregion
        #region SelectNext
        private void SelectNext()
        {

         }
        #endregion
        #region LoadData

        /// <summary>
        /// Loads the user's concourses, builds and fills the field overlays for each concourse
        /// found in the concourse table, and then decides whether the panel is visible. Because
        /// QueryData is static state, the last concourse processed leaves its codes there for
        /// DoEdit, DoPrint and SaveData. The form's layout, overlays and buttons are set again for
        /// every concourse in the list.
        /// </summary>
        private void LoadData()
        {
            #region پاساژ
            lstConcource = new Concources().GetConcource(CurrUser.UserID, true);
            QueryData._countr = lstConcource.Count;

            // User ID 1 passes even with no concourses; for other users an empty list skips the
            // whole loop.
            if ((QueryData._countr > 0) || (CurrUser.UserID == 1))
            {
                foreach (var item in lstConcource)
                {
                    // Reads the registration code, owner name and share code of the concourse with
                    // this item's share code, and copies them into the item and into QueryData.
                    var dt = AminDatabase.GetSelect(string.Format("select concourseregcode,concourseownername,concoursetoosharecode from concourse where concoursetoosharecode={0}", item.ConcourseToOshareCode));
                    if (dt.Rows.Count > 0)
                    {
                        item.ConcourseRegCode = dt.Rows[0][0].ToString();
                        item.ConcourseOwnerName = dt.Rows[0][1].ToString();
                        item.ConcourseToOshareCode = Convert.ToInt32(dt.Rows[0][2]);
                        QueryData.ConcourseRegCode = item.ConcourseRegCode;
                        QueryData.ConcourseToOshareCode = item.ConcourseToOshareCode;
                        // Without stored values this one share code is skipped, so no fields are
                        // built for it.
                        if (!LoadBayganiValue && item.ConcourseToOshareCode == 17388519)
                        {
                            dt.Dispose();
                            continue;
                        }

                        if (LoadBayganiValue)
                        {

                            // A stored value for this record and concourse already exists, so OK
                            // is disabled, and Edit and Delete are enabled outside New mode.
                            var ccc = dsAmin.bayganivalue.FirstOrDefault(p => p.bayganiid == m_Baygani_ID && p.fk_concourseregcode == item.ConcourseRegCode);
                            if (ccc != null)
                            {
                                btnOk.Enabled = false;
                                btnEslah.Enabled = (ProcessMode != processMode.New);
                                btnDelete.Enabled = (ProcessMode != processMode.New);

                            }


                            var drT = dsAmin.tblChkTemplate.FirstOrDefault(p => p.TemplateID == Template_ID);
                            if (drT != null)
                            {

                                // The panel is fixed at 945x1485 (21*45 by 33*45), and the form at
                                // 16 pixels more each way; the template's picture is drawn at its
                                // stored Width and High.
                                pBackground.Size = new Size(21 * 45, 33 * 45);

                                this.Size = new Size(pBackground.Size.Width + 16, pBackground.Size.Height + 16);

                                pBackground.BackgroundImage = Utilities.Amin8Files.LoadImageFromByteArray(drT.Picture, drT.Width, drT.High, ImageAlign.TopLeft);
                            }
                            AddLabels();
                            SetControlSize();
                            SetControlLocation();

                            ShowHandles();

                            // Refills bayganivalue from the database first, so the values shown
                            // are the ones currently stored.
                            dsAmin.bayganivalueTableAdapter.Fill(dsAmin.bayganivalue);
                            var rws = dsAmin.bayganivalue.Where(p => p.bayganiid == Baygani_ID);
                            foreach (DstAmin.bayganivalueRow drp in rws.Where(p => p.fk_concourseregcode == item.ConcourseRegCode))
                            {

                                // Find searches nested controls, but the indexer below reads only
                                // pBackground's direct children by name, so a value row is applied
                                // only when its control is a direct child.
                                if (pBackground.Controls.Find(drp.fk_TxtBoxTypeValue, true).FirstOrDefault() != null)
                                {
                                    // Prefix rules: "txt" fields other than "txtPho" fields take
                                    // the value and are editable only when the concourse's share
                                    // code is 1. "txtMob" fields also start with "txt", so they
                                    // are first filled here and then disabled by their own rule
                                    // below.
                                    if (drp.fk_TxtBoxTypeValue.StartsWith("txt") & (!drp.fk_TxtBoxTypeValue.StartsWith("txtPho")))
                                    {
                                        Control ctr = pBackground.Controls[drp.fk_TxtBoxTypeValue];
                                        ctr.Text = String.IsNullOrEmpty(drp.tblval) ? "" : drp.tblval;
                                        ctr.Enabled = (item.ConcourseToOshareCode == 1);
                                    }


                                    if (drp.fk_TxtBoxTypeValue.StartsWith("txtPho"))
                                    {
                                        Control ctr = pBackground.Controls[drp.fk_TxtBoxTypeValue];

                                        ctr.Text = String.IsNullOrEmpty(drp.tblval) ? "" : drp.tblval;
                                        ctr.Enabled = false;

                                    }

                                    if (drp.fk_TxtBoxTypeValue.StartsWith("txtMob"))
                                    {
                                        Control ctr = pBackground.Controls[drp.fk_TxtBoxTypeValue];
                                        ctr.Text = String.IsNullOrEmpty(drp.tblval) ? "" : drp.tblval;
                                        ctr.Enabled = false;
                                    }

                                    if (drp.fk_TxtBoxTypeValue.StartsWith("telephone"))
                                    {
                                        Control ctr = pBackground.Controls[drp.fk_TxtBoxTypeValue];
                                        ctr.Text = String.IsNullOrEmpty(drp.tblval) ? "" : drp.tblval;
                                        ctr.Enabled = false;
                                    }
                                    // Check-box fields show the text that
                                    // ForoshDataBases.GetSLValue gives for the stored value, and
                                    // are read-only.
                                    if (drp.fk_TxtBoxTypeValue.StartsWith("chk"))
                                    {
                                        Control ctr = pBackground.Controls[drp.fk_TxtBoxTypeValue];

                                        ctr.Text = ForoshDataBases.GetSLValue(drp.tblval);
                                        ctr.Enabled = false;
                                    }

                                }
                            }


                            // OK stays disabled while viewing stored values; DoEdit enables it
                            // again.
                            btnOk.Enabled = false;
                        }
                        else
                        {


                            var drT = dsAmin.tblChkTemplate.FirstOrDefault(p => p.TemplateID == Template_ID);
                            if (drT != null)
                            {

                                pBackground.Size = new Size(21 * 45, 33 * 45);

                                this.Size = new Size(pBackground.Size.Width + 16, pBackground.Size.Height + 16);

                                pBackground.BackgroundImage = Utilities.Amin8Files.LoadImageFromByteArray(drT.Picture, drT.Width, drT.High, ImageAlign.TopLeft);
                            }
                            AddLabels();
                            SetControlSize();
                            SetControlLocation();
                            // Move handles are shown only when creating a new record.
                            if (ProcessMode == processMode.New)
                                ShowHandles();

                            btnOk.Enabled = true;
                        }
                    }
                    // Disposes the lookup table on both paths; the skipped share code disposes it
                    // before continue.
                    dt.Dispose();

                }
            }


            #endregion

            #region برگ شیر بها
            // With no concourses, or for user ID 1, the panel is shown only when bayganitype has
            // rows. With exactly one concourse the same rule applies, and with two or more the
            // panel keeps its current visibility.
            if (QueryData._countr == 0 || CurrUser.UserID == 1)
            {
                var drwt = dsAmin.bayganitype;
                if (drwt.Rows.Count > 0)
                {
                    pBackground.Visible = true;
                    return;
                }
                pBackground.Visible = false;

                
            }
            else
            {
                if (QueryData._countr == 1)
                {
                    var drwt = dsAmin.bayganitype;
                    if (drwt.Rows.Count > 0)
                    {
                        pBackground.Visible = true;
                        return;
                    }
                    pBackground.Visible = false;
                }


            }
            #endregion
        }
        #endregion
        #region CloseForm
        private void CloseForm()
        {
            Close();
        }
        #endregion
        #region DoDelete
        /// <summary>
        /// Asks for a yes/no confirmation, and only on Yes deletes the record's stored values and
        /// closes the form.
        /// </summary>
        private void DoDelete()
        {
            if (DialogResult.Yes == DevComponents.DotNetBar.MessageBoxEx.Show("آیا مایل به حذف اطلاعات پرداختی هستید؟", "حذف اطلاعات", MessageBoxButtons.YesNo))
            {
                // Deletes using the keys of the record's first loaded row, so bayganivalue must hold
                // at least one row of it. DoSave is set so DoExit closes without setting DialogResult
                // itself.
                var drv = dsAmin.bayganivalue.First(p => p.bayganiid == Baygani_ID);
                dsAmin.bayganivalueTableAdapter.DeleteQuery(drv.bayganiid, drv.localid, drv.fk_concourseregcode);
                // Refills the table so the in-memory rows match the database after the delete.
                dsAmin.bayganivalueTableAdapter.Fill(dsAmin.bayganivalue);
                ProcessMode = processMode.Browse;
                DoSave = true;
                DoExit();
            }

        }
        #endregion
        #region DoEdit
        private void DoEdit()
        {
            // Only the record's first bayganivalue row is re-applied, using the same prefix rules
            // as LoadData.
            OlrApply = true;
            ProcessMode = processMode.Edit;
            btnOk.Enabled = true;
            // Only the first bayganivalue row of this record is applied; the other fields keep
            // what LoadData put into them.
            if (dsAmin.bayganivalue.Count > 0)
            {

                var drp = dsAmin.bayganivalue.FirstOrDefault(p => p.bayganiid == Baygani_ID);
                if (drp != null)
                {
                    if (drp.fk_TxtBoxTypeValue.StartsWith("txt") & (!drp.fk_TxtBoxTypeValue.StartsWith("txtPho")))
                    {
                        Control ctr = pBackground.Controls[drp.fk_TxtBoxTypeValue];

                        ctr.Text = String.IsNullOrEmpty(drp.tblval) ? "" : drp.tblval;
                        var cc = dsAmin.bayganivalue.Where(p => p.bayganiid == Baygani_ID)
                            .FirstOrDefault(p => p.fk_concourseregcode == QueryData.ConcourseRegCode);
                        // The field is editable only when the record has a value for the concourse
                        // last stored in QueryData, and that concourse's share code is 1.
                        ctr.Enabled = (cc != null && QueryData.ConcourseToOshareCode == 1);
                    }


                    if (drp.fk_TxtBoxTypeValue.StartsWith("txtPho"))
                    {
                        Control ctr = pBackground.Controls[drp.fk_TxtBoxTypeValue];

                        ctr.Text = String.IsNullOrEmpty(drp.tblval) ? "" : drp.tblval;
                        ctr.Enabled = false;

                    }

                    if (drp.fk_TxtBoxTypeValue.StartsWith("txtMob"))
                    {
                        Control ctr = pBackground.Controls[drp.fk_TxtBoxTypeValue];
                        ctr.Text = String.IsNullOrEmpty(drp.tblval) ? "" : drp.tblval;
                        ctr.Enabled = false;
                    }

                    if (drp.fk_TxtBoxTypeValue.StartsWith("telephone"))
                    {
                        Control ctr = pBackground.Controls[drp.fk_TxtBoxTypeValue];
                        ctr.Text = String.IsNullOrEmpty(drp.tblval) ? "" : drp.tblval;
                        ctr.Enabled = false;
                    }


                }
            }
        }
        #endregion
        #region DoPrint
        /// <summary>
        /// Prints or previews the record through the query row whose ID is QueryData.QueryID, and
        /// returns at once when there is none. With istcpbayagani at 0 and a print server name
        /// present, the print dialog handles everything, and the form stays open and keeps its
        /// mode. Every other path sets Browse mode and DoSave, and closes the form through DoExit.
        /// </summary>
        private void DoPrint(bool Preview)
        {
            var DrQ = dsAmin.query.FirstOrDefault(p => p.queryid == QueryData.QueryID);
            if (DrQ == null)
                return;

            if (istcpbayagani == 0)
            {
                var printServerName = Serversclass.GetPrintFactor();
                if (printServerName.Length > 0)
                {

                    frmPrintDialogS fpd = new frmPrintDialogS(m_Baygani_ID, CurrUser.UserID, DrQ.queryname, "", Preview);

                    var dr = fpd.ShowDialog(this);
                    if (dr != DialogResult.OK)
                    {
                        // A failed print dialog shows its message only when the message has more
                        // than one character.
                        if (fpd.Message.Length > 1)
                            DevComponents.DotNetBar.MessageBoxEx.Show(":پیام", fpd.Message, MessageBoxButtons.OK);

                    }
                    return;
                    
                   
                }
                else
                {
                    // The fallback printer and frmPrint3 both set DialogResult to OK when they
                    // don't return OK themselves, so a caller of this form sees OK either way.
                    if (ForoshDataBases.frmPrint4(Preview, m_Baygani_ID, DrQ.queryname) != DialogResult.OK)
                        DialogResult = DialogResult.OK;
                }
            }
            else
            {
                if (ForoshDataBases.frmPrint3(Preview, m_Baygani_ID, DrQ.queryname) != DialogResult.OK)
                    DialogResult = DialogResult.OK;
            }
            ProcessMode = processMode.Browse;
            DoSave = true;
            DoExit();
        }
        #endregion
        #region SelectFirstControl
        /// <summary>
        /// Selects the top-most overlay, and the left-most one when several share a row; with no
        /// overlays FirstOrDefault gives null and Select throws.
        /// </summary>
        private void SelectFirstControl(Control Parent)
        {

            GetBaybaniControls().OrderBy(k=>k.Location.Y).ThenBy(j=>j.Location.X).FirstOrDefault().Select();
        }
        #endregion
        #region DoDown
        /// <summary>
        /// Moves down a column: overlays are sorted by X, then Y, and the next one is selected.
        /// From the last one it wraps to the first. A current control that isn't in the list gives
        /// index -1, which becomes 0, so the first is selected.
        /// </summary>
        private void DoDown()
        {
            var ControlList = GetBaybaniControls().OrderBy(k => k.Location.X).ThenBy(j => j.Location.Y).ToList();
            var NewIndex = ControlList.IndexOf(m_CurrentControl);
            if (NewIndex == ControlList.Count - 1)  //last item
                ControlList.FirstOrDefault().Select();
            else
            {
                NewIndex++;
                ControlList.ElementAt(NewIndex).Select();
            }
        }
        #endregion
        #region DoUp
        /// <summary>
        /// Moves up in the same X-then-Y order; from the first overlay, or from a control that
        /// isn't in the list, it wraps to the last.
        /// </summary>
        private void DoUp()
        {
            var ControlList = GetBaybaniControls().OrderBy(k => k.Location.X).ThenBy(j => j.Location.Y).ToList();
            var NewIndex = ControlList.IndexOf(m_CurrentControl);
            if (NewIndex <= 0)  //first item
                ControlList.LastOrDefault().Select();
            else
            {
                NewIndex--;
                ControlList.ElementAt(NewIndex).Select();
            }
        }
        #endregion
        #region Enter
        /// <summary>
        /// Selects the current control only when its type is exactly UCLabel; m_CurrentControl must
        /// not be null.
        /// </summary>
        private void Enter()
        {
            if (m_CurrentControl.GetType() == typeof(UCLabel))
                m_CurrentControl.Select();
        }
        #endregion
        #region DoExit
        /// <summary>
        /// Without a prior save, delete or print, resets the current label's look, clears the
        /// current control and sets DialogResult to OK. In both cases the form then closes.
        /// </summary>
        private void DoExit()
        {
            if (!DoSave)
            {
                Label label = m_CurrentControl as Label;
                if (label != null)
                {
                    label.Visible = true;
                    label.BackColor = Color.Transparent;
                    label.ForeColor = m_CurrentControl.ForeColor;
                }

                m_CurrentControl = null;

                DialogResult = DialogResult.OK;

            }
            CloseForm();
        }
        #endregion
        #region CheckDate
        /// <summary>
        /// Always reports the date as valid.
        /// </summary>
        private bool CheckDate(Amin8TextBox ctl)
        {
            return true;
        }
        #endregion
        #region SaveData
        private bool SaveData()
        {
            if (!CheckData())
                return false;
            // The record: a new one takes the template's next number and today's date; its title is the first
            // filled field's text (else the dialog's title). Its values are the fields' texts, replacing those it had.
            var fields = GetBaybaniControls().OrderBy(k => k.Location.Y).ThenBy(j => j.Location.X).ToList();
            // Values are stored under the concourse code last set in QueryData, else under the
            // first loaded concourse's code, else under null.
            var centre = QueryData.ConcourseRegCode ?? (lstConcource ?? new List<concourse>()).Select(c => c.ConcourseRegCode).FirstOrDefault();
            using (var db = new LinqDataBaseDataContext())
            {
                var record = db.bayganis.SingleOrDefault(b => b.Baygani_ID == Baygani_ID);
                if (record == null)
                {
                    record = new baygani { Template_ID = Template_ID, Baygani_Date = new UDate().SystemDate,
                        Baygani_Number = (db.bayganis.Where(b => b.Template_ID == Template_ID).Max(b => (int?)b.Baygani_Number) ?? 0) + 1 };
                    db.bayganis.InsertOnSubmit(record);
                }
                record.Baygani_Title = fields.Select(f => f.Text).FirstOrDefault(t => !String.IsNullOrEmpty(t.Trim())) ?? Text;
                db.SubmitChanges();
                // After SubmitChanges the record carries its database ID, and the value rows below
                // are keyed by it.
                Baygani_ID = record.Baygani_ID;
            }
            // Deletes every stored value of the record and clears the local table, so that Update
            // below only inserts the current field texts.
            DBRoozHeader.Query("DELETE FROM [dbo].[bayganivalue] WHERE [bayganiid] = @p0", Baygani_ID);
            dsAmin.bayganivalue.Clear();
            foreach (var field in fields)
            {
                var drv = dsAmin.bayganivalue.NewbayganivalueRow();
                drv.bayganiid = Baygani_ID;
                drv.fk_concourseregcode = centre;
                drv.fk_TxtBoxTypeValue = field.Name;
                // localid holds the record ID as text; DoDelete passes it back as part of the
                // delete key.
                drv.localid = Baygani_ID.ToString();
                drv.tblval = field.Text;
                dsAmin.bayganivalue.AddbayganivalueRow(drv);
            }
            dsAmin.bayganivalueTableAdapter.Update(dsAmin.bayganivalue);
            DialogResult = DialogResult.OK;
            ProcessMode = processMode.Browse;
            // DoSave is set so DoExit closes the form without changing DialogResult.
            DoSave = true;
            DoExit();
            return true;

        }
        #endregion
        #region ChekEmpty
        private bool ChekEmpty(Control ctl)
        {
            return true;
        }
        #endregion
        #region CheckData
        /// <summary>
        /// Runs before every save and returns false only when a required field is empty. It also
        /// registers the numbers typed into fields of a HasFloat type in the tel table, but only
        /// while DoSave is true.
        /// </summary>
        private bool CheckData()
        {
            var drskk = dsAmin.tblChkTxtBoxType.Where(p => p.HasFloat).ToList();
            foreach (DstAmin.tblChkTxtBoxTypeRow dtwr in drskk)
            {
                var dcn = pBackground.Controls.Find(dtwr.TxtBoxTypeValue, true).FirstOrDefault();
                if (dcn != null)
                {
                    if (dcn is UCTextBox)
                    {
                        int istrchanges;
                        try
                        {
                            // Text that isn't a whole number, such as empty text or an overflowing
                            // value, throws and is treated as 0, so nothing is registered. A
                            // leading zero is lost: "0123" becomes 123 and is stored as "123".
                            istrchanges = Convert.ToInt32(dcn.Text);
                            if (istrchanges > 0)
                            {
                                 
                                if (DoSave)
                                {
                                     

                                    // A number is added unless an identical one exists. For
                                    // example, with "12345" stored, typing 123 matches the prefix
                                    // but not exactly, so "123" is added; with "123" stored,
                                    // nothing is added. Each addition is written to the database
                                    // immediately.
                                    var dtt =
                                        dsAmin.tel.FirstOrDefault(p => p.telnumber_l.StartsWith(istrchanges.ToString()));
                                    if (dtt == null)
                                    {
                                        dtt = dsAmin.tel.NewtelRow();
                                        dtt.BeginEdit();
                                        dtt.telnumber_l = istrchanges.ToString();
                                        dtt.usernumber = CurrUser.UserID;
                                        dtt.Registdate = new UDate().SystemDate;
                                        dsAmin.tel.AddtelRow(dtt);
                                        dtt.EndEdit();
                                        dsAmin.telTableAdapter.Update(dsAmin.tel);

                                    }
                                    else
                                    {
                                        var dtt1 =
                                        dsAmin.tel.FirstOrDefault(p => p.telnumber_l == istrchanges.ToString());
                                        
                                        if (dtt1 == null)
                                        {
                                            dtt1 = dsAmin.tel.NewtelRow();
                                            dtt1.BeginEdit();
                                            dtt1.telnumber_l = istrchanges.ToString();
                                            dtt1.usernumber = CurrUser.UserID;
                                            dtt1.Registdate = new UDate().SystemDate;
                                            dsAmin.tel.AddtelRow(dtt1);
                                            dtt1.EndEdit();
                                            dsAmin.telTableAdapter.Update(dsAmin.tel);

                                        }

                                    }
                                }

                               
                               
                            }
                        }
                        catch
                        {
                            istrchanges = 0;
                        }
                    }

                }
            }
            #region Check Empty Controls

            // A required control fails the check when its trimmed text is empty, unless it is a
            // UCButton; the user is told and the field takes the focus. The template ID comes from
            // the first tblChkTemplate row, not from Template_ID.
            foreach (DataRow tbr in
                AminDatabase.GetSelect(string.Format("select IDTextBox from tblChkTxtBox where isMustForSave and TemplateID={0};", dsAmin.tblChkTemplate[0].TemplateID)).Rows)
            {
                var dcn = pBackground.Controls.Find(Convert.ToString(tbr["IDTextBox"]), true).FirstOrDefault();
                if (dcn != null)
                {
                    if (String.IsNullOrEmpty(dcn.Text.Trim()))
                    {
                        if (dcn.GetType() != typeof(UCButton))
                        {
                            DevComponents.DotNetBar.MessageBoxEx.Show("فیلد اجباری پر نشده است", "ثبت اطلاعات", MessageBoxButtons.OK);
                            dcn.Focus();
                            return false;
                        }
                    }
                }
            }

            #endregion
            #region Check Empty IQCompleteTextBox

            // Looks at the template's fields whose type is a free user query with a path and an
            // auto-code column; an empty IQCompleteTextBox among them ends the check with success
            // at once.
            foreach (DataRow tbr in
                AminDatabase.GetSelect(string.Format("select tblChkTxtBox.IDTextBox,tbltxtboxtypevalue.IsFreeUserQuery,tbltxtboxtypevalue.PathIfIsFreeUserQuery, tbltxtboxtypevalue.ColumnAutoCodeIfIsFreeUserQuery from tblChkTxtBox inner join tbltxtboxtypevalue on tblChkTxtBox.TxtBoxTypeID = tbltxtboxtypevalue.TxtBoxTypeID where (tbltxtboxtypevalue.IsFreeUserQuery) and (tbltxtboxtypevalue.PathIfIsFreeUserQuery is not null) and (tbltxtboxtypevalue.ColumnAutoCodeIfIsFreeUserQuery is not null) and tblChkTxtBox.TemplateID = {0}", dsAmin.tblChkTemplate[0].TemplateID)).Rows)
            {

                var dcn = pBackground.Controls.Find(Convert.ToString(tbr["IDTextBox"]), true).FirstOrDefault();
                if (dcn != null)
                {
                    if (dcn is IQCompleteTextBox)
                    {
                        if (String.IsNullOrEmpty(dcn.Text.Trim()))
                        {
                            if (dcn.GetType() != typeof(UCButton))
                                return true;
                        }
                    }

                }
            }

            #endregion

            return true;

        }

        #endregion
        #region GetBaybaniControls
        /// <summary>
        /// Returns the children of pBackground whose type is exactly Amin8Label, in collection
        /// order; callers sort them by position.
        /// </summary>
        private IEnumerable<Control> GetBaybaniControls()
        {
            var ret = new List<Control>();
            foreach (Control item in pBackground.Controls)
            {
                if (item.GetType() == typeof(Amin8NamspaceHelper.Amin8Label))
                    ret.Add(item);
            }
            return ret;
        }

        #endregion
        #endregion

        #region EventHandler
        #region CreateParams
        /// <summary>
        /// Adds an extended style bit to the form's window, and the CS_DBLCLKS class style so that
        /// double-clicks arrive as window messages.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                const int CS_DBLCLKS = 0x8;
                var cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                cp.ClassStyle |= CS_DBLCLKS; // doubclicks will come in as messages
                return cp;
            }
        }
        #endregion
        #region la_KeyDown
        /// <summary>
        /// Keyboard handler for the overlays. Enter follows the mode as DoEnter does, but only when
        /// the matching button is enabled, and falls back to closing. Escape closes through DoExit,
        /// and Up and Down move through the fields.
        /// </summary>
        private void la_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F7:
                    if (btnOk.Enabled) SaveData();
                    break;
                case Keys.F9:
                    if (btnCancel.Enabled) CloseForm();
                    break;
                case Keys.Enter:
                    if (ProcessMode == processMode.New)
                    {
                        if (btnOk.Enabled) SaveData();
                        return ;
                    }
                    if (ProcessMode == processMode.Edit)
                    {
                        if (btnOk.Enabled) SaveData();
                        return ;
                    }

                    if (ProcessMode == processMode.Browse)
                    {
                        if (btnEslah.Enabled) DoEdit();
                        return ;
                    }

                    if (btnCancel.Enabled) CloseForm();
                    break;
                case Keys.Escape:
                {
                    btnCancel_Click(sender, e);
                    break;

                }
                case Keys.Down:
                    DoDown();
                    break;
                case Keys.Up:
                    DoUp();
                    break;
                default:
                    // Shift plus a key (without Ctrl) jumps to the field whose type has that key
                    // code in TxtBoxTypeKey, and puts the caret at the end. The cast requires that
                    // field to be a UCTextBox, and only the first matching type is used.
                    var dtttypes = dsAmin.tblChkTxtBoxType.Where(p => p.Key).ToList();

                    for (int j = 0; j < dtttypes.Count(); j++)
                    {
                        var drtp1 = dtttypes.ElementAt(j);
                        if (String.IsNullOrEmpty(drtp1["TxtBoxTypeKey"].ToString()) == false && (e.KeyValue == Convert.ToInt16(drtp1["TxtBoxTypeKey"])) && e.Control == false && e.Shift == true)
                        {
                            m_CurrentControl = pBackground.Controls.Find(drtp1["TxtBoxTypeValue"].ToString(), true).FirstOrDefault();
                            if (m_CurrentControl != null) ((UCTextBox)m_CurrentControl).SelectionStart = ((UCTextBox)m_CurrentControl).TextLength;
                            break;
                        }
                    }


                    break;
            }
        }
        #endregion
        #region la_Leave
        /// <summary>
        /// Hides the move handles of all overlays. A sender whose type is exactly Label loses its
        /// highlight and takes LastControl's text colour.
        /// </summary>
        private void la_Leave(object sender, EventArgs e)
        {
            HideHandles();

            if (ReferenceEquals(sender.GetType(), typeof(Label)))
            {
                Label label = (Label)(sender);

                label.BackColor = Color.Transparent;
                label.ForeColor = LastControl.ForeColor;
                label.BorderStyle = BorderStyle.None;
            }
        }
        #endregion
        #region la_Enter
        /// <summary>
        /// Shows the move handles and remembers the entered field in LastControl, highlighting it
        /// when its type is exactly Label. SetPicture then places the template picture over it, and
        /// any drag in progress is dropped.
        /// </summary>
        private void la_Enter(object sender, EventArgs e)
        {

            ShowHandles();
            LastControl = (Control)sender;
            if (ReferenceEquals(LastControl.GetType(), typeof(Label)))
            {
                Label label = (Label)(sender);

                label.Cursor = arrArrow[3];
                label.BackColor = Color.FromArgb(58, 159, 218);
                label.ForeColor = Color.White;
            }            

            SetPicture(LastControl, true);
            m_CurrentControl = null;
        }
        #endregion
        #region active_MouseDown
        /// <summary>
        /// A left press within the top-left 10x10 pixels of a field selects it, records its size in
        /// WidthX and HeightH, and makes it the field for dragging. A press anywhere else clears
        /// the current field.
        /// </summary>
        private void active_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;


            WidthX = 0; HeightH = 0;

            if (e.X <= 10 && e.Y <= 10)
            {
                this.SetFocus();
                Control cntr = (Control)sender;
                cntr.Select();

                WidthX = (cntr.Width);
                HeightH = (cntr.Height);
                m_CurrentControl = (Control)sender;
            }
            else
            {

                m_CurrentControl = null;
            }

        }
        #endregion
        #region active_MouseMove
        /// <summary>
        /// While the left button is held over a field taken by a corner press, an Amin8Label sender
        /// moves the field and a PictureBox sender resizes it. With no such field, only the cursor
        /// changes.
        /// </summary>
        private void active_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;

            if (m_CurrentControl != null)
            {
                if (ReferenceEquals(m_CurrentControl.GetType(), typeof(Label)))
                {


                    Label label = (Label)(m_CurrentControl);

                    int iLocationX = label.Location.X;
                    int iLocationY = label.Location.Y;

                    // A default Point, (0,0), means no press point is known, so nothing moves.
                    if (box1MouseDownPoint != new Point())
                    {



                        var rightOffset = 0;
                        var bottomOffset = 0;

                        // Works out to location + 2·mouse − press point. For example, X 100, mouse
                        // at 30 and press at 20 give 140; a negative result is set to 0.
                        int left = (iLocationX + e.Location.X) - (box1MouseDownPoint.X - (e.Location.X));
                        int top = (iLocationY + e.Location.Y) - (box1MouseDownPoint.Y - e.Location.Y);

                        if (left < rightOffset) left = 0;
                        if (top < bottomOffset) top = 0;
                        if (ReferenceEquals(sender.GetType(), typeof(Amin8NamspaceHelper.Amin8Label)))
                        {
                            label.Location = new Point(left, top);
                        }
                        else if (ReferenceEquals(sender.GetType(), typeof(PictureBox)))
                        {
                            // The new size is the size at press time plus the mouse travel. For
                            // example, a width of 80 with the mouse at 25 and the press at 10
                            // gives 95; the resize is applied only when both sides stay above 5.
                            if ((WidthX + (e.Location.X - box1MouseDownPoint.X)) > 5 && (HeightH + (e.Location.Y - box1MouseDownPoint.Y)) > 5)
                            {
                                label.Size = new Size((int)(WidthX + (e.Location.X - box1MouseDownPoint.X)),
                                                      (int)(HeightH + (e.Location.Y - box1MouseDownPoint.Y)));
                            }
                        }


                    }
                }


            }
            else
            {
                if (ReferenceEquals(sender.GetType(), typeof(System.Windows.Forms.PictureBox)))
                {
                    Cursor = arrArrow[1];
                }
                else
                {
                    Cursor = arrArrow[0];

                }
            }

        }
        #endregion
        #region active_MouseUp
        /// <summary>
        /// The press point that active_MouseMove measures from; (0,0) counts as not set.
        /// </summary>
        Point box1MouseDownPoint = new Point();
        private void active_MouseUp(object sender, MouseEventArgs e)
        {
            ShowHandles();

        }
        #endregion
        #region _Click
        /// <summary>
        /// Clicking a label with a transparent background resizes and hides every other field,
        /// resets the look of all labels, and shows the control with the clicked label's name.
        /// Clicking it again restores its look and clears the current field.
        /// </summary>
        private void _Click(object sender, EventArgs e)
        {
            this.SetFocus();
            Label label = (Label)(sender);

            label.Select();
            LastControl = label;
            if (label.BackColor == Color.Transparent)
            {


                foreach (Control c in pBackground.Controls)
                {
                    if (!ReferenceEquals(c.GetType(), typeof(UCLabel)))
                    {
                        // Every child whose type isn't exactly UCLabel needs exactly one
                        // tblChkTxtBox row of this template with its name; a missing row makes drw
                        // null and the next line throws.
                        var drw = m_dstAmin.tblChkTxtBox.Where(row => row.IDTextBox == c.Name && row.TemplateID == Template_ID).SingleOrDefault();


                        c.Size = new Size(drw.Width, drw.Height);
                        switch (c.GetType().ToString())
                        {
                            case "UserControls.UCTextBox":
                                ((UCTextBox)c).Font = DataSetHelper.GetFontValue(drw.Font);
                                break;
                            case "UserControls.UCUCLabel":
                                ((UCUCLabel)c).Font = DataSetHelper.GetFontValue(drw.Font);
                                break;
                            case "UserControls.UCComboBox":
                                ((UCComboBox)c).Font = DataSetHelper.GetFontValue(drw.Font);
                                break;
                        }



                        if (ReferenceEquals(c.GetType(), typeof(UCComboBox)))
                        {
                            UCComboBox box = (UCComboBox)(c);
                            box.Visible = false;
                        }
                        else
                        {
                            c.Visible = false;
                        }

                    }
                }


                // The foreach casts every child of pBackground to Label, so it relies on all of
                // them being labels.
                foreach (Label l in pBackground.Controls)
                {

                    l.Select();
                    l.BackColor = Color.Transparent;
                    l.ForeColor = label.ForeColor;
                    l.BorderStyle = BorderStyle.None;

                }
                Control w = pBackground.Controls.Find(label.Name, true).FirstOrDefault();
                if (w != null)
                    if (ReferenceEquals(w.GetType(), typeof(UCComboBox)))
                    {
                        UCComboBox box = (UCComboBox)(w);
                        box.Visible = true;
                    }
                    else
                    {
                        w.Visible = true;
                    }

                m_CurrentControl = label;

            }
            else
            {
                label.BackColor = Color.Transparent;
                label.ForeColor = m_CurrentControl.ForeColor;
                label.BorderStyle = BorderStyle.None;
                m_CurrentControl = null;
            }
        }
        #endregion
        #region active_SizeChanged
        /// <summary>
        /// Looks up the tblChkTxtBox row named after the sender's parent; SingleOrDefault throws
        /// when two rows share that name.
        /// </summary>
        private void active_SizeChanged(object sender, System.EventArgs e)
        {
            Control box = (Control)(sender);
            var parent = box.Parent.Name;

            m_dstAmin.tblChkTxtBox.Where(d => d.IDTextBox == parent).SingleOrDefault();
        }
        #endregion
        #region ProcessCmdKey
        /// <summary>
        /// Form-wide shortcuts: F8 preview, Shift+F9 print, F7 add picture, F9 close, F2 edit and
        /// F3 delete. keyData includes the modifiers, so plain F9 and Shift+F9 are separate cases.
        /// Returning true marks the key as handled, so controls don't receive it.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {

                case Keys.F8:
                    DoPrintPreviesF2();
                    break;

                case Keys.F7:
                    DoSetPicture();
                    break;
                case Keys.F9:
                    btnCancel_Click(this, new EventArgs());
                    break;
                case Keys.F2:
                    btnEslah_Click(this, new EventArgs());
                    break;
                case Keys.F3:
                    btnDelete_Click(this, new EventArgs());
                    break;
                case Keys.Shift | Keys.F9:
                    DoPrintF2();
                    break;
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;

        }
        #endregion
        #region frmTemplate_Load
        private void frmAddEditBayganiValue_Load(object sender, System.EventArgs e)
        {

        }
        #endregion

        #region btnCancel_Click
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DoExit();
        }
        #endregion
        #endregion
        /// <summary>
        /// Once the form is visible, the panel is centred and pending window messages are
        /// processed, so the layout is in place before focus moves. The first field after txtPho1
        /// is then focused, if txtPho1 exists; any error here is ignored.
        /// </summary>
        private void frmAddEditBayganiValue_Shown(object sender, EventArgs e)
        {

            try
            {
                pBackground.FitToParent(FitStyle.Center);
                Application.DoEvents();
                var kkj = pBackground.Controls.Find("txtPho1", true).FirstOrDefault();
                if (kkj != null)
                {
                    kkj.Select();
                    SelectNextControl(kkj, true, true, true, true);
                }
              
            }
            catch
            { }


        }

        /// <summary>
        /// Saves through SaveData, which closes the form on success and stays open when a required
        /// field is empty.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            DoPrintPreviesF2();
        }

        private void btnEslah_Click(object sender, EventArgs e)
        {
            DoEdit();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DoDelete();
        }

        private void pBackground_Enter(object sender, EventArgs e)
        {

        }

        private void pBackground_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Dispatches by the bubble button's Name: MBTNADDPICTURE adds a template picture and
        /// MBTNDELPICTURE removes it.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            switch (e.Button.Name)
            {
                case "MBTNADDPICTURE":DoSetPicture();
                    break;
                case "MBTNDELPICTURE":DoRemovePicture();
                    break;

            }
        }

    }
}
