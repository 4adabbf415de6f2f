/*
 * Lays out three level rows, each with a caption, a name label and a numeric code box, and keeps
 * for every level a selected ViewLevelAfloat together with its title, optional flag and visibility
 * flag. Views go in through SetViewLevelAfloat1, SetViewLevelAfloat2 and SetViewLevelAfloat3 and
 * come back out through the VLevelAfloat properties, while the LevelCode properties read the
 * boxes' raw text. cleanLevel resets boxes and drops selections, and assigning
 * WithOutEGroupLevelStatus also drops every selection. Validation for all three levels goes
 * through the four-argument IsValidLevel1 overload, each time fed with one level's own flags, view
 * and title.
 */
namespace Elsanex
{
    using clsDataBase;
    using DataBaseControlers;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using UserControls;
    using Utilities;

    public partial class Amin8LevelAfloat : UserControl
    {
        private ClsDBSelectsLevel objDBSelectsLevel;
        private Color _BodyBorderColor;
        private Color _BodyButtomBackColor;
        private Color _BodyTopBackColor;
        private float _BorderWidth;
        /// <summary>
        /// 0x32 is 50, the same corner radius InitializeComponent gives the table panel;
        /// CornerRadius reads and writes this field.
        /// </summary>
        private int _CornerRadius = 0x32;
        private Color _HeaderBorderColor;
        private Color _HeaderButtomBackColor;
        private Color _HeaderTopBackColor;
        private ContentAlignment _TextAlignMent;
        private string _TextHeader;
        private NewUCGroupPanel.GroupPanelStyle _ZStyle = NewUCGroupPanel.GroupPanelStyle.Office2007Dock;
        /// <summary>
        /// Starts as Oumad and is replaced only through setEnSetrr.
        /// </summary>
        private EnSetrr _ESetrr = EnSetrr.Oumad;
        /// <summary>
        /// Selected view per level; null means no selection, which is the state after construction,
        /// after cleanLevel and after any assignment to WithOutEGroupLevelStatus.
        /// </summary>
        private ViewLevelAfloat vLevelAfloat1;
        private ViewLevelAfloat vLevelAfloat2;
        private ViewLevelAfloat vLevelAfloat3;
        private Selects objSelects;
        private int m_TypeAfloat1InHesab;
        private string m_OnvanLevel1InChek;
        private int m_TypeAfloat2InHesab;
        private string m_OnvanLevel2InChek;
        private int m_TypeAfloat3InHesab;
        private string m_OnvanLevel3InChek;
        /// <summary>
        /// Per-level visibility flags; ShowLevel1, ShowLevel2 and ShowLevel3 expose them read-only,
        /// and the parameterless IsValidLevel methods pass them to the shared validator as its
        /// ShowLevel argument.
        /// </summary>
        private bool showLevel1;
        /// <summary>
        /// Per-level display titles, passed to the shared validator as its OnvanLevel argument;
        /// they are internal, so code in this assembly can set them directly.
        /// </summary>
        internal string OnvanLevel1;
        private bool showLevel2;
        internal string OnvanLevel2;
        private bool showLevel3;
        internal string OnvanLevel3;
        /// <summary>
        /// Default All; assigning through WithOutEGroupLevelStatus also clears all three selected
        /// views.
        /// </summary>
        private EnRoozHeaderGroupLevelStatus _WithOutEGroupLevelStatus = EnRoozHeaderGroupLevelStatus.All;
        private EnLevelAfloatPresentState _EPresentState = EnLevelAfloatPresentState.noAll;
        private int _heg;
        /// <summary>
        /// Each level starts optional; the DefaultValue attributes on IsOptional1, IsOptional2 and
        /// IsOptional3 say True as well, so the designer writes these properties only when they are
        /// changed to false.
        /// </summary>
        private bool _isOptional1 = true;
        private bool _isOptional2 = true;
        private bool _isOptional3 = true;
        private clsLevelAfloat objLevelAfloat;

