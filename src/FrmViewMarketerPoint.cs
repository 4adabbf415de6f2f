/*
 * Shows the GPS points of one visitor, or of all visitors, for a chosen date on a GMap.NET map
 * inside a Windows Forms screen. Pressing Show does four steps in order: SetVisitor resolves the
 * visitor, LoadDate reads and filters the points, LoadMap puts the overlay on the map, and
 * LoadPoint draws one marker per point. The points live in listP and the markers in the one
 * overlay, marker. The auto-load timer shares both: each tick re-reads the date's points and
 * replaces only the markers the timer itself added. CreateRandomColor draws marker colours from a
 * pool without repeats until the pool runs out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utilities;
using DataBaseControlers;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using UserControls;

namespace Elsanex
{
    public class FrmViewMarketerPoint : Amin8Form
    {
        #region IDisposable Members

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer

        /// <summary>
        /// Owns timerLodeDate, so disposing the container in Dispose also disposes the timer.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private UserControls.MyComboBox cmb_Date;
        private UserControls.UCLabel label1;
        private UserControls.UCLabel label3;
        private UserControls.UCLabel label4;
        private UserControls.UCLabel amin8Label1;
        private UserControls.UCLabel LabNameVisitor;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        private UserControls.UCButton BtnExit;
        private UserControls.UCButton BtnShow;
        private UserControls.NewUCGroupPanel amin8GroupPanel3;
        private UserControls.UCLabel amin8Label4;
        private UserControls.MyComboBox CmBoxMapProvider;
        private Amin8TextBox txtStartTime;
        private Amin8TextBox txtEndTime;
        private Amin8TextBox txtVisitor;
        private UserControls.MyCheckBox ChBoxLastPoint;
        private UserControls.MyCheckBox ChBoxAll;
        private System.Windows.Forms.Panel panel1;
        private UserControls.MyCheckBox ChBoxFixToolTipMode;
        private UserControls.MyCheckBox ChBoxTimerLodeDate;
        private Amin8TextBox TxtLoadeTime;
        private UserControls.UCLabel ucLabel1;
        private System.Windows.Forms.Timer timerLodeDate;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;

        /// <summary>
        /// Docking runs from the last-added control back to the first. amin8GroupPanel3 takes the
        /// top, then tableLayoutPanel2 the bottom, and gMap1, added first, fills what is left.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.amin8GroupPanel3 = new UserControls.NewUCGroupPanel();
            this.tableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.label1 = new UserControls.UCLabel();
            this.cmb_Date = new UserControls.MyComboBox();
            this.amin8Label1 = new UserControls.UCLabel();
            this.txtVisitor = new Amin8TextBox();
            this.label3 = new UserControls.UCLabel();
            this.txtStartTime = new Amin8TextBox();
            this.label4 = new UserControls.UCLabel();
            this.txtEndTime = new Amin8TextBox();
            this.amin8Label4 = new UserControls.UCLabel();
            this.CmBoxMapProvider = new UserControls.MyComboBox();
            this.ucLabel1 = new UserControls.UCLabel();
            this.TxtLoadeTime = new Amin8TextBox();
            this.LabNameVisitor = new UserControls.UCLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ChBoxLastPoint = new UserControls.MyCheckBox();
            this.ChBoxAll = new UserControls.MyCheckBox();
            this.ChBoxFixToolTipMode = new UserControls.MyCheckBox();
            this.ChBoxTimerLodeDate = new UserControls.MyCheckBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.BtnShow = new UserControls.UCButton();
            this.BtnExit = new UserControls.UCButton();
            this.timerLodeDate = new System.Windows.Forms.Timer(this.components);
            this.amin8GroupPanel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // amin8GroupPanel3
            // 
            this.amin8GroupPanel3.Controls.Add(this.tableLayoutPanel1);
            this.amin8GroupPanel3.Controls.Add(this.panel1);
            this.amin8GroupPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8GroupPanel3.Name = "amin8GroupPanel3";
            this.amin8GroupPanel3.Size = new System.Drawing.Size(800, 170);
            this.amin8GroupPanel3.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmb_Date, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.amin8Label1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtVisitor, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtStartTime, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label4, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtEndTime, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.amin8Label4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.CmBoxMapProvider, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.ucLabel1, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.TxtLoadeTime, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.LabNameVisitor, 0, 3);
            this.tableLayoutPanel1.SetColumnSpan(this.LabNameVisitor, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Name = "label1";
            this.label1.Text = "تاریخ";
            // 
            // cmb_Date
            // 
            this.cmb_Date.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmb_Date.Name = "cmb_Date";
            this.cmb_Date.TabIndex = 0;
            // 
            // amin8Label1
            // 
            this.amin8Label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8Label1.Name = "amin8Label1";
            this.amin8Label1.Text = "ویزیتور";
            // 
            // txtVisitor
            // 
            this.txtVisitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtVisitor.Name = "txtVisitor";
            this.txtVisitor.TabIndex = 1;
            this.txtVisitor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVisitor_KeyDown);
            this.txtVisitor.Leave += new System.EventHandler(this.txtVisitor_Leave);
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Name = "label3";
            this.label3.Text = "از ساعت";
            // 
            // txtStartTime
            // 
            this.txtStartTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtStartTime.Name = "txtStartTime";
            this.txtStartTime.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Name = "label4";
            this.label4.Text = "تا ساعت";
            // 
            // txtEndTime
            // 
            this.txtEndTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEndTime.Name = "txtEndTime";
            this.txtEndTime.TabIndex = 3;
            // 
            // amin8Label4
            // 
            this.amin8Label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8Label4.Name = "amin8Label4";
            this.amin8Label4.Text = "نقشه";
            // 
            // CmBoxMapProvider
            // 
            this.CmBoxMapProvider.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CmBoxMapProvider.Items.AddRange(new object[] {
            "OpenStreetMap",
            "GoogleMap",
            "GoogleSatelliteMap",
            "GoogleHybridMap"});
            this.CmBoxMapProvider.Name = "CmBoxMapProvider";
            this.CmBoxMapProvider.TabIndex = 4;
            this.CmBoxMapProvider.SelectedIndexChanged += new System.EventHandler(this.CmBoxMapProvider_SelectedIndexChanged);
            // 
            // ucLabel1
            // 
            this.ucLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucLabel1.Name = "ucLabel1";
            this.ucLabel1.Text = "زمان بارگذاری (ثانیه)";
            // 
            // TxtLoadeTime
            // 
            this.TxtLoadeTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TxtLoadeTime.Name = "TxtLoadeTime";
            this.TxtLoadeTime.TabIndex = 5;
            this.TxtLoadeTime.Text = "10";
            this.TxtLoadeTime.Leave += new System.EventHandler(this.TxtLoadeTime_Leave);
            // 
            // LabNameVisitor
            // 
            this.LabNameVisitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabNameVisitor.Name = "LabNameVisitor";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ChBoxTimerLodeDate);
            this.panel1.Controls.Add(this.ChBoxFixToolTipMode);
            this.panel1.Controls.Add(this.ChBoxAll);
            this.panel1.Controls.Add(this.ChBoxLastPoint);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 28);
            this.panel1.TabIndex = 1;
            // 
            // ChBoxLastPoint
            // 
            this.ChBoxLastPoint.AutoSize = true;
            this.ChBoxLastPoint.Dock = System.Windows.Forms.DockStyle.Right;
            this.ChBoxLastPoint.Name = "ChBoxLastPoint";
            this.ChBoxLastPoint.TabIndex = 0;
            this.ChBoxLastPoint.Text = "آخرین نقطه";
            this.ChBoxLastPoint.CheckedChanged += new System.EventHandler(this.ChBoxLastPoint_CheckedChanged);
            // 
            // ChBoxAll
            // 
            this.ChBoxAll.AutoSize = true;
            this.ChBoxAll.Dock = System.Windows.Forms.DockStyle.Right;
            this.ChBoxAll.Name = "ChBoxAll";
            this.ChBoxAll.TabIndex = 1;
            this.ChBoxAll.Text = "همه ویزیتورها";
            this.ChBoxAll.CheckedChanged += new System.EventHandler(this.ChBoxAll_CheckedChanged);
            // 
            // ChBoxFixToolTipMode
            // 
            this.ChBoxFixToolTipMode.AutoSize = true;
            this.ChBoxFixToolTipMode.Dock = System.Windows.Forms.DockStyle.Right;
            this.ChBoxFixToolTipMode.Name = "ChBoxFixToolTipMode";
            this.ChBoxFixToolTipMode.TabIndex = 2;
            this.ChBoxFixToolTipMode.Text = "نمایش ثابت توضیحات";
            this.ChBoxFixToolTipMode.CheckedChanged += new System.EventHandler(this.ChBoxFixToolTipMode_CheckedChanged);
            // 
            // ChBoxTimerLodeDate
            // 
            this.ChBoxTimerLodeDate.AutoSize = true;
            this.ChBoxTimerLodeDate.Dock = System.Windows.Forms.DockStyle.Right;
            this.ChBoxTimerLodeDate.Name = "ChBoxTimerLodeDate";
            this.ChBoxTimerLodeDate.TabIndex = 3;
            this.ChBoxTimerLodeDate.Text = "بارگذاری خودکار";
            this.ChBoxTimerLodeDate.CheckedChanged += new System.EventHandler(this.ChBoxTimerLodeDate_CheckedChanged);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.BtnShow, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.BtnExit, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Size = new System.Drawing.Size(800, 36);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // BtnShow
            // 
            this.BtnShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnShow.Name = "BtnShow";
            this.BtnShow.TabIndex = 0;
            this.BtnShow.Text = "نمایش";
            this.BtnShow.Click += new System.EventHandler(this.BtnShow_Click);
            // 
            // BtnExit
            // 
            this.BtnExit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnExit.Name = "BtnExit";
            this.BtnExit.TabIndex = 1;
            this.BtnExit.Text = "خروج";
            this.BtnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // timerLodeDate
            // 
            this.timerLodeDate.Tick += new System.EventHandler(this.timerLodeDate_Tick);
            // 
            // FrmViewMarketerPoint
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.gMap1 = new GMapControl { Dock = System.Windows.Forms.DockStyle.Fill, Name = "gMap1" };
            this.Text = "نقاط بازاریاب روی نقشه";
            this.Controls.Add(this.gMap1);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.amin8GroupPanel3);
            this.Name = "FrmViewMarketerPoint";
            this.amin8GroupPanel3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        // The parts the screen's code uses that its Designer lacks: the map, its overlay of the marketers'
        // markers, and the visitor picked by the code typed in txtVisitor.
        private GMapControl gMap1;
        /// <summary>
        /// The same id is returned by OverlayId and written as the literal "marker" in
        /// SetMapControl.
        /// </summary>
        private const string _overLayID = "marker";
        /// <summary>
        /// The one overlay for every marker, shared by LoadMap, LoadPoint and the timer, which tell
        /// their markers apart by Tag.
        /// </summary>
        private GMapOverlay marker = new GMapOverlay(_overLayID);
        private GMapOverlay overlay;
        private LevelAfloatBox _levelAfloatbox;
        private LevelAfloatBox LevelAfloatbox
        {
            // Built on first read and bound to txtVisitor; SetVisitor treats its StrID of 0 as no
            // visitor found.
            get { return _levelAfloatbox ?? (_levelAfloatbox = new LevelAfloatBox(txtVisitor)); }
        }

        /// <summary>A marker at the position, in a colour not used yet; the last point of a marketer stands out.</summary>
        private GMapMarker CreateMarker(PointLatLng position, bool lastPoint)
        {
            // Points that are not a last point are gray; each last point takes the next colour
            // from the pool.
            return new GMarkerGoogle(position, lastPoint ? CreateRandomColor() : GMarkerGoogleType.gray);
        }

        #endregion

        private clsDBLevelAfloatPoint objDBLevelAfloatPoint;
        private ViewLevelAfloat _ViewVisitor;
        private Random r;
        /// <summary>
        /// Colours not drawn yet; null until the first draw and refilled whenever it is empty.
        /// </summary>
        private List<ListCombo> lst;
        public ViewLevelAfloat ViewVisitor
        {
            get { return _ViewVisitor; }
            set { _ViewVisitor = value; }
        }
        public string StartTime { get { return txtStartTime.Text; } set { txtStartTime.Text = value; } }
        public string EndTime { get { return txtEndTime.Text; } set { txtEndTime.Text = value; } }
        public string Date { get { return cmb_Date.Text; } }
        public bool LastPoint { get { return ChBoxLastPoint.Checked; }set { ChBoxLastPoint.Checked = value; } }
        public bool ShowAllVisitor { get { return ChBoxAll.Checked; } set { ChBoxAll.Checked = value; } }
        public bool FixToolTipMode { get { return true; } set { ChBoxFixToolTipMode.Checked = value; } }
        public List<ViewGPSPoint> listP { set; get; }



        /// <summary>
        /// InitializeComponent must run first, because every later step touches controls it
        /// creates.
        /// </summary>
        public FrmViewMarketerPoint(user CurrentUsers, EnSetrr ESetrr = EnSetrr.non)
        {
            CMP_SetCaption = Caption.View | Caption.Refresh;
            CMP_SetIcon = ICon.View;
            InitializeComponent();



            CurrentUser = CurrentUsers;
            objDBLevelAfloatPoint = new clsDBLevelAfloatPoint();
            fetchMapProvider();
            DefineKey();

            string[] DayNames; FillListTime(out DayNames); cmb_Date.DataSource = DayNames;
            // The Designer sets TxtLoadeTime to "10", so the first interval is 10 000 ms.
            timerLodeDate.Interval = 1000 * int.Parse(TxtLoadeTime.Text);
            r = new Random();
        }


        private void txtVisitor_KeyDown(object sender, KeyEventArgs e)
        {
            // has controlkey mod
            if (e.Modifiers == Keys.Control)
            {
                return;
            }

            // override hotkeys in textbox
            if (((sender as TextBox) != null && e.KeyCode == Keys.A) ||
                e.KeysEnter())
            {
                // Handled keeps the textbox from acting on A (the Control case returned above) and
                // on Enter.
                e.Handled = true;
            }
        }
        private void txtVisitor_Leave(object sender, EventArgs e)
        {
            // ViewVisitor is only set by SetVisitor on Show, so this uses the visitor of the last
            // Show rather than the code just typed.
            if (ViewVisitor == null || ViewVisitor.CurrentLevelAfloat == null)
            {
                return;
            }

            TbMarketerPoint objPoint = new TbMarketerPoint();
            ViewGPSPoint objViewPoint = new ViewGPSPoint();

            objPoint.PointDate = cmb_Date.Text;
            objPoint.IDLevelAfloat = ViewVisitor.CurrentLevelAfloat.IDLevelAfloat;
            objViewPoint.ViewLBPoint = objDBLevelAfloatPoint.GetLastPoint(objPoint);
            if (objViewPoint.ViewLBPoint != null)
            {
                // For 8 h 5 min this gives "8:5", which TimeSpan.TryParse in LoadDate reads back
                // as 08:05.
                string newTime = objViewPoint.ViewLBPoint.PointTime.Hours.ToString();
                newTime += ":" + objViewPoint.ViewLBPoint.PointTime.Minutes.ToString();
                txtStartTime.Text = newTime;
            }
        }

        private void CmBoxMapProvider_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cases follow the order of Items; index 1 and any other value, such as -1 when
            // nothing is selected, fall to GoogleMap.
            switch (CmBoxMapProvider.SelectedIndex)
            {
                case 0:
                    gMap1.MapProvider = GMapProviders.OpenStreetMap;
                    break;
                case 2:
                    gMap1.MapProvider = GMapProviders.GoogleSatelliteMap;
                    break;
                case 3:
                    gMap1.MapProvider = GMapProviders.GoogleHybridMap;
                    break;
                default:
                    gMap1.MapProvider = GMapProviders.GoogleMap;
                    break;
            }
        }
        private void ChBoxAll_CheckedChanged(object sender, EventArgs e)
        {
        }
        private void ChBoxLastPoint_CheckedChanged(object sender, EventArgs e)
        {
            // LoadDate ignores the time bounds in last-point mode, so the boxes are disabled while
            // it is on.
            if (ChBoxLastPoint.Checked)
            {
                txtStartTime.Enabled = false;
                txtEndTime.Enabled = false;
            }
            else
            {
                txtStartTime.Enabled = true;
                txtEndTime.Enabled = true;
            }
        }
        private void ChBoxFixToolTipMode_CheckedChanged(object sender, EventArgs e)
        {
            gMap1.ShowToolTipMode = ChBoxFixToolTipMode.Checked ? MarkerTooltipMode.Always : MarkerTooltipMode.OnMouseOver;
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {
            // Returning before anything is cleared leaves the current map untouched when the
            // lookup fails.
            if (!SetVisitor(Utilities.ChekMode.EntityNotNull))
            {
                return;
            }


            listP = new List<ViewGPSPoint>();
            // Clearing first means LoadMap's Add leaves exactly one copy of the marker overlay.
            gMap1.Overlays.Clear();
            fetchMapProvider();
            // Raises CheckedChanged, which sets tooltips to always shown.
            ChBoxFixToolTipMode.Checked = true;
            SetMapControl();
            LoadDate();
            BtnShow.Focus();
            LoadMap();
            LoadPoint();
            SetLoadeTimeInterval();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            DoExit();
        }

        #region Internal Method

        private void DefineKey()
        {
            KeyUp += new KeyEventHandler(FrmFrm_Level_KeyUp);
            KeyDown += new KeyEventHandler(FrmFrm_Level_KeyDown);
        }

        private void fetchMapProvider()
        {
            // Setting the index raises SelectedIndexChanged, which switches the map to GoogleMap.
            this.CmBoxMapProvider.SelectedIndex = 1;
        }

        private bool SetVisitor(Utilities.ChekMode mode)
        {


            // all visitors are asked for by ID 0; else the visitor of the code typed, and an unknown code is refused
            if (!ShowAllVisitor && LevelAfloatbox.StrID == 0)
            {
                UCMessageBox.Information("ویزیتوری با این کد وجود ندارد");
                txtVisitor.Focus();
                return false;
            }

            this._ViewVisitor = new ViewLevelAfloat ();
            ViewVisitor.CurrentLevelAfloat = new LevelAfloat();
            // In all-visitors mode the ID is 0 and the name empty, while the family name is still
            // read from the box.
            ViewVisitor.CurrentLevelAfloat.IDLevelAfloat = ShowAllVisitor ? 0 : LevelAfloatbox.StrID;
            ViewVisitor.CurrentLevelAfloat.NameLevelAfloat = ShowAllVisitor ? "" : LevelAfloatbox.StrFirstName ;
            ViewVisitor.CurrentLevelAfloat.FamilyLevelAfloat = LevelAfloatbox.StrLastName;
            LabNameVisitor.Text = ViewVisitor.CurrentLevelAfloat.NameLevelAfloat;
            return true;
        }

        /// <summary>A marker for each point read, the last of each visitor in its own colour; Tag 1 keeps them from the
        /// timer, which replaces only its own last points (Tag 0).</summary>
        private void LoadPoint()
        {
            // Groups the points by visitor; a group's Last is the last in the order GetList
            // returned.
            foreach (var visitor in listP.GroupBy(p => p.ViewLBPoint.IDLevelAfloat))
            {
                var level = new ViewLevelAfloat(visitor.Key);
                foreach (var p in visitor.Select(v => v.ViewLBPoint))
                {
                    // The point equal to its group's last gets a colour from the pool; the rest
                    // are gray.
                    var markerPos = CreateMarker(new PointLatLng(p.PointGeo.Lat, p.PointGeo.Lng), p == visitor.Last().ViewLBPoint);
                    markerPos.Tag = 1;
                    // Speed is cut to an int, and the time is shown as hh:mm, e.g. 8 h 5 min gives
                    // "08:05".
                    markerPos.ToolTipText = "نام ويزيتور: " + (level.NameLevelAfloat ?? level.name) + "\n" + "تاريخ حركت : " + p.PointDate + "\n" + "زمان حركت : " + p.PointTime.ToString(@"hh\:mm") +
                        "\n" + "سرعت حركت : " + (int)p.PointLBMeter.SpeedLBMeterCount + "\n" + "وضعيت باتري : " + p.PowerData.PtBattryLevel + "%" + "\n";
                    marker.Markers.Add(markerPos);
                }
            }
            // Fits the view to all markers, replacing the zoom of 15 that SetMapControl left.
            gMap1.ZoomAndCenterMarkers(marker.Id);
        }

        private void SetMapControl()
        {
            gMap1.DragButton = MouseButtons.Left;
            gMap1.CanDragMap = true;
            gMap1.MapScaleInfoEnabled = false;
            gMap1.ZoomAndCenterMarkers("marker");
            gMap1.MinZoom = 1;
            gMap1.MaxZoom = 25;
            gMap1.Zoom = 1;
            gMap1.ShowToolTipMode = ChBoxFixToolTipMode.Checked ? MarkerTooltipMode.Always : MarkerTooltipMode.OnMouseOver;

            // The zoom goes to 1 and then to 15, so it ends at 15 until LoadPoint refits it.
            gMap1.Zoom = 15;
        }

        GMarkerGoogleType CreateRandomColor()
        {
            // Lists every GMarkerGoogleType value on each call, as the source for refilling the
            // pool.
            List<ListCombo> ListListCombo = new List<ListCombo>();
            foreach (GMarkerGoogleType item in Enum.GetValues(typeof(GMarkerGoogleType)))
            {
                ListListCombo.Add(new ListCombo { ID = (int)item });
            }
            if (lst == null)
            {
                r = new Random();
                lst = new List<ListCombo>(ListListCombo);
            }

            if (lst.Count == 0)
                lst = new List<ListCombo>(ListListCombo);

            // With 3 colours left, Next(3) picks index 0 to 2 and removes it, so no colour repeats
            // until the pool empties and is refilled.
            int n = r.Next(lst.Count);
            int id = (int)lst[n].ID;
            lst.RemoveAt(n);
            return (GMarkerGoogleType)id;
        }

        private void LoadMap()
        {
            // Clearing drops every marker of the previous Show, timer markers included.
            marker.Markers.Clear();
            gMap1.Overlays.Add(marker);
        }

        /// <summary>The points of the date of the visitor (or all), from the start to the end time (an empty bound is
        /// open); in last-point mode only each visitor's last point.</summary>
        private void LoadDate()
        {
            TimeSpan from, to;
            // An empty or unparseable bound counts as open: a start of "8:30" with an empty end
            // keeps points at 08:30 or later.
            bool hasFrom = TimeSpan.TryParse(StartTime, out from), hasTo = TimeSpan.TryParse(EndTime, out to);
            listP = objDBLevelAfloatPoint.GetList(new TbMarketerPoint { PointDate = Date, IDLevelAfloat = ViewVisitor.CurrentLevelAfloat.IDLevelAfloat })
                .Where(p => LastPoint || ((!hasFrom || p.ViewLBPoint.PointTime >= from) && (!hasTo || p.ViewLBPoint.PointTime <= to))).ToList();
            if (LastPoint)
                listP = listP.GroupBy(p => p.ViewLBPoint.IDLevelAfloat).Select(g => g.Last()).ToList();
        }

        private void DoExit()
        {
            if (overlay != null)
            {
                // Remove drops one copy at a time, so the loop repeats until none is left.
                while (gMap1.Overlays.Contains(overlay))

                    gMap1.Overlays.Remove(overlay);

            }
            this.Close();
        }

        private void DoExit(System.Windows.Forms.DialogResult DResult)
        {
        }

        private void DoEnter()
        {
            // Moves focus forward from the provider combo to the next tab stop, searching nested
            // controls and wrapping around.
            CmBoxMapProvider.SelectNextControl(CmBoxMapProvider, true, true, true, true);


        }

        #endregion

        #region Internal Subroutin
        public string OverlayId
        {
            get { return _overLayID; }
        }
        #endregion

        private void ChBoxTimerLodeDate_CheckedChanged(object sender, EventArgs e)
        {
            SetLoadeTimeInterval();
            // The interval is set before enabling, so the first tick already uses the current
            // text.
            this.timerLodeDate.Enabled = this.ChBoxTimerLodeDate.Checked;
        }

        private void TxtLoadeTime_Leave(object sender, EventArgs e)
        {
            SetLoadeTimeInterval();
        }

        void SetLoadeTimeInterval()
        {
            int seconds;
            // Only a positive integer is taken: "5" gives 5000 ms, while "0" or "abc" keep the
            // previous interval.
            if (!TxtLoadeTime.Text.IsNullOrWhiteSpace() && int.TryParse(TxtLoadeTime.Text, out seconds) && seconds > 0)
            {
                timerLodeDate.Interval = 1000 * seconds;
            }
        }
        private void timerLodeDate_Tick(object sender, EventArgs e)
        {
            if (ViewVisitor == null || ViewVisitor.CurrentLevelAfloat == null)
                return;

            TbMarketerPoint objPoint = new TbMarketerPoint();
            objPoint.PointDate = Date;
            objPoint.IDLevelAfloat = ViewVisitor.CurrentLevelAfloat.IDLevelAfloat;
            // Reads every point of the date with no time filter and replaces the list Show built.
            listP = objDBLevelAfloatPoint.GetList(objPoint);

            if (listP == null)
                return;

            var f = (from item in listP
                     group item by item.ViewLBPoint.IDLevelAfloat into grp
                     select grp.Key
                         ).ToList();

            // With no points, the markers from the previous tick stay on the map.
            if (marker == null || f.Count == 0)
                return;
            foreach (var item in marker.Markers.ToList())
            {
                // Tag holds a boxed int: 0 marks a timer marker, which is replaced; 1 marks a
                // marker from Show, which is kept.
                if ((int)item.Tag == 0)
                    marker.Markers.Remove(item);
            }

            foreach (var item in f)
            {
                // Takes the last point of this visitor in the order GetList returned.
                var Lastpoint = (from z in listP
                                 where z.ViewLBPoint.IDLevelAfloat == item
                                 select z).LastOrDefault();
                if (Lastpoint == null)
                    continue;

                PointLatLng lbPos = new PointLatLng(Lastpoint.ViewLBPoint.PointGeo.Lat,
                               Lastpoint.ViewLBPoint.PointGeo.Lng);
                var markerPos = CreateMarker(lbPos, true);
                {
                    // The text uses the name held in ViewVisitor for every visitor group, not a
                    // name looked up per point.
                    string NameVisitor = ViewVisitor.CurrentLevelAfloat.NameLevelAfloat;
                    string FamilyVisitor = ViewVisitor.CurrentLevelAfloat.FamilyLevelAfloat;

                    markerPos.Tag = 0;
                    // Hours and minutes are padded to two digits, so 8 h 5 min shows as "08:05".
                    markerPos.ToolTipText = "نام ويزيتور: " + NameVisitor + " " + FamilyVisitor +
                            "\n" + "تاريخ حركت : " + Lastpoint.ViewLBPoint.PointDate + "\n" +  "زمان حركت : " + string.Format("{0:00}", Lastpoint.ViewLBPoint.PointTime.Hours) + ":" + string.Format("{0:00}", Lastpoint.ViewLBPoint.PointTime.Minutes) +
                            "\n" + "سرعت حركت : " + ((int)Lastpoint.ViewLBPoint.PointLBMeter.SpeedLBMeterCount).ToString() + "\n" +
                        "وضعيت باتري : " + Lastpoint.ViewLBPoint.PowerData.PtBattryLevel + "%" + "\n"  ;

                    markerPos.ToolTipMode = MarkerTooltipMode.OnMouseOver;

                    marker.Markers.Add(markerPos);
                    markerPos.IsHitTestVisible = true;
                    gMap1.ZoomAndCenterMarkers(marker.Id);
                    // Adds the overlay back if it is missing, for example after the overlays were
                    // cleared.
                    if (!gMap1.Overlays.Contains(marker))
                        gMap1.Overlays.Add(marker);
                }
            }

        }



    }
}
