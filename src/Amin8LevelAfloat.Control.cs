/*
 * Holds up to three account-level codes, each typed into its own text box with a name label, and
 * keeps one ViewLevelAfloat per level as that level's chosen record. A level is loaded by handing
 * in a view, or by an ID through SetViewLevelAfloat, which can then copy the code and name into
 * the box and label. cleanLevel empties a box, sets its label to "..." and nulls its view. That
 * "..." label text is the marker that OnvanConcatLevel, GetExp and the Focus methods read to tell
 * which levels hold data.
 */
using System;
using System.Windows.Forms;
using clsDataBase;
using Utilities;
using System.ComponentModel;
using DataBaseControlers;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Elsanex
{
    public partial class Amin8LevelAfloat : UserControl
    {
        #region global variable
        /// <summary>
        /// The setter stores the new state and calls Invalidate, so the control repaints with it.
        /// </summary>
        [Category("خواص من")]
        [DisplayName("نمایش لیست ..")]
        [Description("برای باز شدن لیست کدام سطح را به کاربر نمایش دهد")]
        [DefaultValue(EnLevelAfloatPresentState.non)]
        public EnLevelAfloatPresentState EPresentState
        {
            get { return _EPresentState; }
            set
            {
                _EPresentState = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Read-only: there is no setter, so the value changes only through the _heg field itself.
        /// </summary>
        [Category("خواص من")]
        [DisplayName("مقداری که کنترل کوچک شده")]
        [Description("مقداری که کنترل کوچک شده")]
        [DefaultValue("Blue")]
        public int heg { get { return _heg; } }

        /// <summary>
        /// When true, IsValidLevel1 also requires vLevelAfloat1 to be set once the box validates,
        /// and EvaluateForm sends 0 for this level instead of 100. When false, the level passes as
        /// soon as its box validates.
        /// </summary>
        [DefaultValue(true)]
        [DisplayName("تعیین اختیاری بودن انتخاب سطح شناور 1")]
        [Category("خواص من")]
        [Description("تعیین اختیاری بودن انتخاب سطح شناور 1")]
        public bool IsOptional1
        {
            get { return _isOptional1; }
            set
            {
                _isOptional1 = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// Same rule as IsOptional1, applied to level 2, vLevelAfloat2 and IsValidLevel2.
        /// </summary>
        [DefaultValue(true)]
        [DisplayName("تعیین اختیاری بودن انتخاب سطح شناور 2")]
        [Category("خواص من")]
        [Description("تعیین اختیاری بودن انتخاب سطح شناور 2")]
        public bool IsOptional2
        {
            get { return _isOptional2; }
            set
            {
                _isOptional2 = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// Same rule as IsOptional1, applied to level 3, vLevelAfloat3 and IsValidLevel3.
        /// </summary>
        [DefaultValue(true)]
        [DisplayName("تعیین اختیاری بودن انتخاب سطح شناور 3")]
        [Description("تعیین اختیاری بودن انتخاب سطح شناور 3")]
        [Category("خواص من")]
        public bool IsOptional3
        {
            get { return _isOptional3; }
            set
            {
                _isOptional3 = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Its DsSelectSettingsLevel data set is the source of every binding OnCreateControl makes
        /// for the three boxes and labels.
        /// </summary>
        ClsDBSelectsLevel objDBSelectsLevel = new ClsDBSelectsLevel();

        /// <summary>
        /// Appearance values for body, header, border, corners and header text, each exposed
        /// through a property below.
        /// </summary>
        private Color _BodyBorderColor;
        private Color _BodyButtomBackColor;
        private Color _BodyTopBackColor;
        private float _BorderWidth;
        private int _CornerRadius;
        private Color _HeaderBorderColor;
        private Color _HeaderButtomBackColor;
        private Color _HeaderTopBackColor;
        private ContentAlignment _TextAlignMent;
        private string _TextHeader;
        private UserControls.NewUCGroupPanel.GroupPanelStyle _ZStyle;

        /// <summary>
        /// Copied into all three views by setEnSetrr.
        /// </summary>
        private Utilities.EnSetrr _ESetrr;

        /// <summary>
        /// The chosen record for each level; null means the level has no selection. IsValidLevelN
        /// and EvaluateForm test for null, while GetList, SetControlsValue and setEnSetrr read the
        /// view directly, so it must be set before they run for that level.
        /// </summary>
        ViewLevelAfloat vLevelAfloat1;
        ViewLevelAfloat vLevelAfloat2;
        ViewLevelAfloat vLevelAfloat3;
        /// <summary>
        /// Used by GetExp to turn a level-name enum into the column name put in the filter
        /// expression.
        /// </summary>
        Selects objSelects = new Selects();
        /// <summary>
        /// Backing fields for the TypeAfloatNInHesab and OnvanLevelNInChek properties, which only
        /// store and return them.
        /// </summary>
        int m_TypeAfloat1InHesab;
        string m_OnvanLevel1InChek;
        int m_TypeAfloat2InHesab;
        string m_OnvanLevel2InChek;
        int m_TypeAfloat3InHesab;
        string m_OnvanLevel3InChek;
        /// <summary>
        /// Exposed read-only through ShowLevel1, ShowLevel2 and ShowLevel3.
        /// </summary>
        bool showLevel1;
        internal string OnvanLevel1;
        bool showLevel2;
        internal string OnvanLevel2;
        bool showLevel3;
        internal string OnvanLevel3;
        /// <summary>
        /// Backing field for WithOutEGroupLevelStatus, which only stores and returns it.
        /// </summary>
        private EnRoozHeaderGroupLevelStatus _WithOutEGroupLevelStatus;
        private EnLevelAfloatPresentState _EPresentState;
        private int _heg;
        private bool _isOptional1;
        private bool _isOptional2;
        private bool _isOptional3;
        private clsLevelAfloat objLevelAfloat;
        #endregion variable


        #region Public Property
        /// <summary>
        /// The getter reports only the text box. The setter enables or disables the box, the
        /// caption label and the name label together, so the whole level changes as a unit.
        /// </summary>
        public bool EnabledL1
        {
            get { return txtLevel1.Enabled; }
            set
            {
                txtLevel1.Enabled = value;
                labLevel1.Enabled = value;
                labNameLevel1.Enabled = value;
            }
        }
        /// <summary>
        /// Same as EnabledL1, for the level-2 box and labels.
        /// </summary>
        public bool EnabledL2
        {
            get { return txtLevel2.Enabled; }
            set
            {
                txtLevel2.Enabled = value;
                labLevel2.Enabled = value;
                labNameLevel2.Enabled = value;
            }
        }
        /// <summary>
        /// Same as EnabledL1, for the level-3 box and labels.
        /// </summary>
        public bool EnabledL3
        {
            get { return txtLevel3.Enabled; }
            set
            {
                txtLevel3.Enabled = value;
                labLevel3.Enabled = value;
                labNameLevel3.Enabled = value;
            }
        }



        /// <summary>
        /// Each appearance property from here on stores its value and calls Invalidate, so the
        /// control repaints with the new setting.
        /// </summary>
        public Color BodyBorderColor
        {
            get
            {
                return _BodyBorderColor;
            }
            set
            {
                _BodyBorderColor = value;
                this.Invalidate();
            }
        }
        public Color BodyButtomBackColor
        {
            get
            {
                return _BodyButtomBackColor;
            }
            set
            {
                _BodyButtomBackColor = value;
                this.Invalidate();
            }
        }
        public Color BodyTopBackColor
        {
            get
            {
                return _BodyTopBackColor;
            }
            set
            {
                _BodyTopBackColor = value;
                this.Invalidate();
            }
        }
        public float BorderWidth
        {
            get
            {
                return _BorderWidth;
            }
            set
            {
                _BorderWidth = value;
                this.Invalidate();
            }
        }
        public int CornerRadius
        {
            get
            {
                return _CornerRadius;
            }
            set
            {
                _CornerRadius = value;
                this.Invalidate();
            }
        }
        public Color HeaderBorderColor
        {
            get
            {
                return _HeaderBorderColor;
            }
            set
            {
                _HeaderBorderColor = value;
                this.Invalidate();
            }
        }
        public Color HeaderButtomBackColor
        {
            get
            {
                return _HeaderButtomBackColor;
            }
            set
            {
                _HeaderButtomBackColor = value;
                this.Invalidate();
            }
        }
        public Color HeaderTopBackColor
        {
            get
            {
                return _HeaderTopBackColor;
            }
            set
            {
                _HeaderTopBackColor = value;
                this.Invalidate();
            }
        }
        public ContentAlignment TextAlignMent
        {
            get
            {
                return _TextAlignMent;
            }
            set
            {
                _TextAlignMent = value;
                this.Invalidate();
            }
        }
        public string TextHeader
        {
            get
            {
                return _TextHeader;
            }
            set
            {
                _TextHeader = value;
                this.Invalidate();
            }
        }
        public UserControls.NewUCGroupPanel.GroupPanelStyle ZStyle
        {
            get
            {
                return _ZStyle;
            }
            set
            {
                _ZStyle = value;
                this.Invalidate();
            }
        }
        #endregion Public Property

        #region Public Method
        /// <summary>
        /// Stores the value and pushes it into all three views, so all three must already be set.
        /// Setting them first through SetViewLevelAfloat1 to 3, or through SetViewLevelAfloat for
        /// each level, meets that.
        /// </summary>
        public void setEnSetrr(EnSetrr ESetrr)
        {
            _ESetrr = ESetrr;
            vLevelAfloat1.ESetrr = _ESetrr;
            vLevelAfloat2.ESetrr = _ESetrr;
            vLevelAfloat3.ESetrr = _ESetrr;
        }
        /// <summary>
        /// Read-only access to the per-level views; they are replaced through SetViewLevelAfloatN,
        /// SetViewLevelAfloat or cleanLevel.
        /// </summary>
        public ViewLevelAfloat VLevelAfloat1 { get { return vLevelAfloat1; } }
        public ViewLevelAfloat VLevelAfloat2 { get { return vLevelAfloat2; } }
        public ViewLevelAfloat VLevelAfloat3 { get { return vLevelAfloat3; } }
        /// <summary>
        /// The level-1 box's current Value, converted with CastToStr; the next two properties do
        /// the same for levels 2 and 3.
        /// </summary>
        public string LevelCode1
        { get { return (this.txtLevel1.Value.CastToStr()); } }

        public string LevelCode2
        { get { return (this.txtLevel2.Value.CastToStr()); } }

        public string LevelCode3
        { get { return (this.txtLevel3.Value.CastToStr()); } }

        /// <summary>
        /// Returns the name of the first level whose trimmed label is not "...", checking level 1,
        /// then level 2, and otherwise level 3. Example: labels "...", "Bank", "Cash" return
        /// "Bank". If all three are "...", level 3's "..." comes back.
        /// </summary>
        public string OnvanConcatLevel
        {
            get
            {
                if ((this.labNameLevel1.Text.Trim() == "...") && (this.labNameLevel2.Text.Trim() == "..."))
                {
                    return this.labNameLevel3.Text;
                }
                else if (this.labNameLevel1.Text.Trim() == "...")
                {
                    return this.labNameLevel2.Text;
                }
                else
                {
                    return this.labNameLevel1.Text;
                }
            }
        }
        /// <summary>
        /// حساب تفصیل بانک
        /// ، 
        /// حساب تفصیل صندوق
        /// ، 
        /// حساب تفصیل همکار
        /// </summary>
        public int TypeAfloat1InHesab
        {
            get { return m_TypeAfloat1InHesab; }
            set { m_TypeAfloat1InHesab = value; }
        }
        /// <summary>
        /// سطح اول دسترسی - شناور اول چک
        /// </summary>
        public string OnvanLevel1InChek
        {
            get { return m_OnvanLevel1InChek; }
            set { m_OnvanLevel1InChek = value; }
        }
        /// <summary>
        /// حساب تفصیل بانک
        /// ، 
        /// حساب تفصیل صندوق
        /// ، 
        /// حساب تفصیل همکار
        /// </summary>
        public int TypeAfloat2InHesab
        {
            get { return m_TypeAfloat2InHesab; }
            set { m_TypeAfloat2InHesab = value; }
        }
        /// <summary>
        /// سطح دوم دسترسی - شناور دوم چک
        /// </summary>
        public string OnvanLevel2InChek
        {
            get { return m_OnvanLevel2InChek; }
            set { m_OnvanLevel2InChek = value; }
        }
        /// <summary>
        /// حساب تفصیل بانک
        /// ، 
        /// حساب تفصیل صندوق
        /// ، 
        /// حساب تفصیل همکار
        /// </summary>
        public int TypeAfloat3InHesab
        {
            get { return m_TypeAfloat3InHesab; }
            set { m_TypeAfloat3InHesab = value; }
        }
        /// <summary>
        /// سطح سوم دسترسی - شناور سوم چک
        /// </summary>
        public string OnvanLevel3InChek
        {
            get { return m_OnvanLevel3InChek; }
            set { m_OnvanLevel3InChek = value; }
        }
        public bool ShowLevel1
        { get { return showLevel1; } }
        public bool ShowLevel2
        { get { return showLevel2; } }
        public bool ShowLevel3
        { get { return showLevel3; } }/// <summary>
        /// "حاصل م تراز سطوح شناور"
        /// </summary>
        public EnRoozHeaderGroupLevelStatus WithOutEGroupLevelStatus
        {
            get { return _WithOutEGroupLevelStatus; }
            set { _WithOutEGroupLevelStatus = value; }
        }
        /// <summary>
        /// از این روابط کنترل استفاده میشود
        /// فقط حاصم تراز سطوح شناور 
        /// </summary>
        public bool onleyWithOutEGroupLevelStatus
        {
            // True when any of eight checks finds a status name inside a box's Tag text. Tarrif
            // and Duty are matched level by level (Tarrif1 and Duty1 in txtLevel1, and so on).
            // Usuri_Manade_Hesab is checked only in txtLevel1 and Usuri_Piss_kharid only in
            // txtLevel2. Contains is a substring test, so a Tag that holds several names matches
            // any one of them.
            get
            {
                return (txtLevel1.Tag.ToStringOrEmpty().Contains(EnRoozHeaderGroupLevelStatus.Tarrif1.ToStringOrEmpty()) ||
                       txtLevel2.Tag.ToStringOrEmpty().Contains(EnRoozHeaderGroupLevelStatus.Tarrif2.ToStringOrEmpty()) ||
                       txtLevel3.Tag.ToStringOrEmpty().Contains(EnRoozHeaderGroupLevelStatus.Tarrif3.ToStringOrEmpty()) ||
                       txtLevel1.Tag.ToStringOrEmpty().Contains(EnRoozHeaderGroupLevelStatus.Duty1.ToStringOrEmpty()) ||
                       txtLevel2.Tag.ToStringOrEmpty().Contains(EnRoozHeaderGroupLevelStatus.Duty2.ToStringOrEmpty()) ||
                       txtLevel3.Tag.ToStringOrEmpty().Contains(EnRoozHeaderGroupLevelStatus.Duty3.ToStringOrEmpty()) ||
                       txtLevel1.Tag.ToStringOrEmpty().Contains(EnRoozHeaderGroupLevelStatus.Usuri_Manade_Hesab.ToStringOrEmpty()) ||
                       txtLevel2.Tag.ToStringOrEmpty().Contains(EnRoozHeaderGroupLevelStatus.Usuri_Piss_kharid.ToStringOrEmpty())
                    );
            }
        }
        #endregion Public Method

        #region constructor and destructor
        /// <summary>
        /// Builds only the child controls; all three views stay null until a caller sets them.
        /// </summary>
        public Amin8LevelAfloat()
        {
            InitializeComponent();
        }

        #endregion constructor and destructor

        #region Select & Set Data & Sub Methodes

        /// <summary>
        /// Stores the view without touching the box or label; call SetControlsValue(1) to show its
        /// code and name. The two methods below do the same for levels 2 and 3.
        /// </summary>
        public void SetViewLevelAfloat1(ViewLevelAfloat V1)
        {
            vLevelAfloat1 = V1;
        }

        public void SetViewLevelAfloat2(ViewLevelAfloat V2)
        {
            vLevelAfloat2 = V2;
        }
        
        public void SetViewLevelAfloat3(ViewLevelAfloat V3)
        {
            vLevelAfloat3 = V3;
        }


        /// <summary>
        /// Set Data VLevel
        /// Select Valid Data Level With IDLevelAfloat
        /// وتمام کنترل های مربوط به آن را ست میکند  VLeveal را با فراخوانی مقدار صحیح 
        /// </summary>
        /// <param name="ELevel"></param>
        /// <param name="IDLevelAfloat"></param>
        /// <param name="withSetControlsValue"></param>
        /// <returns></returns>
        public bool SetViewLevelAfloat(Utilities.EnLevel ELevel, long IDLevelAfloat, bool withSetControlsValue)
        {
            // An ID of 0 is rejected with false before any view is built, so the existing view for
            // that level stays as it was.
            if (IDLevelAfloat == 0)
            {
                return false;
            }
            // An ELevel outside One to Three assigns nothing but still returns true. The text
            // boxes and labels are set through SetControlsValue only when withSetControlsValue is true.
            switch (ELevel)
            {
                case Utilities.EnLevel.One:
                    // The view is built from the ID and replaces any earlier view for this level.
                    // Levels 2 and 3 below follow the same pattern.
                    this.vLevelAfloat1 = new ViewLevelAfloat(IDLevelAfloat);
                    if (withSetControlsValue) SetControlsValue(1);
                    break;
                case Utilities.EnLevel.Two:
                    this.vLevelAfloat2 = new ViewLevelAfloat(IDLevelAfloat);
                    if (withSetControlsValue) SetControlsValue(2);
                    break;
                case Utilities.EnLevel.Three:
                    this.vLevelAfloat3 = new ViewLevelAfloat(IDLevelAfloat);
                    if (withSetControlsValue) SetControlsValue(3);
                    break;
            }
            return true;

        }
        /// <summary>
        /// Copies the view's CodeHesab, converted with CastToStr, into the level's box Text and
        /// NameLevelAfloat into its label. The view for that level must already be set. A level
        /// outside 1 to 3 changes nothing.
        /// </summary>
        public void SetControlsValue(int level)
        {
            switch (level)
            {
                case 1:
                    txtLevel1.Text = this.vLevelAfloat1.CodeHesab.CastToStr();
                    labNameLevel1.Text = this.vLevelAfloat1.NameLevelAfloat;
                    break;
                case 2:
                    txtLevel2.Text = this.vLevelAfloat2.CodeHesab.CastToStr();
                    labNameLevel2.Text = this.vLevelAfloat2.NameLevelAfloat;
                    break;
                case 3:
                    txtLevel3.Text = this.vLevelAfloat3.CodeHesab.CastToStr();
                    labNameLevel3.Text = this.vLevelAfloat3.NameLevelAfloat;
                    break;
            }

        }
        /// <summary>
        /// setCoe and Select Data with cleanOldValueLevel
        /// برای یک کد جدید ست میکند و تمام مقادیر قبلی را پاک میکند CodeHesab
        /// </summary>
        /// <param name="cleanOldValueLevel"></param>
        /// <param name="codeHesab"></param>
        /// <param name="codeTitle"></param>
        public void SetCodeHesab(bool CleanOldValueLevel = false, byte SelModeLevel1 = 100, byte SelModeLevel2 = 100, byte SelModeLevel3 = 100, decimal? codeHesab = null, decimal? codeTitle = null, bool CheckLevelInStart = false)
        {

            // cleanLevel(0) takes its default branch, so all three levels are emptied before the
            // new codes are written.
            if (CleanOldValueLevel == true)
            {
                cleanLevel(0);
            }
            // codeHesab goes to level 1 and codeTitle to level 2; level 3's value is left as it
            // was. Convert.ToDecimal turns a null into 0, so an omitted code becomes 0 rather than
            // an empty box.
            this.txtLevel1.Value = Convert.ToDecimal(codeHesab);
            // A SelMode of 100, the default, becomes nCodeType 255; any other value passes
            // through. Example: SelModeLevel1 = 3 gives nCodeType 3, while leaving it at default
            // gives 255. The same mapping applies to levels 2 and 3.
            txtLevel1.nCodeType = SelModeLevel1 == 100 ? (byte)255 : SelModeLevel1;
            this.txtLevel2.Value = Convert.ToDecimal(codeTitle);
            txtLevel2.nCodeType = SelModeLevel2 == 100 ? (byte)255 : SelModeLevel2;
            txtLevel3.nCodeType = SelModeLevel3 == 100 ? (byte)255 : SelModeLevel3;
            if (CheckLevelInStart == true)
            {
                // The three IsFixLevel flags are true only when the old values were kept, that is
                // when CleanOldValueLevel was false.
                EvaluateForm(codeHesab, codeTitle, true, (CleanOldValueLevel == false), (CleanOldValueLevel == false), (CleanOldValueLevel == false));
            }


        }
        /// <summary>
        /// Evaluate Form With Api Validate Level
        /// </summary>
        /// <param name="CodeHesab"></param>
        /// <param name="CodeTitle"></param>
        /// <param name="setEnabled">فعال و غیر فعال سازی و تغییز کد پس از اصلاح کد ورودی ایجاد میشود</param>
        private void EvaluateForm(decimal? CodeHesab = null, decimal? CodeTitle = null, bool setEnabled = false, bool IsFixLevel1 = false, bool IsFixLevel2 = false, bool IsFixLevel3 = false)
        {
            ValidLevel validLevel;
            // Level 1's Tag chooses the connection. Tarrif1, Duty1 and Usuri_Manade_Hesab use
            // MainForm.strCnnCoreRoozHeader; any other tag uses MainForm.strCnnCore.
            switch (Utilities.Tags.ExtractEnumType(txtLevel1.Tag.ToStringOrEmpty()))
            {
                case Utilities.EnRoozHeaderGroupLevelStatus.Tarrif1:
                case Utilities.EnRoozHeaderGroupLevelStatus.Duty1:
                case Utilities.EnRoozHeaderGroupLevelStatus.Usuri_Manade_Hesab:
                    validLevel = new ValidLevel(MainForm.strCnnCoreRoozHeader);
                    break;

                default:
                    validLevel = new ValidLevel(MainForm.strCnnCore);
                    break;
            }
            // Validation runs only when at least one view is set; a missing view sends a null
            // CodeSpecial for its level.
            if (vLevelAfloat1 != null || vLevelAfloat2 != null || vLevelAfloat3 != null)
            {
                decimal? ses1 = (vLevelAfloat1 == null) ? null : vLevelAfloat1.CodeSpecial;
                decimal? ses2 = (vLevelAfloat2 == null) ? null : vLevelAfloat2.CodeSpecial;
                decimal? ses3 = (vLevelAfloat3 == null) ? null : vLevelAfloat3.CodeSpecial;

                // Each optional flag maps true to 0 and false to 100. Example: IsOptional1 true
                // and IsOptional2 false give cc = 0 and cr = 100.
                byte cc = IsOptional1 ? (byte)0 : (byte)100;
                byte cr = IsOptional2 ? (byte)0 : (byte)100;
                byte cd = IsOptional3 ? (byte)0 : (byte)100;

                String Result = validLevel.DecideToMakeValidCodeHesabBeforeEvaluate(cn1: ses1, IsOptional1: cc, cn2: ses2, IsOptional2: cr, cn3: ses3, IsOptional3: cd, OnsetOfEvent: validLevel.en_setLostFocus);
            }
            // Repaints whether or not validation ran.
            this.Invalidate();
        }


        /// <summary>
        /// Builds m_prefix + column + " = '" + name + "'" from the first level whose label is not
        /// "...", checking level 1, then level 2, and otherwise level 3. The prefix is joined with
        /// no separator, so the default gives "factor" directly followed by the column name.
        /// </summary>
        public string GetExp(string m_prefix = "factor")
        {
            string strExp;
            // Starts at the enum's default value; every branch below overwrites it.
            Utilities.EnLevel ELevel = new Utilities.EnLevel();

            // Exception level names for levels 1, 2 and 3, indexed below by the integer value of
            // the chosen EnLevel.
            Utilities.EnLevelName[] ELevelNames = new Utilities.EnLevelName[3]{Utilities.EnLevelName.L1_Exception1, 
            Utilities.EnLevelName.L2_Exception1,Utilities.EnLevelName.L3_Exception1};

            if (labNameLevel1.Text != "...")
            {
                ELevel = Utilities.EnLevel.One;
                strExp = objSelects.getSLevelName(ELevelNames[(int)ELevel]);
                // Single quotes are doubled so the name stays one quoted literal. Example: Bank's
                // becomes 'Bank''s'.
                strExp += " = '" + labNameLevel1.Text.Replace("'", "''") + "'";
            }
            else if (labNameLevel2.Text != "...")
            {
                ELevel = Utilities.EnLevel.Two;
                strExp = objSelects.getSLevelName(ELevelNames[(int)ELevel]);
                strExp += " = '" + labNameLevel2.Text.Replace("'", "''") + "'";
            }
            else
            {
                ELevel = Utilities.EnLevel.Three;
                strExp = objSelects.getSLevelName(ELevelNames[(int)ELevel]);
                strExp += " = '" + labNameLevel3.Text.Replace("'", "''") + "'";
            }

            return (m_prefix) + (strExp);
        }

        /// <summary>
        /// Returns the IDLevelAfloat of the given level, or all three in order 1, 2, 3 for any
        /// other EnLevel value. Every view it reads must be non-null.
        /// </summary>
        public List<long> GetList(Utilities.EnLevel ELevel, string m_prefix = "")
        {
            //ارائه مقدار مدل
            List<long> sa = new List<long>();
            switch (ELevel)
            {
                case Utilities.EnLevel.One:

                    sa.Add(vLevelAfloat1.IDLevelAfloat);
                    break;
                case Utilities.EnLevel.Two:

                    sa.Add(vLevelAfloat2.IDLevelAfloat);
                    break;
                case Utilities.EnLevel.Three:
                    sa.Add(vLevelAfloat3.IDLevelAfloat);
                    break;
                default:
                    sa.Add(vLevelAfloat1.IDLevelAfloat);
                    sa.Add(vLevelAfloat2.IDLevelAfloat);
                    sa.Add(vLevelAfloat3.IDLevelAfloat);
                    break;
            }
            return sa;
        }

        /// <summary>
        /// A level of 1 to 3 clears only that level; any other number, including the default 0,
        /// clears all three. Clearing sets the box Value to null, the label to the "..." marker and
        /// the view to null.
        /// </summary>
        public void cleanLevel(int CLevel = 0)
        {
            switch (CLevel)
            {
                case 1:
                    this.txtLevel1.Value = null;
                    labNameLevel1.Text = "...";
                    vLevelAfloat1 = null;
                    break;
                case 2:
                    this.txtLevel2.Value = null;
                    labNameLevel2.Text = "...";
                    vLevelAfloat2 = null;
                    break;
                case 3:
                    this.txtLevel3.Value = null;
                    labNameLevel3.Text = "...";
                    vLevelAfloat3 = null;
                    break;
                default:
                    this.txtLevel1.Value = null;
                    labNameLevel1.Text = "...";
                    vLevelAfloat1 = null;
                    this.txtLevel2.Value = null;
                    labNameLevel2.Text = "...";
                    vLevelAfloat2 = null;
                    this.txtLevel3.Value = null;
                    labNameLevel3.Text = "...";
                    vLevelAfloat3 = null;
                    break;
            }
        }
        #endregion

        #region DataBindings
        #region DataBindings(NTLBinding for codeHesab)
        /// <summary>
        /// Binds the level-1 box through DataBindingsNTLDESC with left-to-right text, int.MaxValue
        /// and EnabledCoponent false, and returns the helper's result. The next two methods do the
        /// same for levels 2 and 3.
        /// </summary>
        public bool DataBindingsNTL1(Binding NTLBinding)
        {
            return txtLevel1.DataBindingsNTLDESC(NTLBinding, null, cEnTxtDir.ENxLeft2Right, int.MaxValue, EnabledCoponent: false);
        }

        public bool DataBindingsNTL2(Binding NTLBinding)
        {
            return txtLevel2.DataBindingsNTLDESC(NTLBinding, null, cEnTxtDir.ENxLeft2Right, int.MaxValue, EnabledCoponent: false);
        }

        public bool DataBindingsNTL3(Binding NTLBinding)
        {
            return txtLevel3.DataBindingsNTLDESC(NTLBinding, null, cEnTxtDir.ENxLeft2Right, int.MaxValue, EnabledCoponent: false);
        }
        #endregion
        #region DataBindings(NL for Name Hesab)
        /// <summary>
        /// Binds the label's Text with DataSourceUpdateMode.Never, so label changes are never
        /// written back to the data source.
        /// </summary>
        public bool DataBindingsNL1(Binding NTLBinding)
        {
            return labNameLevel1.DataBindsWithNull(NTLBinding, "Text", DataSourceUpdateMode.Never);
        }

        public bool DataBindingsNL2(Binding NLBinding)
        {
            return labNameLevel2.DataBindsWithNull(NLBinding, "Text", DataSourceUpdateMode.Never);
        }

        public bool DataBindingsNL3(Binding NLBinding)
        {
            return labNameLevel3.DataBindsWithNull(NLBinding, "Text", DataSourceUpdateMode.Never);
        }


        #endregion
        #region DataBindings(CConcatL For NameHesab)
        /// <summary>
        /// Binds the same label Text property, in the same one-way mode, as DataBindingsNL1 to 3.
        /// </summary>
        public bool DataBindingsCConcatL1(Binding NTLBinding)
        {
            return labNameLevel1.DataBindsWithNull(NTLBinding, "Text", DataSourceUpdateMode.Never);
        }

        public bool DataBindingsCConcatL2(Binding NLBinding)
        {
            return labNameLevel2.DataBindsWithNull(NLBinding, "Text", DataSourceUpdateMode.Never);
        }

        public bool DataBindingsCConcatL3(Binding NLBinding)
        {
            return labNameLevel3.DataBindsWithNull(NLBinding, "Text", DataSourceUpdateMode.Never);

        }
        #endregion
        #region DataBindings(Clar for Clear data bindings)
        /// <summary>
        /// The &amp;&amp; chain stops at the first helper that reports bindings left over and
        /// returns false; the helpers after it are not run.
        /// </summary>
        public bool DataBindingsClr()
        {
            return DataBindingsClrNTL1() && DataBindingsClrNTL2() && DataBindingsClrNTL3() &&
                       DataBindingsClrNL1() && DataBindingsClrNL2() && DataBindingsClrNL3() &&
                       DataBindingsClrCConcat1() && DataBindingsClrCConcat2() && DataBindingsClrCConcat3();
        }
        #region NTL Clear
        private bool DataBindingsClrNTL1()
        {
            // Each clear helper first empties the user control's own DataBindings and then the
            // child's, and reports success only when the child has no bindings left.
            DataBindings.Clear();

            txtLevel1.DataBindings.Clear();
            return txtLevel1.DataBindings.Count == 0;
        }

        private bool DataBindingsClrNTL2()
        {
            DataBindings.Clear();

            txtLevel2.DataBindings.Clear();
            return txtLevel2.DataBindings.Count == 0;
        }

        private bool DataBindingsClrNTL3()
        {
            DataBindings.Clear();

            txtLevel3.DataBindings.Clear();
            return txtLevel3.DataBindings.Count == 0;
        }
        #endregion
        #region NL Clear
        private bool DataBindingsClrNL1()
        {
            DataBindings.Clear();

            labNameLevel1.DataBindings.Clear();
            return labNameLevel1.DataBindings.Count == 0;
        }

        private bool DataBindingsClrNL2()
        {
            DataBindings.Clear();

            labNameLevel2.DataBindings.Clear();
            return labNameLevel2.DataBindings.Count == 0;

        }

        private bool DataBindingsClrNL3()
        {
            DataBindings.Clear();

            labNameLevel3.DataBindings.Clear();
            return labNameLevel3.DataBindings.Count == 0;
        }
        #endregion
        #region CConcat Clear
        private bool DataBindingsClrCConcat1()
        {
            DataBindings.Clear();

            labNameLevel1.DataBindings.Clear();
            return labNameLevel1.DataBindings.Count == 0;
        }

        private bool DataBindingsClrCConcat2()
        {
            DataBindings.Clear();

            labNameLevel2.DataBindings.Clear();
            return labNameLevel2.DataBindings.Count == 0;
        }

        private bool DataBindingsClrCConcat3()
        {
            DataBindings.Clear();

            labNameLevel3.DataBindings.Clear();
            return labNameLevel3.DataBindings.Count == 0;
        }
        #endregion
        #endregion DataBindings(Clr for Clear data bindings)
        #endregion

        #region IsEvaluate

        #region IsValidLevel

        #region Level_1
        /// <summary>
        /// Returns (true, [null]) on success or (false, [message]). The box must first pass
        /// ValidateIt with its own Name; when IsOptional1 is set, vLevelAfloat1 must also exist,
        /// otherwise focus moves through FocusLevel1.
        /// </summary>
        public Tuple<bool, List<string>> IsValidLevel1()
        {
            try
            {
                if (txtLevel1.ValidateIt(txtLevel1.Name))
                {
                    if (this.IsOptional1)
                    {
                        if (vLevelAfloat1 != null)
                        {
                            return new Tuple<bool, List<string>>(true, new List<string>() { null });
                        }
                        else
                        {
                            string mess = "سطح اول : در این سطح مقدار معتبر وجود ندارد";
                            FocusLevel1();
                            return new Tuple<bool, List<string>>(false, new List<string>() { mess });
                        }
                    }
                    else
                    {
                        return new Tuple<bool, List<string>>(true, new List<string>() { null });
                    }
                }
                else
                {
                    return new Tuple<bool, List<string>>(false, new List<string>() { "سطح اول : بررسی را تکمیل کنید" });
                }
            }
            catch (Exception ex)
            {
                // Any exception is shown in a modal frmError, which is disposed by the using
                // block, and then returned as a failure carrying the exception message.
                using (frmError frm = new frmError(ex))
                {
                    frm.ShowDialog();
                }
                return new Tuple<bool, List<string>>(false, new List<string>() { ex.Message.ToStringOrEmpty() });
            }
        }
        #endregion

        #region Level_2
        /// <summary>
        /// Same flow as IsValidLevel1 for level 2. On a missing view, FocusLevel2 sends focus to
        /// level 1 instead if level 1's label still shows "...".
        /// </summary>
        public Tuple<bool, List<string>> IsValidLevel2()
        {
            try
            {
                if (txtLevel2.ValidateIt(txtLevel2.Name))
                    if (this.IsOptional2)
                    {
                        if (vLevelAfloat2 != null)
                        {
                            return new Tuple<bool, List<string>>(true, new List<string>() { null });
                        }
                        else
                        {
                            string mess = "سطح دوم : در این سطح مقدار معتبر وجود ندارد";
                            FocusLevel2();
                            return new Tuple<bool, List<string>>(false, new List<string>() { mess });
                        }
                    }
                    else
                    {
                        return new Tuple<bool, List<string>>(true, new List<string>() { null });
                    }
                else
                {
                    return new Tuple<bool, List<string>>(false, new List<string>() { "سطح دوم : بررسی را تکمیل کنید" });
                }
            }
            catch (Exception ex)
            {
                using (frmError frm = new frmError(ex))
                {
                    frm.ShowDialog();
                }
                return new Tuple<bool, List<string>>(false, new List<string>() { ex.Message.ToStringOrEmpty() });
            }
        }
        #endregion

        #region Level_3
        /// <summary>
        /// Same flow as IsValidLevel1 for level 3, with focus chosen by FocusLevel3 from which
        /// labels hold names.
        /// </summary>
        public Tuple<bool, List<string>> IsValidLevel3()
        {
            try
            {
                if (txtLevel3.ValidateIt(txtLevel3.Name))
                {
                    if (this.IsOptional3)
                    {
                        if (vLevelAfloat3 != null)
                        {
                            return new Tuple<bool, List<string>>(true, new List<string>() { null });
                        }
                        else
                        {
                            string mess = "سطح سوم : در این سطح مقدار معتبر وجود ندارد";
                            FocusLevel3();
                            return new Tuple<bool, List<string>>(false, new List<string>() { mess });
                        }
                    }
                    else
                    {
                        return new Tuple<bool, List<string>>(true, new List<string>() { null });
                    }
                }
                else
                {
                    return new Tuple<bool, List<string>>(false, new List<string>() { "سطح سوم : بررسی را تکمیل کنید" });
                }
            }
            catch (Exception ex)
            {
                using (frmError frm = new frmError(ex))
                {
                    frm.ShowDialog();
                }
                return new Tuple<bool, List<string>>(false, new List<string>() { ex.Message.ToStringOrEmpty() });
            }
        }

        #endregion


        /// <summary>
        /// When ShowLevel is true, enables txtLevel1, validates it under OnvanLevel, then runs
        /// IsValidLevel1, which validates the box again under its Name. When false, an optional
        /// level needs VL and its CodeHesab to be non-null, or focus moves to txtLevel1. Every path
        /// works on txtLevel1 whatever level OnvanLevel names.
        /// </summary>
        public Tuple<bool, List<string>> IsValidLevel1(bool ShowLevel, bool IsOptional, ViewLevelAfloat VL, string OnvanLevel)
        {
            try
            {
                if (ShowLevel)
                {
                    txtLevel1.Enabled = true;
                    return txtLevel1.ValidateIt(OnvanLevel) ? IsValidLevel1() : new Tuple<bool, List<string>>(false, new List<string>() { OnvanLevel + " : بررسی را تکمیل کنید" });
                }
                else
                {
                    if (IsOptional)
                    {

                        if (VL == null || VL.CodeHesab == null)
                        {
                            txtLevel1.Focus();
                            return new Tuple<bool, List<string>>(false, new List<string>() { OnvanLevel + " : کد حساب را تعیین کنید" });

                        }
                        else
                        {
                            return new Tuple<bool, List<string>>(true, new List<string>() { null });
                        }
                    }
                    else
                    {
                        return new Tuple<bool, List<string>>(true, new List<string>() { null });
                    }
                }
            }
            catch (Exception ex)
            {
                using (frmError frm = new frmError(ex))
                {
                    frm.ShowDialog();
                }
                return new Tuple<bool, List<string>>(false, new List<string>() { ex.Message.ToStringOrEmpty() });
            }
        }
        #endregion

        /// <summary>
        /// Focuses txtLevel1 whatever its label shows.
        /// </summary>
        internal void FocusLevel1()
        {

            if (labNameLevel1.Text == "...")
            {
                txtLevel1.Focus();
            }
            else
            {
                txtLevel1.Focus();
            }


        }

        /// <summary>
        /// When level 1's label is still "...", focus goes to txtLevel1, the first empty level;
        /// otherwise it goes to txtLevel2.
        /// </summary>
        internal void FocusLevel2()
        {

            if (labNameLevel1.Text == "...")
            {
                txtLevel1.Focus();
            }
            else
            {
                txtLevel2.Focus();
            }


        }

        /// <summary>
        /// All three labels named focuses txtLevel1; levels 1 and 2 named moves to txtLevel3; only
        /// level 1 named moves to txtLevel2. Example: labels "Bank", "...", "..." focus txtLevel2.
        /// When level 1 is "...", focus does not move.
        /// </summary>
        internal void FocusLevel3()
        {
            bool level1Data, level2Data, level3Data;
            level1Data = (labNameLevel1.Text != "...");
            level2Data = (labNameLevel2.Text != "...");
            level3Data = (labNameLevel3.Text != "...");

            if (level1Data && level2Data && level3Data)
            {
                txtLevel1.Focus();
            }
            else
                if (level1Data && level2Data)
                {
                    txtLevel3.Focus();
                }
                else
                    if (level1Data && !(level2Data))
                    {
                        txtLevel2.Focus();
                    }

        }
        #endregion IsEvaluate
        #region methodes
        protected override void OnCreateControl()
        {
            // Existing bindings are cleared first so that creating the control again does not add
            // a second binding to the same property.
            this.DataBindingsClr();
            this.DataBindingsNTL1(new Binding("Text", objDBSelectsLevel.DsSelectSettingsLevel, "SelectSettingsLevel.CodeHesab10"));
            this.DataBindingsNTL2(new Binding("Text", objDBSelectsLevel.DsSelectSettingsLevel, "SelectSettingsLevel.CodeHesab20"));
            this.DataBindingsNTL3(new Binding("Text", objDBSelectsLevel.DsSelectSettingsLevel, "SelectSettingsLevel.CodeHesab30"));
            // Label bindings use nullValue "...", so a null name in the row shows the same marker
            // that cleanLevel writes and that the other methods test for.
            this.DataBindingsNL1(new Binding("Text", objDBSelectsLevel.DsSelectSettingsLevel, ("SelectSettingsLevel.NameLevelAfloat1"), true,DataSourceUpdateMode.Never, "...",""));
            this.DataBindingsNL2(new Binding("Text", objDBSelectsLevel.DsSelectSettingsLevel, "SelectSettingsLevel.NameLevelAfloat2", true, DataSourceUpdateMode.Never, "...", ""));
            this.DataBindingsNL3(new Binding("Text", objDBSelectsLevel.DsSelectSettingsLevel, "SelectSettingsLevel.NameLevelAfloat3", true, DataSourceUpdateMode.Never, "...", ""));          
            base.OnCreateControl();
        }


        #region Navigate Methods

        /// <summary>
        /// Runs PickLevel for level 1, then EvaluateForm with level 2's DecimalValue as CodeTitle
        /// and setEnabled true.
        /// </summary>
        private void txtLevel1_Leave(object sender, EventArgs e)
        {
            PickLevel(Utilities.EnLevel.One, 1, txtLevel1);
            EvaluateForm(CodeHesab: null, CodeTitle: txtLevel2.DecimalValue, setEnabled: true);
        }

        /// <summary>
        /// Runs PickLevel for level 2, then EvaluateForm with both levels' DecimalValue.
        /// </summary>
        private void txtLevel2_Leave(object sender, EventArgs e)
        {
            PickLevel(Utilities.EnLevel.Two, 2, txtLevel2);
            EvaluateForm(CodeHesab: txtLevel1.DecimalValue, CodeTitle: txtLevel2.DecimalValue, setEnabled: true);
        }

        /// <summary>
        /// Level 3 runs PickLevel only; EvaluateForm is not called from here.
        /// </summary>
        private void txtLevel3_Leave(object sender, EventArgs e)
        {
            PickLevel(Utilities.EnLevel.Three, 3, txtLevel3);
        }




        #endregion Navigate
        #endregion

    }
}