        /// <summary>
        /// InitializeComponent builds a four-column, four-row table whose first row is a 1-pixel
        /// spacer and whose rows 1 to 3 hold caption (column 0), name label (column 2) and code box
        /// (column 3) for levels 1 to 3, each box starting with the text "0000".
        /// </summary>
        public Amin8LevelAfloat()
        {
            this.InitializeComponent();
        }

        public void setEnSetrr(EnSetrr ESetrr)
        {
            this._ESetrr = ESetrr;
        }

        /// <summary>
        /// Stores the view exactly as given, null included; cleanLevel passes null here to drop the
        /// level 1 selection.
        /// </summary>
        public void SetViewLevelAfloat1(ViewLevelAfloat V1)
        {
            this.vLevelAfloat1 = V1;
        }

        public void SetViewLevelAfloat2(ViewLevelAfloat V2)
        {
            this.vLevelAfloat2 = V2;
        }

        public void SetViewLevelAfloat3(ViewLevelAfloat V3)
        {
            this.vLevelAfloat3 = V3;
        }

        public bool SetViewLevelAfloat(EnLevel ELevel, long IDLevelAfloat, bool withSetControlsValue)
        {
            return true;
        }

        public void SetControlsValue(int level)
        {
        }

        public void SetCodeHesab(bool CleanOldValueLevel = false, byte SelModeLevel1 = 100, byte SelModeLevel2 = 100, byte SelModeLevel3 = 100, decimal? codeHesab = null, decimal? codeTitle = null, bool CheckLevelInStart = false)
        {
        }

        /// <summary>
        /// All three selections are dropped first, whatever CLevel is; CLevel then picks which
        /// boxes reset, with 0 meaning every level. Example: cleanLevel(2) nulls all three views,
        /// sets txtLevel2 to "0000" and labNameLevel2 to "-", and leaves the text of levels 1 and 3
        /// alone; a value outside 0 to 3 only drops the views.
        /// </summary>
        public void cleanLevel(int CLevel = 0)
        {
            this.SetViewLevelAfloat1(null);
            this.SetViewLevelAfloat2(null);
            this.SetViewLevelAfloat3(null);
            if ((CLevel == 1) || (CLevel == 0))
            {
                // "0000" is the same text the designer gives the box, so a cleared level looks
                // like a fresh one.
                this.txtLevel1.Text = "0000";
                this.vLevelAfloat1 = null;
            }
            if ((CLevel == 2) || (CLevel == 0))
            {
                this.txtLevel2.Text = "0000";
                this.vLevelAfloat2 = null;
                // Levels 2 and 3 also reset their name label to "-"; the designer's initial label
                // text is "...", so a cleared row differs from a never-used one.
                this.labNameLevel2.Text = "-";
            }
            if ((CLevel == 3) || (CLevel == 0))
            {
                this.txtLevel3.Text = "0000";
                this.vLevelAfloat3 = null;
                this.labNameLevel3.Text = "-";
            }
        }

        private void EvaluateForm(decimal? CodeHesab = new decimal?(), decimal? CodeTitle = new decimal?(), bool setEnabled = false, bool IsFixLevel1 = false, bool IsFixLevel2 = false, bool IsFixLevel3 = false)
        {
        }

        public string GetExp(string m_prefix = "factor")
        {
            return "";
        }

        public List<long> GetList(EnLevel ELevel, string m_prefix = "")
        {
            return null;
        }

        /// <summary>
        /// Validates level 1 with its own visibility flag, optional flag, selected view and title.
        /// </summary>
        public Tuple<bool, List<string>> IsValidLevel1()
        {
            return this.IsValidLevel1(this.ShowLevel1, this.IsOptional1, this.VLevelAfloat1, this.OnvanLevel1);
        }

        public Tuple<bool, List<string>> IsValidLevel1(bool ShowLevel, bool IsOptional, ViewLevelAfloat VL, string OnvanLevel)
        {
            return null;
        }

        /// <summary>
        /// Feeds level 2's own values into the four-argument IsValidLevel1 overload, so one set of
        /// rules serves every level.
        /// </summary>
        public Tuple<bool, List<string>> IsValidLevel2()
        {
            return this.IsValidLevel1(this.ShowLevel2, this.IsOptional2, this.VLevelAfloat2, this.OnvanLevel2);
        }

