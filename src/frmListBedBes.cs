#region

using DataBaseControlers;
using System.Collections.Generic;
using System.Windows.Forms;
using Utilities;

#endregion

namespace Elsanex
{
    public partial class frmListBedBes : Amin8Form
    {
        private EnSetrr ESetrrLevel;
        private clsDataBase.Selects objSelects;

        public frmListBedBes(EnSetrr pESetrr, user pCurrentUsers)
        {
            // InitializeComponent must run before DefineKey, which sets the button texts and would
            // fail on buttons not yet created.
            InitializeComponent();
            DefineKey();
            // Keeps a control group the base form already made, and creates one only when there is
            // none.
            if (CtrlGroup == null)
                CtrlGroup = new CustomControlGroup();
            SetSubSystem(clsCommonEnum.enuSubSystem.Acc);
            ESetrrLevel = pESetrr;
            CurrentUsers = pCurrentUsers;
            objSelects = new clsDataBase.Selects();
        }

        #region Properties

        ///<summary>
        /// Get DateModat
        ///</summary>
        public string DateModat
        {
            get { return TxtDateModate.Text; }
        }

        ///<summary>
        /// Get chBoxMoeinChecked
        ///</summary>
        public bool chBoxMoeinChecked
        {
            get { return chBoxMoein.Checked; }
        }

        ///<summary>
        /// Get chBoxTafzelChecked
        ///</summary>
        public bool chBoxTafzelChecked
        {
            // Starts checked. Load hides this box when there is no third level, but a hidden box
            // still reports its Checked value.
            get { return chBoxTafzel.Checked; }
        }

        public string txtCodeHesabText
        {
            get { return txtCodeHesab.Text; }
        }

        ///<summary>
        /// دریافت نام حساب
        ///</summary>
        public string NameHesab
        {
            get { return labNameHesab.Text; }
        }

        ///<summary>
        /// دریافت از تاریخ
        ///</summary>
        public string AzTarikhText
        {
            // Reads the same box as DateModat, so both return the same text.
            get { return TxtDateModate.Text; }
        }

        ///<summary>
        /// دریافت تا تاریخ
        ///</summary>
        public string TaTarikhText
        {
            get { return txtTaTarikh.Text; }
        }

        ///<summary>
        /// دریافت از عنوان سطوح
        ///</summary>
        public string TitleLevelAfloat
        {
            get { return labEndDateBedBes.Text; }
        }

        ///<summary>
        /// دریافت از عنوان سطوح
        ///</summary>
        public string GetExpLevelAfloat
        {
            get { return txtEndDateBedBes.Text; }
        }

        ///<summary>
        /// دریافت از فهرست سطوح 1
        ///</summary>
        public List<long> ListIDLevel1
        {
            get { return ucLevel.ListIDLevel1; }
        }

        ///<summary>
        /// دریافت از فهرست سطوح 2
        ///</summary>
        public List<long> ListIDLevel2
        {
            get { return ucLevel.ListIDLevel2; }
        }

        ///<summary>
        /// دریافت از فهرست سطوح 3
        ///</summary>
        public List<long> ListIDLevel3
        {
            get { return ucLevel.ListIDLevel3; }
        }

        ///<summary>
        /// دریافت سطوح1
        ///</summary>
        public string LevelCode1
        {
            get { return ucLevel.CodeLevel1; }
        }

        ///<summary>
        /// دریافت سطوح2
        ///</summary>
        public string LevelCode2
        {
            get { return ucLevel.CodeLevel2; }
        }

        ///<summary>
        /// دریافت سطوح3
        ///</summary>
        public string LevelCode3
        {
            get { return ucLevel.CodeLevel3; }
        }


        /// <summary>
        /// Get ShowWithoutEndDoc
        /// </summary>
        public bool ShowWithoutEndDoc
        {
            // Starts checked and its panel starts hidden. When it is checked, Load fills both date
            // boxes with the user's period moved back 36500 days.
            get { return ChBoxWithoutEndDoc.Checked; }
        }

        /// <summary>
        /// Get ShowLastDateSaleBuy
        /// </summary>
        public bool ShowLastDateSaleBuy
        {
            get { return ChBoxLastDateSaleBuy.Checked; }
        }

        /// <summary>
        /// Starts as the same text as the ChBoxLastDateSaleBuy label. Setting it changes only this
        /// field, not the checkbox.
        /// </summary>
        string _TopicLastDateSaleBuy = "نمایش معامله اشخاص که بر روی آنها تاریخ مانده گذاشته شده است";

        /// <summary>
        /// Get or Set TopicLastDateSaleBuy
        /// </summary>
        public string TopicLastDateSaleBuy
        {
            get { return _TopicLastDateSaleBuy; }
            set { _TopicLastDateSaleBuy = value; }
        }
        #endregion Properties
    }
}