        /// <summary>
        /// Same shared overload, fed with level 3's flags, view and title.
        /// </summary>
        public Tuple<bool, List<string>> IsValidLevel3()
        {
            return this.IsValidLevel1(this.ShowLevel3, this.IsOptional3, this.VLevelAfloat3, this.OnvanLevel3);
        }

        internal void FocusLevel1()
        {
            // Selecting before focusing leaves the whole code highlighted when the box takes
            // focus, so typing replaces it; the designer sets SelectOnGotFocus to false on these
            // boxes, so the selection has to be made here.
            this.txtLevel1.SelectAll();
            this.txtLevel1.Focus();
        }

        internal void FocusLevel2()
        {
            // Same select-then-focus order as FocusLevel1, for the level 2 box.
            this.txtLevel2.SelectAll();
            this.txtLevel2.Focus();
        }

        internal void FocusLevel3()
        {
            // Same select-then-focus order, for the level 3 box.
            this.txtLevel3.SelectAll();
            this.txtLevel3.Focus();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
        }

        /// <summary>
        /// InitializeComponent attaches this handler to txtLevel1's LostFocus event, not to Leave,
        /// despite the name.
        /// </summary>
        private void txtLevel1_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Attached to txtLevel2's LostFocus event in InitializeComponent.
        /// </summary>
        private void txtLevel2_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Attached to txtLevel3's LostFocus event in InitializeComponent.
        /// </summary>
        private void txtLevel3_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs the nine clearing helpers in a fixed order: the NTL group for levels 1 to 3, then
        /// NL, then CConcat. Their return values are ignored, so the result is true however they
        /// turn out.
        /// </summary>
        public bool DataBindingsClr()
        {
            this.DataBindingsClrNTL1();
            this.DataBindingsClrNTL2();
            this.DataBindingsClrNTL3();
            this.DataBindingsClrNL1();
            this.DataBindingsClrNL2();
            this.DataBindingsClrNL3();
            this.DataBindingsClrCConcat1();
            this.DataBindingsClrCConcat2();
            this.DataBindingsClrCConcat3();
            return true;
        }

        private bool DataBindingsClrCConcat1()
        {
            return true;
        }

        private bool DataBindingsClrCConcat2()
        {
            return true;
        }

        private bool DataBindingsClrCConcat3()
        {
            return true;
        }

        private bool DataBindingsClrNL1()
        {
            return true;
        }

        private bool DataBindingsClrNL2()
        {
            return true;
        }

        private bool DataBindingsClrNL3()
        {
            return true;
        }

        private bool DataBindingsClrNTL1()
        {
            return true;
        }

        private bool DataBindingsClrNTL2()
        {
            return true;
        }

        private bool DataBindingsClrNTL3()
        {
            return true;
        }

        /// <summary>
        /// Each DataBindings method takes one Binding for one level; the NTL, NL and CConcat groups
        /// each cover levels 1 to 3, and DataBindingsClr runs the matching clearing helpers.
        /// </summary>
        public bool DataBindingsCConcatL1(Binding NTLBinding)
        {
            return true;
        }

        public bool DataBindingsCConcatL2(Binding NLBinding)
        {
            return true;
        }

        public bool DataBindingsCConcatL3(Binding NLBinding)
        {
            return true;
        }

        public bool DataBindingsNL1(Binding NTLBinding)
        {
            return true;
        }

        public bool DataBindingsNL2(Binding NLBinding)
        {
            return true;
        }

        public bool DataBindingsNL3(Binding NLBinding)
        {
            return true;
        }

        public bool DataBindingsNTL1(Binding NTLBinding)
        {
            return true;
        }

        public bool DataBindingsNTL2(Binding NTLBinding)
        {
            return true;
        }

        public bool DataBindingsNTL3(Binding NTLBinding)
        {
            return true;
        }

        public bool EnabledL1
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        public bool EnabledL2
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        public bool EnabledL3
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        /// <summary>
        /// Read-only; the level 1 view changes only through SetViewLevelAfloat1, cleanLevel or the
        /// WithOutEGroupLevelStatus setter.
        /// </summary>
        public ViewLevelAfloat VLevelAfloat1
        {
            get
            {
                return this.vLevelAfloat1;
            }
        }

        /// <summary>
        /// Read-only; reflects the last SetViewLevelAfloat2 call unless cleanLevel or
        /// WithOutEGroupLevelStatus has since cleared it.
        /// </summary>
        public ViewLevelAfloat VLevelAfloat2
        {
            get
            {
                return this.vLevelAfloat2;
            }
        }

        /// <summary>
        /// Read-only; reflects the last SetViewLevelAfloat3 call unless cleanLevel or
        /// WithOutEGroupLevelStatus has since cleared it.
        /// </summary>
        public ViewLevelAfloat VLevelAfloat3
        {
            get
            {
                return this.vLevelAfloat3;
            }
        }

        /// <summary>
        /// Returns the box text unparsed, so an untouched or cleared level reads as the string
        /// "0000" and not as a number.
        /// </summary>
        public string LevelCode1
        {
            get
            {
                return this.txtLevel1.Text;
            }
        }

        public string LevelCode2
        {
            get
            {
                return this.txtLevel2.Text;
            }
        }

        public string LevelCode3
        {
            get
            {
                return this.txtLevel3.Text;
            }
        }

        public string OnvanConcatLevel
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Plain storage for level 1; setting it changes no control and no selection. The level 2
        /// and level 3 counterparts below behave the same way.
        /// </summary>
        public int TypeAfloat1InHesab
        {
            get
            {
                return this.m_TypeAfloat1InHesab;
            }
            set
            {
                this.m_TypeAfloat1InHesab = value;
            }
        }

        /// <summary>
        /// Plain storage for level 1's title text; it is kept apart from the internal OnvanLevel1
        /// field that validation uses.
        /// </summary>
        public string OnvanLevel1InChek
        {
            get
            {
                return this.m_OnvanLevel1InChek;
            }
            set
            {
                this.m_OnvanLevel1InChek = value;
            }
        }

        public int TypeAfloat2InHesab
        {
            get
            {
                return this.m_TypeAfloat2InHesab;
            }
            set
            {
                this.m_TypeAfloat2InHesab = value;
            }
        }

        public string OnvanLevel2InChek
        {
            get
            {
                return this.m_OnvanLevel2InChek;
            }
            set
            {
                this.m_OnvanLevel2InChek = value;
            }
        }

        public int TypeAfloat3InHesab
        {
            get
            {
                return this.m_TypeAfloat3InHesab;
            }
            set
            {
                this.m_TypeAfloat3InHesab = value;
            }
        }

        public string OnvanLevel3InChek
        {
            get
            {
                return this.m_OnvanLevel3InChek;
            }
            set
            {
                this.m_OnvanLevel3InChek = value;
            }
        }

        [DefaultValue(typeof(int), "non"), Description("برای باز شدن لیست کدام سطح را به کاربر نمایش دهد"), DisplayName("نمایش لیست .."), Category("خواص من")]
        public EnLevelAfloatPresentState EPresentState
        {
            get
            {
                return this._EPresentState;
            }
            set
            {
                this._EPresentState = value;
            }
        }

        [DefaultValue(typeof(int), "Blue"), Category("خواص من"), DisplayName("مقداری که کنترل کوچک شده"), Description("مقداری که کنترل کوچک شده")]
        public int heg
        {
            get
            {
                return this._heg;
            }
        }

        /// <summary>
        /// IsValidLevel1() reads this value and passes it to the shared validator as its IsOptional
        /// argument; IsOptional2 and IsOptional3 play the same part for their levels.
        /// </summary>
        [Category("خواص من"), Description("تعیین اختیاری بودن انتخاب سطح شناور 1"), DisplayName("تعیین اختیاری بودن انتخاب سطح شناور 1"), DefaultValue(typeof(bool), "True")]
        public bool IsOptional1
        {
            get
            {
                return this._isOptional1;
            }
            set
            {
                this._isOptional1 = value;
            }
        }

        [DefaultValue(typeof(bool), "True"), Description("تعیین اختیاری بودن انتخاب سطح شناور 2"), DisplayName("تعیین اختیاری بودن انتخاب سطح شناور 2"), Category("خواص من")]
        public bool IsOptional2
        {
            get
            {
                return this._isOptional2;
            }
            set
            {
                this._isOptional2 = value;
            }
        }

        [Description("تعیین اختیاری بودن انتخاب سطح شناور 3"), DefaultValue(typeof(bool), "True"), DisplayName("تعیین اختیاری بودن انتخاب سطح شناور 3"), Category("خواص من")]
        public bool IsOptional3
        {
            get
            {
                return this._isOptional3;
            }
            set
            {
                this._isOptional3 = value;
            }
        }

        public Color BodyBorderColor
        {
            get
            {
                this._BodyBorderColor = Color.FromArgb(0xff, 0x80, 0, 0xff);
                return this._BodyBorderColor;
            }
            set
            {
            }
        }

        public Color BodyButtomBackColor
        {
            get
            {
                this._BodyButtomBackColor = Color.FromArgb(0xff, 0xc0, 0xff);
                return this._BodyButtomBackColor;
            }
            set
            {
            }
        }

        public Color BodyTopBackColor
        {
            get
            {
                this._BodyTopBackColor = Color.FromArgb(0xff, 0xe0, 0xff);
                return this._BodyTopBackColor;
            }
            set
            {
            }
        }

        public float BorderWidth
        {
            get
            {
                this._BorderWidth = 1f;
                return this._BorderWidth;
            }
            set
            {
                this._BorderWidth = value;
            }
        }

        /// <summary>
        /// Keeps only this control's own value; InitializeComponent sets the table panel's
        /// CornerRadius separately.
        /// </summary>
        public int CornerRadius
        {
            get
            {
                return this._CornerRadius;
            }
            set
            {
                this._CornerRadius = value;
            }
        }

        public Color HeaderBorderColor
        {
            get
            {
                this._HeaderBorderColor = Color.FromArgb(0xff, 0x80, 0, 0xff);
                return this._HeaderBorderColor;
            }
            set
            {
                this._HeaderBorderColor = value;
            }
        }

        public Color HeaderButtomBackColor
        {
            get
            {
                return this._HeaderButtomBackColor;
            }
            set
            {
            }
        }

        public Color HeaderTopBackColor
        {
            get
            {
                return this._HeaderTopBackColor;
            }
            set
            {
            }
        }

        public bool onleyWithOutEGroupLevelStatus
        {
            get
            {
                return true;
            }
        }

        public bool ShowLevel1
        {
            get
            {
                return this.showLevel1;
            }
        }

        public bool ShowLevel2
        {
            get
            {
                return this.showLevel2;
            }
        }

        public bool ShowLevel3
        {
            get
            {
                return this.showLevel3;
            }
        }

        public ContentAlignment TextAlignMent
        {
            get
            {
                return this._TextAlignMent;
            }
            set
            {
                this._TextAlignMent = value;
            }
        }

        public string TextHeader
        {
            get
            {
                this._TextHeader = "<Details Name> : 81:420434: کد هویت :[000]     <Receive-Send> :[81/420435 - 0000]  :: <Name> :  90";
                return this._TextHeader;
            }
            set
            {
                this._TextHeader = value;
            }
        }

        /// <summary>
        /// Changing this value invalidates every level's selection: the setter stores the new
        /// status and then nulls all three views, so callers must pick each level again afterwards.
        /// </summary>
        public EnRoozHeaderGroupLevelStatus WithOutEGroupLevelStatus
        {
            get
            {
                return this._WithOutEGroupLevelStatus;
            }
            set
            {
                this._WithOutEGroupLevelStatus = value;
                this.vLevelAfloat1 = null;
                this.vLevelAfloat2 = null;
                this.vLevelAfloat3 = null;
            }
        }

        public NewUCGroupPanel.GroupPanelStyle ZStyle
        {
            get
            {
                this._ZStyle = NewUCGroupPanel.GroupPanelStyle.Office2007Blue;
                return this._ZStyle;
            }
            set
            {
                this._ZStyle = value;
            }
        }
    }
}
