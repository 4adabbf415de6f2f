/*
 * Edits one workflow task in a dialog. The public properties hold the task's values: DoEnter
 * pushes them into the controls, and the event handlers copy control states back into them as the
 * user works, covering routing mode, task type, notification flags, templates, next steps and end
 * flags. btnRegister_Click validates through DoSave and derives the delay fields from the task
 * type. It then copies properties and trimmed texts onto ViewWorkflowTask, saves it between
 * BeginSubmitChanges and CommitSubmitChanges, and closes with DialogResult.OK. Each next-step box
 * resolves a task code through a browser when focus leaves it, and writes the task's name into the
 * label one column to its right.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using UserControls;

using DataBaseControlers;

using Utilities;

namespace Elsanex
{
    public partial class frmAddEditWorkflowTask : Amin8Form
    {

        #region Declarations

        /// <summary>
        /// Set from the list passed to the constructor; DoSave reads it only to reject a duplicate
        /// name when a new task is being added.
        /// </summary>
        private Amin8BindingList<clsViewWorkflowTask> lstWorkflowTask;
        /// <summary>
        /// Reloaded in DoEnter from the IDs of TaskReceiverUser and TaskReceiverUser2; _user is the
        /// one left out of the list offered by btnReceiver2User.
        /// </summary>
        private user _user = null, _user2 = null;
        /// <summary>
        /// Filled in DoEnter with users of the three viewer types; rbReceiverUser_Click and DoEnter
        /// build the second-receiver choices from it.
        /// </summary>
        List<user> listUser = null;

        /// <summary>
        /// Working ids passed by ref to selectTemplate, so the browser starts from the stored
        /// choice and writes back the new one. DoEnter seeds them from the matching public
        /// properties, and each button handler copies the result back into its property.
        /// </summary>
        private int templateSendSmsUserId;
        private int templateSendSmsCustomerId;
        private int fileSendVoiceUserId;
        private int nextStepCode;
        private long? selectUserSendSmsUserId;
        private long? selectUserSendVoiceUserId;

        #endregion

        #region Properties

        public int TaskID { get; set; }
        public int TaskCode { get; set; }
        public string TaskName { get; set; }
        public string TaskDescription { get; set; }
        public user TaskReceiverUser { get; set; }
        /// <summary>
        /// Routing mode set by rb_CheckedChanged: 0 for rbReceiverUser, 1 for rbOtherUser, 2 for
        /// rbMojri.
        /// </summary>
        public byte TaskOtherUser { get; set; }
        public user TaskReceiverUser2 { get; set; }
        public string Username { get; set; }
        public string Username2 { get; set; }
        public bool SendSmsUser { get; set; }
        public bool SendSmsCustomer { get; set; }
        public bool SendVoiceUser { get; set; }
        public int TemplateSendSmsUser { get; set; }
        public int TemplateSendSmsCustomer { get; set; }
        public int FileSendVoiceUser { get; set; }
        public long? SelectUserSendSmsUser { get; set; }
        public long? SelectUserSendVoiceUser { get; set; }
        public int? DelayDay { get; set; }
        public int? DelayHour { get; set; }
        public int? DelayMinute { get; set; }
        /// <summary>
        /// Set by rb_CheckedChanged. btnRegister_Click reads the delay boxes only when this is
        /// EnTypeTask.Easy and clears the delays otherwise.
        /// </summary>
        public EnTypeTask TypeTask { get; set; }
        /// <summary>
        /// Filled from the multi-state text boxes only when the task is saved, and written back to
        /// the view object at the same time.
        /// </summary>
        public string NameState1 { get; set; }
        public string NameState2 { get; set; }
        public string NameState3 { get; set; }
        public string NameState4 { get; set; }
        public string NameState5 { get; set; }
        /// <summary>
        /// Read from the multi-state next-step boxes' ValueObject in _CheckedChanged, which is
        /// wired only to the end checkboxes, so these values change only when one of those boxes is
        /// toggled.
        /// </summary>
        public int? NextStep1 { get; set; }
        public int? NextStep2 { get; set; }
        public int? NextStep3 { get; set; }
        public int? NextStep4 { get; set; }
        public int? NextStep5 { get; set; }
        /// <summary>
        /// End1 follows cbEndEasy. End2 follows cbEndConditionMultiState1, and End3 to End5 each OR
        /// one condition-easy or multi-state box with another, as set out in _CheckedChanged.
        /// </summary>
        public bool End1 { get; set; }
        public bool End2 { get; set; }
        public bool End3 { get; set; }
        public bool End4 { get; set; }
        public bool End5 { get; set; }

        #endregion

        #region سازنده ها

        /// <summary>
        /// vWT is null when a new task is being added; DoSave and btnRegister_Click both branch on
        /// that.
        /// </summary>
        public frmAddEditWorkflowTask(user PCurrentUser, EnSetrr pESetrr, FormState formState, Amin8BindingList<clsViewWorkflowTask> plstWorkflowTask, clsViewWorkflowTask vWT = null)
        {
            InitializeComponent();
            #region Code
            
            QuestionOnControls = new Control[] { txtTaskName, rbReceiverUser, rbOtherUser,rbMojri,rbConditionEasy,rbConditionMultiState,rbEasy};

            this.CurrentUser = PCurrentUser;
            this.PESetrr = pESetrr;
            this.FormState = formState;
            this.lstWorkflowTask = plstWorkflowTask.DeepCopy();
            ViewWorkflowTask = vWT;
            

            // Each call passes a radio button first and then the panels or controls that sit with
            // that choice, for example rbConditionMultiState with pa1, which holds the multi-state
            // grid.
            GroupControl.Add(rbConditionMultiState, pa1);
            GroupControl.Add(rbMojri, pa2);
            GroupControl.Add(rbReceiverUser, this.labReceiverUser, this.btnReceiver2User, this.labReceiver2User);
            GroupControl.Add(rbOtherUser, this.laTaskCode, this.txtTaskCode);

            // Every editing control follows Utility.IsReadOnly_OnlyView(FormState). Text boxes use
            // ReadOnly and buttons and checkboxes use Enabled. Hiding btnRegister at the end
            // removes the only path to btnRegister_Click, so nothing can be saved in view-only
            // mode.
            this.txtTaskName.ReadOnly = Utility.IsReadOnly_OnlyView(FormState);
            this.txtTaskDescription.ReadOnly = Utility.IsReadOnly_OnlyView(FormState);
            this.txtTaskCode.ReadOnly = Utility.IsReadOnly_OnlyView(FormState);
            this.rbReceiverUser.Enabled = !Utility.IsReadOnly_OnlyView(FormState);
            this.rbOtherUser.Enabled = !Utility.IsReadOnly_OnlyView(FormState);
            this.txtTaskCode.ReadOnly = Utility.IsReadOnly_OnlyView(FormState);
            this.btnReceiver2User.Enabled = !Utility.IsReadOnly_OnlyView(FormState);
            this.txtDay.ReadOnly = Utility.IsReadOnly_OnlyView(FormState);
            this.txtHour.ReadOnly = Utility.IsReadOnly_OnlyView(FormState);
            this.txtMinute.ReadOnly = Utility.IsReadOnly_OnlyView(FormState);
            this.rbEasy.Enabled = !Utility.IsReadOnly_OnlyView(FormState);
            this.rbConditionEasy.Enabled = !Utility.IsReadOnly_OnlyView(FormState);
            this.rbConditionMultiState.Enabled = !Utility.IsReadOnly_OnlyView(FormState);
            this.txtEasyNextStep.ReadOnly = Utility.IsReadOnly_OnlyView(FormState);
            this.cbEndEasy.Enabled = !Utility.IsReadOnly_OnlyView(FormState);
            this.cbSendSmsUser.Enabled = !Utility.IsReadOnly_OnlyView(FormState);
            this.cbSendSmsCustomer.Enabled = !Utility.IsReadOnly_OnlyView(FormState);
            this.cbSendVoiceUser.Enabled = !Utility.IsReadOnly_OnlyView(FormState);
            this.btnTemplateSendSmsUser.Enabled = !Utility.IsReadOnly_OnlyView(FormState);
            this.btnTemplateSendSmsCustomer.Enabled = !Utility.IsReadOnly_OnlyView(FormState);
            this.btnFileSendVoiceUser.Enabled = !Utility.IsReadOnly_OnlyView(FormState);
            this.btnSelectUserSendSmsUser.Enabled = !Utility.IsReadOnly_OnlyView(FormState);
            this.btnSelectUserSendVoiceUser.Enabled = !Utility.IsReadOnly_OnlyView(FormState);
            this.cbEndConditionEasyCancel.Enabled = !Utility.IsReadOnly_OnlyView(FormState);
            this.cbEndConditionEasyOk.Enabled = !Utility.IsReadOnly_OnlyView(FormState);
            this.txtConditionEasyNextStepCancel.ReadOnly = Utility.IsReadOnly_OnlyView(FormState);
            this.txtConditionEasyNextStepOk.ReadOnly = Utility.IsReadOnly_OnlyView(FormState);
            this.cbEndConditionMultiState1.Enabled = !Utility.IsReadOnly_OnlyView(FormState);
            this.txtConditionMultiStateNextStep1.ReadOnly = Utility.IsReadOnly_OnlyView(FormState);
            this.txtConditionMultiState1.ReadOnly = Utility.IsReadOnly_OnlyView(FormState);
            this.cbEndConditionMultiState5.Enabled = !Utility.IsReadOnly_OnlyView(FormState);
            this.cbEndConditionMultiState4.Enabled = !Utility.IsReadOnly_OnlyView(FormState);
            this.cbEndConditionMultiState3.Enabled = !Utility.IsReadOnly_OnlyView(FormState);
            this.cbEndConditionMultiState2.Enabled = !Utility.IsReadOnly_OnlyView(FormState);
            this.txtConditionMultiStateNextStep5.ReadOnly = Utility.IsReadOnly_OnlyView(FormState);
            this.txtConditionMultiState5.ReadOnly = Utility.IsReadOnly_OnlyView(FormState);
            this.txtConditionMultiStateNextStep4.ReadOnly = Utility.IsReadOnly_OnlyView(FormState);
            this.txtConditionMultiState4.ReadOnly = Utility.IsReadOnly_OnlyView(FormState);
            this.txtConditionMultiStateNextStep3.ReadOnly = Utility.IsReadOnly_OnlyView(FormState);
            this.txtConditionMultiState3.ReadOnly = Utility.IsReadOnly_OnlyView(FormState);
            this.txtConditionMultiStateNextStep2.ReadOnly = Utility.IsReadOnly_OnlyView(FormState);
            this.txtConditionMultiState2.ReadOnly = Utility.IsReadOnly_OnlyView(FormState);
            this.btnRegister.Visible = !Utility.IsReadOnly_OnlyView(FormState);

            #endregion
        }

        #endregion

        #region Events

        /// <summary>
        /// With KeyPreview on, the form sees key presses before the focused control does, so Escape
        /// closes the dialog through DoExit whichever control has focus.
        /// </summary>
        private void DefineKey()
        {
            #region Code

            KeyPreview = true;
            KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyData == Keys.Escape)
                {
                    #region Escape

                    DoExit();

                    #endregion
                }
            };
            #endregion
        }

        /// <summary>
        /// Pushes the public properties into the controls and resolves the stored ids into
        /// displayed names. The order of the last two switches matters, as explained at the routing
        /// switch.
        /// </summary>
        private void DoEnter()
        {
            #region Code

            // Each receiver is reloaded by ID when one is set. _user then becomes the instance
            // removed from the second-receiver list.
            _user = TaskReceiverUser != null ? dbm.GetById<user>("id", TaskReceiverUser.ID) : null; 
            _user2 = TaskReceiverUser2 != null ? dbm.GetById<user>("id", TaskReceiverUser2.ID) : null; 

            this.txtTaskName.Text = TaskName;
            this.txtTaskCode.Text = TaskCode.ToString();
            this.txtTaskDescription.Text = TaskDescription;

            if (_user!=null)
                this.labReceiverUser.Text = _user.Name;

            if (_user2 != null)
                this.labReceiver2User.Text = _user2.Name;

            // A null Nullable<int> gives an empty string from ToString, so an unset delay shows as
            // a blank box rather than 0.
            this.txtDay.Text = DelayDay.ToString();
            this.txtHour.Text = DelayHour.ToString();
            this.txtMinute.Text = DelayMinute.ToString();
            
            // Runs the same lookup as leaving the box. Each box's ValueObject seeds the task
            // browser, and the chosen task's name lands in the label beside the box.
            this.txtEasyNextStep.Text = nextStep(txtEasyNextStep);
            this.txtConditionEasyNextStepOk.Text = nextStep(txtConditionEasyNextStepOk);
            this.txtConditionEasyNextStepCancel.Text = nextStep(txtConditionEasyNextStepCancel);
            this.txtConditionMultiState1.Text = NameState1;
            this.txtConditionMultiState2.Text = NameState2;
            this.txtConditionMultiState3.Text = NameState3;
            this.txtConditionMultiState4.Text = NameState4;
            this.txtConditionMultiState5.Text = NameState5;
                        
            this.cbSendSmsUser.Checked = SendSmsUser;
            this.cbSendSmsCustomer.Checked = SendSmsCustomer;
            this.cbSendVoiceUser.Checked = SendVoiceUser;
            

            try
            {
                // A failure here only adds the exception message to Errors. The form keeps loading
                // with listUser unset.
                this.listUser = dbm.UserManager.GetUser(null, null, null, 1, new string[] { "Name", "DESC" });
                listUser = listUser.Where(x => x.UserTypeID == (int)EnUserType.Viewer || x.UserTypeID == (int)EnUserType.ViewerOperator || x.UserTypeID == (int)EnUserType.ViewerSupport).ToList();

                if (_user != null)
                    btnReceiver2User.listUser = listUser.Except(new user[] { _user }).ToList();


            }
            catch (Exception ex)
            {
                Errors.Add(ex.Message);
            }


            // These set the labels again from the passed-in objects, so their names win over the
            // reloaded ones shown just above.
            if (TaskReceiverUser != null)
                labReceiverUser.Text = TaskReceiverUser.Name;

            if (TaskReceiverUser2 != null)
                labReceiver2User.Text = TaskReceiverUser2.Name;
                        
            // Each stored user id is looked up to show a name. The label is left empty when no id
            // is stored or no user is found.
            user user = null;
            if (SelectUserSendSmsUser.HasValue)
                user = dbm.GetById<user>(SelectUserSendSmsUser);
            laSelectUserSendSmsUser.Text = (user != null) ? user.Name : "";


            user = null;
            if (SelectUserSendVoiceUser.HasValue)
                user = dbm.GetById<user>(SelectUserSendVoiceUser);
            laSelectUserSendVoiceUser.Text = (user != null) ? user.Name : "";


            // Each nonzero template or file id is passed to selectTemplate with showBrowse false,
            // and the label shows whatever id comes back. For example, TemplateSendSmsUser 12
            // returns template.Id when a template is returned and stays 12 otherwise, and the
            // label reads 12. With no id the label reads 0.
            int ID = 0;
            
            if (TemplateSendSmsUser != 0)
            {ID = TemplateSendSmsUser; selectTemplate(ref ID, false); }
            laTemplateSendSmsUser.Text = ID.ToString();


            ID=0;
            if (TemplateSendSmsCustomer != 0)
            {
                ID = TemplateSendSmsCustomer; selectTemplate(ref ID, false);
            }
            laTemplateSendSmsCustomer.Text = ID.ToString();
            

            ID = 0;
            if (FileSendVoiceUser != 0)
            {
                ID = FileSendVoiceUser; selectTemplate(ref ID, false);
            }
            laFileSendVoiceUser.Text = ID.ToString();

            // Seeds the working ids so a later browse starts from the stored choice.
            templateSendSmsUserId = TemplateSendSmsUser;
            templateSendSmsCustomerId = TemplateSendSmsCustomer;
            fileSendVoiceUserId = FileSendVoiceUser;

            

            this.cbEndEasy.Checked = End1;
            this.cbEndConditionEasyCancel.Checked = End4;
            this.cbEndConditionEasyOk.Checked = End3;
            this.cbEndConditionMultiState1.Checked = End2;
            this.cbEndConditionMultiState5.Checked = End5;
            this.cbEndConditionMultiState4.Checked = End5;
            this.cbEndConditionMultiState3.Checked = End4;
            this.cbEndConditionMultiState2.Checked = End3;
            
            
            // TaskOtherUser is captured first because checking a type radio raises CheckedChanged
            // into rb_CheckedChanged, which recomputes TaskOtherUser from the routing radios.
            // Example: stored 0; checking rbEasy runs the handler while no routing radio is
            // checked, which sets TaskOtherUser to 2. The local still holds 0, so rbReceiverUser
            // is checked, and the handler runs again and sets it back to 0.
            byte otherUser = TaskOtherUser;
            switch (TypeTask)
            {
                case EnTypeTask.Easy:
                    rbEasy.Checked = true;
                    break;
                case EnTypeTask.ConditionEasy:
                    rbConditionEasy.Checked = true;
                    break;
                case EnTypeTask.ConditionMultiState:
                    rbConditionMultiState.Checked = true;
                    break;

                default:
                    break;
            }


            // A value outside 0 to 2 leaves every routing radio unchecked, and DoSave then refuses
            // to save.
            switch (otherUser)
            {
                case 0:
                    rbReceiverUser.Checked = true;
                    break;
                case 1:
                    rbOtherUser.Checked = true;
                    break;
                case 2:
                    rbMojri.Checked = true;
                    break;

                default:
                    break;
            }

            #endregion
        }

        private void DoExit()
        {
            #region Code

            Close();
            
            #endregion
        }

        /// <summary>
        /// Checks run in order and stop at the first failure. Each failure returns false with one
        /// message added to Errors, which btnRegister_Click shows through HasWarning. Any entry
        /// already in Errors after Utility.IsValid stops the save before the form's own checks run.
        /// </summary>
        private bool DoSave()
        {
            #region Code

            Utility.IsValid(this, dbm);

            if (Errors.Count > 0)
                return false;

            // One of the three routing radios must be checked.
            if (!rbReceiverUser.Checked && !rbOtherUser.Checked && !rbMojri.Checked)
            {
                Errors.Add("تعیین یک روش مسیر یابی الزامی هست");
                return false;
            }

            // The other-user mode needs a non-blank task code; text of only spaces counts as
            // blank.
            if (rbOtherUser.Checked && txtTaskCode.Text.Trim()==string.Empty)
            {
                Errors.Add("برای مشخص کردن یک وظیفه مشخص ، کد وظیفه الزامی هست");
                return false;
            }

            // Receiver mode needs TaskReceiverUser to be set.
            if (rbReceiverUser.Checked && TaskReceiverUser == null)
            {
                Errors.Add("انتخاب کاربر الزامی هست");
                return false;
            }

            // Duplicate names are checked only when adding a task and the name is not blank. The
            // comparison is exact and case-sensitive against the trimmed text: with an existing
            // "Review", typing " Review " is rejected but "review" is accepted.
            if (this.txtTaskName.Text.Trim() != string.Empty)
            {
                if (ViewWorkflowTask == null)
                {
                    if (this.lstWorkflowTask.Count(z => z.Name == this.txtTaskName.Text.Trim()) > 0)
                    {
                        Errors.Add("عنوان مورد نظر قبلا در سیستم درج گردیده است.");
                        return false;
                    }
                }
            }               

            return true;

            #endregion

        }

        /// <summary>
        /// Opens the workflow-task browser seeded with code. On a choice it returns the task's name
        /// and sets code to that task's Code. Otherwise it returns null and leaves code as it was.
        /// </summary>
        private string SelectWorkflowTask(ref int code)
        {
            object obj = frmBrowser.Execute(frmBrowser.EnEntityType.WorkflowTask, CurrentUser, EnSetrr.Browse, FormState.Browse, new { ViewMode = true }, code);
            if (obj != null)
            {
                clsViewWorkflowTask _obj = (clsViewWorkflowTask)obj;
                code = _obj.Code;
                return _obj.Name;

            }
            return null;
        }

        /// <summary>
        /// Same pattern for users. On a choice, user is replaced and its Name returned; otherwise
        /// user is untouched and the result is null.
        /// </summary>
        private string selectUser(ref user user, bool showBrowse = true)
        {
            #region Code

            object obj = frmBrowser.Execute(frmBrowser.EnEntityType.UserType, CurrentUser, EnSetrr.Browse, FormState.Browse, new { ViewMode = true }, user, showBrowse);
            if (obj != null)
            {
                user = (user)obj;
                return (user.Name);
            }
            return null;
            #endregion
        }

        /// <summary>
        /// Same pattern for templates. ID becomes the chosen template's Id and its Name is
        /// returned; with no result, ID stays as passed in and null is returned.
        /// </summary>
        private string selectTemplate(ref int ID, bool showBrowse = true)
        {
            #region Code

            object obj = frmBrowser.Execute(frmBrowser.EnEntityType.Template, CurrentUser, EnSetrr.Browse, FormState.Browse, new { ViewMode = true }, ID, showBrowse);
            if (obj != null)
            {
                Template template = (Template)obj;
                ID = template.Id;
                return (template.Name);
            }
            return null;
            #endregion
        }

        #endregion

        #region Event

        #region Save AND Delete AND Cancel Button
        /// <summary>
        /// Begins the submit before validation. A failed DoSave returns early without reaching
        /// CommitSubmitChanges.
        /// </summary>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            #region Code

            dbm.BeginSubmitChanges();

            if (DoSave() == false)
            {
                HasWarning(Errors);
                return;
            }


            // Delays are read from the boxes only for simple tasks, where blank becomes null.
            // Example: txtDay "2" and txtHour "" give DelayDay 2 and DelayHour null. Non-numeric
            // text makes int.Parse throw FormatException. The conditional types always store null
            // delays.
            switch (TypeTask)
            {
                case EnTypeTask.Easy:
                    DelayDay = txtDay.Text.Trim() == string.Empty ? null : int.Parse(txtDay.Text.Trim()); ;
                    DelayHour = txtHour.Text.Trim() == string.Empty ? null : int.Parse(txtHour.Text.Trim()); ;
                    DelayMinute = txtMinute.Text.Trim() == string.Empty ? null : int.Parse(txtMinute.Text.Trim()); ;
                    break;
                case EnTypeTask.ConditionEasy:
                    DelayDay = null;
                    DelayHour = null;
                    DelayMinute = null;
                    break;
                case EnTypeTask.ConditionMultiState:
                    DelayDay = null;
                    DelayHour = null;
                    DelayMinute = null;
                    break;

                default:
                    break;
            }


            // A new view object is made when adding. When editing, the object passed to the
            // constructor is updated in place.
            if (ViewWorkflowTask == null)
                ViewWorkflowTask = new clsViewWorkflowTask();
            ViewWorkflowTask.ReceiverUser = TaskReceiverUser;
            ViewWorkflowTask.ReceiverUser2 = TaskReceiverUser2;


            ViewWorkflowTask.Name = txtTaskName.Text.Trim();
            ViewWorkflowTask.Description = txtTaskDescription.Text.Trim();

            ViewWorkflowTask.TypeTask = TypeTask;
            ViewWorkflowTask.TaskOtherUser = TaskOtherUser;
            ViewWorkflowTask.SendSmsCustomer = SendSmsCustomer;
            ViewWorkflowTask.SendSmsUser = SendSmsUser;
            ViewWorkflowTask.SendVoiceUser = SendVoiceUser;
            ViewWorkflowTask.SelectUserSendSmsUser = SelectUserSendSmsUser;
            ViewWorkflowTask.SelectUserSendVoiceUser = SelectUserSendVoiceUser;
            ViewWorkflowTask.TemplateSendSmsUser = TemplateSendSmsUser;
            ViewWorkflowTask.TemplateSendSmsCustomer = TemplateSendSmsCustomer;
            ViewWorkflowTask.FileSendVoiceUser = FileSendVoiceUser;
            ViewWorkflowTask.DelayDay = DelayDay;
            ViewWorkflowTask.DelayHour = DelayHour;
            ViewWorkflowTask.DelayMinute = DelayMinute;
            // The chained assignment stores each trimmed state name both in the form property and
            // on the view object.
            ViewWorkflowTask.NameState1 = NameState1 = txtConditionMultiState1.Text.Trim();
            // These NextStep values are the ones last captured by _CheckedChanged, not re-read
            // from the boxes here.
            ViewWorkflowTask.NextStep1 = NextStep1;
            ViewWorkflowTask.End1 = End1;
            ViewWorkflowTask.NameState2 = NameState2 = txtConditionMultiState2.Text.Trim();
            ViewWorkflowTask.NextStep2 = NextStep2;
            ViewWorkflowTask.End2 = End2;
            ViewWorkflowTask.NameState3 = NameState3 = txtConditionMultiState3.Text.Trim();
            ViewWorkflowTask.NextStep3 = NextStep3;
            ViewWorkflowTask.End3 = End3;
            ViewWorkflowTask.NameState4 = NameState4 = txtConditionMultiState4.Text.Trim();
            ViewWorkflowTask.NextStep4 = NextStep4;
            ViewWorkflowTask.End4 = End4;
            ViewWorkflowTask.NameState5 = NameState5 = txtConditionMultiState5.Text.Trim();
            ViewWorkflowTask.NextStep5 = NextStep5;
            ViewWorkflowTask.End5 = End5;

            dbm.Save(ViewWorkflowTask);

            
            // PNewRecord keeps any value it already has and is filled only when null.
            if (PNewRecord == null)
                PNewRecord = ViewWorkflowTask;
            
            dbm.CommitSubmitChanges();

            // DialogResult is set before DoExit so the caller sees OK once the form closes.
            DialogResult = DialogResult.OK;

            DoExit();

            #endregion
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DoExit();
        }
        #endregion

        /// <summary>
        /// Rebuilds the second-receiver choices from listUser without the first receiver each time
        /// this radio is clicked.
        /// </summary>
        private void rbReceiverUser_Click(object sender, EventArgs e)
        {
            btnReceiver2User.listUser = listUser.Except(new user[] { _user }).ToList();
        }
    
        /// <summary>
        /// Seeds the browser with the current second receiver. On cancel, selectUser leaves user
        /// untouched, so both the label (through ??) and TaskReceiverUser2 keep their old values.
        /// </summary>
        private void btnReceiver2User_Click(object sender, EventArgs e)
        {
            user user = null;
            
            if (TaskReceiverUser2 != null)
                user = TaskReceiverUser2;

            this.labReceiver2User.Text = selectUser(ref user) ?? this.labReceiver2User.Text;
            TaskReceiverUser2 = user;
        }

        /// <summary>
        /// Shared by all six radios, it recomputes both values from scratch whenever any of them
        /// changes. Routing falls back to 2 when neither of the first two radios is checked, and
        /// the type falls back to ConditionMultiState. Example: rbOtherUser and rbConditionEasy
        /// checked give 1 and ConditionEasy.
        /// </summary>
        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            this.TaskOtherUser = rbReceiverUser.Checked ? (byte)0 : this.rbOtherUser.Checked?(byte)1:(byte)2;
            TypeTask = rbEasy.Checked ? EnTypeTask.Easy : this.rbConditionEasy.Checked ? EnTypeTask.ConditionEasy : EnTypeTask.ConditionMultiState;
        }

        /// <summary>
        /// This handler and the next two mirror their checkbox into the matching property, which
        /// btnRegister_Click copies onto the view object.
        /// </summary>
        private void cbSendSmsUser_CheckedChanged(object sender, EventArgs e)
        {
            this.SendSmsUser = cbSendSmsUser.Checked;

        }

        private void cbSendSmsCustomer_CheckedChanged(object sender, EventArgs e)
        {
            this.SendSmsCustomer = cbSendSmsCustomer.Checked;

        }

        private void cbSendVoiceUser_CheckedChanged(object sender, EventArgs e)
        {
            this.SendVoiceUser = cbSendVoiceUser.Checked;

        }

        /// <summary>
        /// The label shows the chosen template's name here, while DoEnter shows the id. On cancel
        /// selectTemplate returns null, so the label is cleared while the id keeps its previous
        /// value.
        /// </summary>
        private void btnTemplateSendSmsUser_Click(object sender, EventArgs e)
        {
            this.laTemplateSendSmsUser.Text = selectTemplate(ref templateSendSmsUserId);
            TemplateSendSmsUser = templateSendSmsUserId;
        }

        private void btnTemplateSendSmsCustomer_Click(object sender, EventArgs e)
        {
            this.laTemplateSendSmsCustomer.Text = selectTemplate(ref templateSendSmsCustomerId);
            TemplateSendSmsCustomer = templateSendSmsCustomerId;
        }

        private void btnFileSendVoiceUser_Click(object sender, EventArgs e)
        {
            this.laFileSendVoiceUser.Text = selectTemplate(ref fileSendVoiceUserId);
            FileSendVoiceUser = fileSendVoiceUserId;
        }
                
        /// <summary>
        /// The browser starts unseeded because user begins as null. On cancel the label is emptied
        /// and the property set to null, so cancelling clears the choice.
        /// </summary>
        private void btnSelectUserSendSmsUser_Click(object sender, EventArgs e)
        {
            user user = null;
            this.laSelectUserSendSmsUser.Text = this.selectUser(ref user);
            SelectUserSendSmsUser = (user != null) ? user.ID : null;
        }

        private void btnSelectUserSendVoiceUser_Click(object sender, EventArgs e)
        {
            user user = null;
            this.laSelectUserSendVoiceUser.Text = this.selectUser(ref user);
            SelectUserSendVoiceUser = (user != null) ? user.ID : null;
        }

        /// <summary>
        /// The box's current ValueObject seeds the browser. The result is the chosen task's code,
        /// whose name shows in the label beside the box, or null on cancel, which empties the box.
        /// </summary>
        private string nextStep(Amin8TextBox txt)
        {
            // The box's ValueObject seeds the search code.
            int code = txt.ValueObject;
            string name = SelectWorkflowTask(ref code);
            // The label is found by position: same row, next column. So the box must sit in a
            // TableLayoutPanel with a control at column + 1, as the lab* labels at column 2 are.
            // Example: txtConditionEasyNextStepCancel at (1,1) writes into
            // labConditionEasyNextStepCancel at (2,1).
            TableLayoutPanel tlp = (TableLayoutPanel)txt.Parent;
            tlp.GetControlFromPosition(tlp.GetColumn(txt) + 1, tlp.GetRow(txt)).Text = name;
            return name == null ? null : code.ToString();
        }

        /// <summary>
        /// Each Leave handler re-resolves its own box whenever focus moves off it, replacing the
        /// text with the chosen code or clearing it.
        /// </summary>
        private void txtEasyNextStep_Leave(object sender, EventArgs e)
        {
            this.txtEasyNextStep.Text = nextStep(txtEasyNextStep);
        }

        private void txtConditionEasyNextStepOk_Leave(object sender, EventArgs e)
        {
            this.txtConditionEasyNextStepOk.Text = nextStep(txtConditionEasyNextStepOk);
        }

        private void txtConditionEasyNextStepCancel_Leave(object sender, EventArgs e)
        {
            this.txtConditionEasyNextStepCancel.Text = nextStep(txtConditionEasyNextStepCancel);
        }

        private void txtConditionMultiStateNextStep1_Leave(object sender, EventArgs e)
        {
            this.txtConditionMultiStateNextStep1.Text = nextStep(txtConditionMultiStateNextStep1);
        }

        private void txtConditionMultiStateNextStep2_Leave(object sender, EventArgs e)
        {
            this.txtConditionMultiStateNextStep2.Text = nextStep(txtConditionMultiStateNextStep2);
        }

        private void txtConditionMultiStateNextStep3_Leave(object sender, EventArgs e)
        {
            this.txtConditionMultiStateNextStep3.Text = nextStep(txtConditionMultiStateNextStep3);
        }

        private void txtConditionMultiStateNextStep4_Leave(object sender, EventArgs e)
        {
            this.txtConditionMultiStateNextStep4.Text = nextStep(txtConditionMultiStateNextStep4);
        }

        private void txtConditionMultiStateNextStep5_Leave(object sender, EventArgs e)
        {
            this.txtConditionMultiStateNextStep5.Text = nextStep(txtConditionMultiStateNextStep5);
        }

        /// <summary>
        /// Wired to every end checkbox. Besides the end flags, it captures the five multi-state
        /// next-step codes from the boxes' ValueObject. Example: cbEndConditionEasyOk checked and
        /// cbEndConditionMultiState2 unchecked give End3 true.
        /// </summary>
        private void _CheckedChanged(object sender, EventArgs e)
        {
            NextStep1 = txtConditionMultiStateNextStep1.ValueObject;
            NextStep2 = txtConditionMultiStateNextStep2.ValueObject;
            NextStep3 = txtConditionMultiStateNextStep3.ValueObject;
            NextStep4 = txtConditionMultiStateNextStep4.ValueObject;
            NextStep5 = txtConditionMultiStateNextStep5.ValueObject;

            End1 = cbEndEasy.Checked;


            End2 = cbEndConditionMultiState1.Checked;
            End3 = cbEndConditionEasyOk.Checked || cbEndConditionMultiState2.Checked;
            End4 = cbEndConditionEasyCancel.Checked || cbEndConditionMultiState3.Checked;
            End5 = cbEndConditionMultiState4.Checked || cbEndConditionMultiState5.Checked;
        }

        #endregion

        #region Designer

        private System.ComponentModel.IContainer components = null;

        private UCTableLayoutPanel amin8TableLayoutPanel1;
        private UCButton btnCancel;
        private UCButton btnRegister;
        private NewUCGroupPanel grpAll;
        private UCMultilineTextBox txtTaskDescription;
        private UCLabel laTaskDescription;
        private Amin8TextBox txtTaskName;
        private UCLabel laTaskName;
        private UCLabel laTaskCode;
        private Amin8TextBox txtTaskCode;
        private UCLabel labReceiver2User;
        private UCButton btnReceiver2User;
        private Panel pa1;
        private MyRadioButton rbConditionMultiState;
        private MyRadioButton rbConditionEasy;
        private MyRadioButton rbEasy;
        private UCLabel labReceiverUser;
        private UCLabel laEasyNextStep;
        private Amin8TextBox txtEasyNextStep;
        private MyCheckBox cbEndEasy;
        private Panel pa2;
        private TableLayoutPanel tlp;
        private UCButton btnSelectUserSendSmsUser;
        private MyCheckBox cbSendSmsUser;
        private MyCheckBox cbSendVoiceUser;
        private UCButton btnSelectUserSendVoiceUser;
        private UCLabel laEndAction;
        private UCLabel laSelectUserSendSmsUser;
        private UCLabel laSelectUserSendVoiceUser;
        private UCButton btnFileSendVoiceUser;
        private UCLabel laFileSendVoiceUser;
        private UCButton btnTemplateSendSmsUser;
        private UCButton btnTemplateSendSmsCustomer;
        private UCLabel laTemplateSendSmsUser;
        private UCLabel laTemplateSendSmsCustomer;
        private MyCheckBox cbEndConditionEasyCancel;
        private MyCheckBox cbEndConditionEasyOk;
        private Amin8TextBox txtConditionEasyNextStepCancel;
        private Amin8TextBox txtConditionEasyNextStepOk;
        private UCLabel laConditionEasyNextStepOk;
        private UCLabel laConditionEasyNextStepCancel;
        private MyCheckBox cbEndConditionMultiState1;
        private Amin8TextBox txtConditionMultiStateNextStep1;
        private Amin8TextBox txtConditionMultiState1;
        private MyCheckBox cbEndConditionMultiState5;
        private MyCheckBox cbEndConditionMultiState4;
        private MyCheckBox cbEndConditionMultiState3;
        private MyCheckBox cbEndConditionMultiState2;
        private Amin8TextBox txtConditionMultiStateNextStep5;
        private Amin8TextBox txtConditionMultiState5;
        private Amin8TextBox txtConditionMultiStateNextStep4;
        private Amin8TextBox txtConditionMultiState4;
        private Amin8TextBox txtConditionMultiStateNextStep3;
        private Amin8TextBox txtConditionMultiState3;
        private Amin8TextBox txtConditionMultiStateNextStep2;
        private Amin8TextBox txtConditionMultiState2;
        private UCLabel laConditionMultiStateNextStep;
        private UCLabel laConditionMultiState;
        private MyCheckBox cbSendSmsCustomer;
        private UCLabel labEasyNextStep;
        private UCLabel labConditionEasyNextStepCancel;
        private UCLabel labConditionEasyNextStepOk;
        private UCLabel labConditionMultiStateNextStep5;
        private UCLabel labConditionMultiStateNextStep4;
        private UCLabel labConditionMultiStateNextStep3;
        private UCLabel labConditionMultiStateNextStep2;
        private UCLabel labConditionMultiStateNextStep1;
        private TableLayoutPanel tlpEasy;
        private TableLayoutPanel tlpConditionEasy;
        private TableLayoutPanel tlpConditionMultiState;
        private UCLabel ucLabel1;
        private Panel gpDelay;
        private UCLabel laDay;
        private UCLabel la1;
        private UCLabel laMinute;
        private UCLabel laHour;
        public Amin8TextBox txtMinute;
        public Amin8TextBox txtDay;
        public Amin8TextBox txtHour;
        private MyRadioButton rbMojri;
        private MyRadioButton rbOtherUser;
        private MyRadioButton rbReceiverUser;
        private NewUCGroupPanel gpTypeTask;

        /// <summary>
        /// Disposes the components container when one was created, then lets the base form release
        /// its own resources.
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
        /// Builds the control tree: the outer table holds grpAll spanning both columns, with
        /// btnRegister and btnCancel in the 40-pixel row below. It wires each handler used above
        /// and places the next-step boxes at column 1 with their name labels at column 2, which
        /// nextStep relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.amin8TableLayoutPanel1 = new UCTableLayoutPanel();
            this.btnCancel = new UCButton();
            this.btnRegister = new UCButton();
            this.grpAll = new NewUCGroupPanel();
            this.txtTaskDescription = new UCMultilineTextBox();
            this.laTaskDescription = new UCLabel();
            this.txtTaskName = new Amin8TextBox();
            this.laTaskName = new UCLabel();
            this.laTaskCode = new UCLabel();
            this.txtTaskCode = new Amin8TextBox();
            this.labReceiver2User = new UCLabel();
            this.btnReceiver2User = new UCButton();
            this.pa1 = new Panel();
            this.rbConditionMultiState = new MyRadioButton();
            this.rbConditionEasy = new MyRadioButton();
            this.rbEasy = new MyRadioButton();
            this.labReceiverUser = new UCLabel();
            this.laEasyNextStep = new UCLabel();
            this.txtEasyNextStep = new Amin8TextBox();
            this.cbEndEasy = new MyCheckBox();
            this.pa2 = new Panel();
            this.tlp = new TableLayoutPanel();
            this.btnSelectUserSendSmsUser = new UCButton();
            this.cbSendSmsUser = new MyCheckBox();
            this.cbSendVoiceUser = new MyCheckBox();
            this.btnSelectUserSendVoiceUser = new UCButton();
            this.laEndAction = new UCLabel();
            this.laSelectUserSendSmsUser = new UCLabel();
            this.laSelectUserSendVoiceUser = new UCLabel();
            this.btnFileSendVoiceUser = new UCButton();
            this.laFileSendVoiceUser = new UCLabel();
            this.btnTemplateSendSmsUser = new UCButton();
            this.btnTemplateSendSmsCustomer = new UCButton();
            this.laTemplateSendSmsUser = new UCLabel();
            this.laTemplateSendSmsCustomer = new UCLabel();
            this.cbEndConditionEasyCancel = new MyCheckBox();
            this.cbEndConditionEasyOk = new MyCheckBox();
            this.txtConditionEasyNextStepCancel = new Amin8TextBox();
            this.txtConditionEasyNextStepOk = new Amin8TextBox();
            this.laConditionEasyNextStepOk = new UCLabel();
            this.laConditionEasyNextStepCancel = new UCLabel();
            this.cbEndConditionMultiState1 = new MyCheckBox();
            this.txtConditionMultiStateNextStep1 = new Amin8TextBox();
            this.txtConditionMultiState1 = new Amin8TextBox();
            this.cbEndConditionMultiState5 = new MyCheckBox();
            this.cbEndConditionMultiState4 = new MyCheckBox();
            this.cbEndConditionMultiState3 = new MyCheckBox();
            this.cbEndConditionMultiState2 = new MyCheckBox();
            this.txtConditionMultiStateNextStep5 = new Amin8TextBox();
            this.txtConditionMultiState5 = new Amin8TextBox();
            this.txtConditionMultiStateNextStep4 = new Amin8TextBox();
            this.txtConditionMultiState4 = new Amin8TextBox();
            this.txtConditionMultiStateNextStep3 = new Amin8TextBox();
            this.txtConditionMultiState3 = new Amin8TextBox();
            this.txtConditionMultiStateNextStep2 = new Amin8TextBox();
            this.txtConditionMultiState2 = new Amin8TextBox();
            this.laConditionMultiStateNextStep = new UCLabel();
            this.laConditionMultiState = new UCLabel();
            this.cbSendSmsCustomer = new MyCheckBox();
            this.labEasyNextStep = new UCLabel();
            this.labConditionEasyNextStepCancel = new UCLabel();
            this.labConditionEasyNextStepOk = new UCLabel();
            this.labConditionMultiStateNextStep5 = new UCLabel();
            this.labConditionMultiStateNextStep4 = new UCLabel();
            this.labConditionMultiStateNextStep3 = new UCLabel();
            this.labConditionMultiStateNextStep2 = new UCLabel();
            this.labConditionMultiStateNextStep1 = new UCLabel();
            this.tlpEasy = new TableLayoutPanel();
            this.tlpConditionEasy = new TableLayoutPanel();
            this.tlpConditionMultiState = new TableLayoutPanel();
            this.ucLabel1 = new UCLabel();
            this.gpDelay = new Panel();
            this.laDay = new UCLabel();
            this.la1 = new UCLabel();
            this.laMinute = new UCLabel();
            this.laHour = new UCLabel();
            this.txtMinute = new Amin8TextBox();
            this.txtDay = new Amin8TextBox();
            this.txtHour = new Amin8TextBox();
            this.rbMojri = new MyRadioButton();
            this.rbOtherUser = new MyRadioButton();
            this.rbReceiverUser = new MyRadioButton();
            this.gpTypeTask = new NewUCGroupPanel();
            this.amin8TableLayoutPanel1.SuspendLayout();
            this.grpAll.SuspendLayout();
            this.gpTypeTask.SuspendLayout();
            this.gpDelay.SuspendLayout();
            this.pa1.SuspendLayout();
            this.tlp.SuspendLayout();
            this.tlpEasy.SuspendLayout();
            this.tlpConditionEasy.SuspendLayout();
            this.tlpConditionMultiState.SuspendLayout();
            this.SuspendLayout();
            // 
            // amin8TableLayoutPanel1
            // 
            this.amin8TableLayoutPanel1.Dock = DockStyle.Fill;
            this.amin8TableLayoutPanel1.Controls.Add(this.grpAll);
            this.amin8TableLayoutPanel1.Controls.Add(this.btnRegister);
            this.amin8TableLayoutPanel1.Controls.Add(this.btnCancel);
            this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
            // 
            // btnRegister
            // 
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Click += new EventHandler(this.btnRegister_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // grpAll
            // 
            this.grpAll.Dock = DockStyle.Fill;
            this.grpAll.Controls.Add(this.laTaskName);
            this.grpAll.Controls.Add(this.txtTaskName);
            this.grpAll.Controls.Add(this.laTaskDescription);
            this.grpAll.Controls.Add(this.txtTaskDescription);
            this.grpAll.Controls.Add(this.rbReceiverUser);
            this.grpAll.Controls.Add(this.labReceiverUser);
            this.grpAll.Controls.Add(this.btnReceiver2User);
            this.grpAll.Controls.Add(this.labReceiver2User);
            this.grpAll.Controls.Add(this.rbOtherUser);
            this.grpAll.Controls.Add(this.laTaskCode);
            this.grpAll.Controls.Add(this.txtTaskCode);
            this.grpAll.Controls.Add(this.rbMojri);
            this.grpAll.Controls.Add(this.pa2);
            this.grpAll.Controls.Add(this.gpDelay);
            this.grpAll.Controls.Add(this.gpTypeTask);
            this.grpAll.Controls.Add(this.tlp);
            this.grpAll.Name = "grpAll";
            // 
            // task fields
            // 
            this.laTaskName.Name = "laTaskName";
            this.txtTaskName.Name = "txtTaskName";
            this.laTaskDescription.Name = "laTaskDescription";
            this.txtTaskDescription.Name = "txtTaskDescription";
            this.laTaskCode.Name = "laTaskCode";
            this.txtTaskCode.Name = "txtTaskCode";
            this.labReceiverUser.Name = "labReceiverUser";
            this.labReceiver2User.Name = "labReceiver2User";
            this.btnReceiver2User.Name = "btnReceiver2User";
            this.btnReceiver2User.Click += new EventHandler(this.btnReceiver2User_Click);
            this.pa2.Name = "pa2";
            // 
            // rbReceiverUser
            // 
            this.rbReceiverUser.Name = "rbReceiverUser";
            this.rbReceiverUser.Click += new EventHandler(this.rbReceiverUser_Click);
            this.rbReceiverUser.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            // 
            // rbOtherUser
            // 
            this.rbOtherUser.Name = "rbOtherUser";
            this.rbOtherUser.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            // 
            // rbMojri
            // 
            this.rbMojri.Name = "rbMojri";
            this.rbMojri.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            // 
            // gpDelay
            // 
            this.gpDelay.Controls.Add(this.laDay);
            this.gpDelay.Controls.Add(this.txtDay);
            this.gpDelay.Controls.Add(this.laHour);
            this.gpDelay.Controls.Add(this.txtHour);
            this.gpDelay.Controls.Add(this.laMinute);
            this.gpDelay.Controls.Add(this.txtMinute);
            this.gpDelay.Controls.Add(this.la1);
            this.gpDelay.Name = "gpDelay";
            this.laDay.Name = "laDay";
            this.txtDay.Name = "txtDay";
            this.laHour.Name = "laHour";
            this.txtHour.Name = "txtHour";
            this.laMinute.Name = "laMinute";
            this.txtMinute.Name = "txtMinute";
            this.la1.Name = "la1";
            // 
            // gpTypeTask
            // 
            this.gpTypeTask.Controls.Add(this.ucLabel1);
            this.gpTypeTask.Controls.Add(this.rbEasy);
            this.gpTypeTask.Controls.Add(this.tlpEasy);
            this.gpTypeTask.Controls.Add(this.rbConditionEasy);
            this.gpTypeTask.Controls.Add(this.tlpConditionEasy);
            this.gpTypeTask.Controls.Add(this.rbConditionMultiState);
            this.gpTypeTask.Controls.Add(this.pa1);
            this.gpTypeTask.Name = "gpTypeTask";
            this.ucLabel1.Name = "ucLabel1";
            this.rbEasy.Name = "rbEasy";
            this.rbEasy.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            this.rbConditionEasy.Name = "rbConditionEasy";
            this.rbConditionEasy.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            this.rbConditionMultiState.Name = "rbConditionMultiState";
            this.rbConditionMultiState.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            // 
            // tlpEasy
            // 
            this.tlpEasy.AutoSize = true;
            this.tlpEasy.ColumnCount = 4;
            this.tlpEasy.RowCount = 1;
            this.tlpEasy.Controls.Add(this.laEasyNextStep, 0, 0);
            this.tlpEasy.Controls.Add(this.txtEasyNextStep, 1, 0);
            this.tlpEasy.Controls.Add(this.labEasyNextStep, 2, 0);
            this.tlpEasy.Controls.Add(this.cbEndEasy, 3, 0);
            this.tlpEasy.Name = "tlpEasy";
            this.laEasyNextStep.Name = "laEasyNextStep";
            this.txtEasyNextStep.Name = "txtEasyNextStep";
            this.txtEasyNextStep.Leave += new EventHandler(this.txtEasyNextStep_Leave);
            this.labEasyNextStep.Name = "labEasyNextStep";
            this.cbEndEasy.Name = "cbEndEasy";
            this.cbEndEasy.CheckedChanged += new EventHandler(this._CheckedChanged);
            // 
            // tlpConditionEasy
            // 
            this.tlpConditionEasy.AutoSize = true;
            this.tlpConditionEasy.ColumnCount = 4;
            this.tlpConditionEasy.RowCount = 2;
            this.tlpConditionEasy.Controls.Add(this.laConditionEasyNextStepOk, 0, 0);
            this.tlpConditionEasy.Controls.Add(this.txtConditionEasyNextStepOk, 1, 0);
            this.tlpConditionEasy.Controls.Add(this.labConditionEasyNextStepOk, 2, 0);
            this.tlpConditionEasy.Controls.Add(this.cbEndConditionEasyOk, 3, 0);
            this.tlpConditionEasy.Controls.Add(this.laConditionEasyNextStepCancel, 0, 1);
            this.tlpConditionEasy.Controls.Add(this.txtConditionEasyNextStepCancel, 1, 1);
            this.tlpConditionEasy.Controls.Add(this.labConditionEasyNextStepCancel, 2, 1);
            this.tlpConditionEasy.Controls.Add(this.cbEndConditionEasyCancel, 3, 1);
            this.tlpConditionEasy.Name = "tlpConditionEasy";
            this.laConditionEasyNextStepOk.Name = "laConditionEasyNextStepOk";
            this.txtConditionEasyNextStepOk.Name = "txtConditionEasyNextStepOk";
            this.txtConditionEasyNextStepOk.Leave += new EventHandler(this.txtConditionEasyNextStepOk_Leave);
            this.labConditionEasyNextStepOk.Name = "labConditionEasyNextStepOk";
            this.cbEndConditionEasyOk.Name = "cbEndConditionEasyOk";
            this.cbEndConditionEasyOk.CheckedChanged += new EventHandler(this._CheckedChanged);
            this.laConditionEasyNextStepCancel.Name = "laConditionEasyNextStepCancel";
            this.txtConditionEasyNextStepCancel.Name = "txtConditionEasyNextStepCancel";
            this.txtConditionEasyNextStepCancel.Leave += new EventHandler(this.txtConditionEasyNextStepCancel_Leave);
            this.labConditionEasyNextStepCancel.Name = "labConditionEasyNextStepCancel";
            this.cbEndConditionEasyCancel.Name = "cbEndConditionEasyCancel";
            this.cbEndConditionEasyCancel.CheckedChanged += new EventHandler(this._CheckedChanged);
            // 
            // pa1
            // 
            this.pa1.Controls.Add(this.tlpConditionMultiState);
            this.pa1.Name = "pa1";
            // 
            // tlpConditionMultiState
            // 
            this.tlpConditionMultiState.AutoSize = true;
            this.tlpConditionMultiState.Dock = DockStyle.Fill;
            this.tlpConditionMultiState.ColumnCount = 4;
            this.tlpConditionMultiState.RowCount = 6;
            this.tlpConditionMultiState.Controls.Add(this.laConditionMultiState, 0, 0);
            this.tlpConditionMultiState.Controls.Add(this.laConditionMultiStateNextStep, 1, 0);
            this.tlpConditionMultiState.Controls.Add(this.txtConditionMultiState1, 0, 1);
            this.tlpConditionMultiState.Controls.Add(this.txtConditionMultiStateNextStep1, 1, 1);
            this.tlpConditionMultiState.Controls.Add(this.labConditionMultiStateNextStep1, 2, 1);
            this.tlpConditionMultiState.Controls.Add(this.cbEndConditionMultiState1, 3, 1);
            this.tlpConditionMultiState.Controls.Add(this.txtConditionMultiState2, 0, 2);
            this.tlpConditionMultiState.Controls.Add(this.txtConditionMultiStateNextStep2, 1, 2);
            this.tlpConditionMultiState.Controls.Add(this.labConditionMultiStateNextStep2, 2, 2);
            this.tlpConditionMultiState.Controls.Add(this.cbEndConditionMultiState2, 3, 2);
            this.tlpConditionMultiState.Controls.Add(this.txtConditionMultiState3, 0, 3);
            this.tlpConditionMultiState.Controls.Add(this.txtConditionMultiStateNextStep3, 1, 3);
            this.tlpConditionMultiState.Controls.Add(this.labConditionMultiStateNextStep3, 2, 3);
            this.tlpConditionMultiState.Controls.Add(this.cbEndConditionMultiState3, 3, 3);
            this.tlpConditionMultiState.Controls.Add(this.txtConditionMultiState4, 0, 4);
            this.tlpConditionMultiState.Controls.Add(this.txtConditionMultiStateNextStep4, 1, 4);
            this.tlpConditionMultiState.Controls.Add(this.labConditionMultiStateNextStep4, 2, 4);
            this.tlpConditionMultiState.Controls.Add(this.cbEndConditionMultiState4, 3, 4);
            this.tlpConditionMultiState.Controls.Add(this.txtConditionMultiState5, 0, 5);
            this.tlpConditionMultiState.Controls.Add(this.txtConditionMultiStateNextStep5, 1, 5);
            this.tlpConditionMultiState.Controls.Add(this.labConditionMultiStateNextStep5, 2, 5);
            this.tlpConditionMultiState.Controls.Add(this.cbEndConditionMultiState5, 3, 5);
            this.tlpConditionMultiState.Name = "tlpConditionMultiState";
            this.laConditionMultiState.Name = "laConditionMultiState";
            this.laConditionMultiStateNextStep.Name = "laConditionMultiStateNextStep";
            this.txtConditionMultiState1.Name = "txtConditionMultiState1";
            this.txtConditionMultiState2.Name = "txtConditionMultiState2";
            this.txtConditionMultiState3.Name = "txtConditionMultiState3";
            this.txtConditionMultiState4.Name = "txtConditionMultiState4";
            this.txtConditionMultiState5.Name = "txtConditionMultiState5";
            this.txtConditionMultiStateNextStep1.Name = "txtConditionMultiStateNextStep1";
            this.txtConditionMultiStateNextStep1.Leave += new EventHandler(this.txtConditionMultiStateNextStep1_Leave);
            this.txtConditionMultiStateNextStep2.Name = "txtConditionMultiStateNextStep2";
            this.txtConditionMultiStateNextStep2.Leave += new EventHandler(this.txtConditionMultiStateNextStep2_Leave);
            this.txtConditionMultiStateNextStep3.Name = "txtConditionMultiStateNextStep3";
            this.txtConditionMultiStateNextStep3.Leave += new EventHandler(this.txtConditionMultiStateNextStep3_Leave);
            this.txtConditionMultiStateNextStep4.Name = "txtConditionMultiStateNextStep4";
            this.txtConditionMultiStateNextStep4.Leave += new EventHandler(this.txtConditionMultiStateNextStep4_Leave);
            this.txtConditionMultiStateNextStep5.Name = "txtConditionMultiStateNextStep5";
            this.txtConditionMultiStateNextStep5.Leave += new EventHandler(this.txtConditionMultiStateNextStep5_Leave);
            this.labConditionMultiStateNextStep1.Name = "labConditionMultiStateNextStep1";
            this.labConditionMultiStateNextStep2.Name = "labConditionMultiStateNextStep2";
            this.labConditionMultiStateNextStep3.Name = "labConditionMultiStateNextStep3";
            this.labConditionMultiStateNextStep4.Name = "labConditionMultiStateNextStep4";
            this.labConditionMultiStateNextStep5.Name = "labConditionMultiStateNextStep5";
            this.cbEndConditionMultiState1.Name = "cbEndConditionMultiState1";
            this.cbEndConditionMultiState1.CheckedChanged += new EventHandler(this._CheckedChanged);
            this.cbEndConditionMultiState2.Name = "cbEndConditionMultiState2";
            this.cbEndConditionMultiState2.CheckedChanged += new EventHandler(this._CheckedChanged);
            this.cbEndConditionMultiState3.Name = "cbEndConditionMultiState3";
            this.cbEndConditionMultiState3.CheckedChanged += new EventHandler(this._CheckedChanged);
            this.cbEndConditionMultiState4.Name = "cbEndConditionMultiState4";
            this.cbEndConditionMultiState4.CheckedChanged += new EventHandler(this._CheckedChanged);
            this.cbEndConditionMultiState5.Name = "cbEndConditionMultiState5";
            this.cbEndConditionMultiState5.CheckedChanged += new EventHandler(this._CheckedChanged);
            // 
            // tlp
            // 
            this.tlp.AutoSize = true;
            this.tlp.ColumnCount = 5;
            this.tlp.RowCount = 4;
            this.tlp.Controls.Add(this.laEndAction, 0, 0);
            this.tlp.Controls.Add(this.cbSendSmsUser, 0, 1);
            this.tlp.Controls.Add(this.btnSelectUserSendSmsUser, 1, 1);
            this.tlp.Controls.Add(this.laSelectUserSendSmsUser, 2, 1);
            this.tlp.Controls.Add(this.btnTemplateSendSmsUser, 3, 1);
            this.tlp.Controls.Add(this.laTemplateSendSmsUser, 4, 1);
            this.tlp.Controls.Add(this.cbSendSmsCustomer, 0, 2);
            this.tlp.Controls.Add(this.btnTemplateSendSmsCustomer, 3, 2);
            this.tlp.Controls.Add(this.laTemplateSendSmsCustomer, 4, 2);
            this.tlp.Controls.Add(this.cbSendVoiceUser, 0, 3);
            this.tlp.Controls.Add(this.btnSelectUserSendVoiceUser, 1, 3);
            this.tlp.Controls.Add(this.laSelectUserSendVoiceUser, 2, 3);
            this.tlp.Controls.Add(this.btnFileSendVoiceUser, 3, 3);
            this.tlp.Controls.Add(this.laFileSendVoiceUser, 4, 3);
            this.tlp.Name = "tlp";
            this.laEndAction.Name = "laEndAction";
            this.cbSendSmsUser.Name = "cbSendSmsUser";
            this.cbSendSmsUser.CheckedChanged += new EventHandler(this.cbSendSmsUser_CheckedChanged);
            this.cbSendSmsCustomer.Name = "cbSendSmsCustomer";
            this.cbSendSmsCustomer.CheckedChanged += new EventHandler(this.cbSendSmsCustomer_CheckedChanged);
            this.cbSendVoiceUser.Name = "cbSendVoiceUser";
            this.cbSendVoiceUser.CheckedChanged += new EventHandler(this.cbSendVoiceUser_CheckedChanged);
            this.btnSelectUserSendSmsUser.Name = "btnSelectUserSendSmsUser";
            this.btnSelectUserSendSmsUser.Click += new EventHandler(this.btnSelectUserSendSmsUser_Click);
            this.btnSelectUserSendVoiceUser.Name = "btnSelectUserSendVoiceUser";
            this.btnSelectUserSendVoiceUser.Click += new EventHandler(this.btnSelectUserSendVoiceUser_Click);
            this.btnTemplateSendSmsUser.Name = "btnTemplateSendSmsUser";
            this.btnTemplateSendSmsUser.Click += new EventHandler(this.btnTemplateSendSmsUser_Click);
            this.btnTemplateSendSmsCustomer.Name = "btnTemplateSendSmsCustomer";
            this.btnTemplateSendSmsCustomer.Click += new EventHandler(this.btnTemplateSendSmsCustomer_Click);
            this.btnFileSendVoiceUser.Name = "btnFileSendVoiceUser";
            this.btnFileSendVoiceUser.Click += new EventHandler(this.btnFileSendVoiceUser_Click);
            this.laSelectUserSendSmsUser.Name = "laSelectUserSendSmsUser";
            this.laSelectUserSendVoiceUser.Name = "laSelectUserSendVoiceUser";
            this.laTemplateSendSmsUser.Name = "laTemplateSendSmsUser";
            this.laTemplateSendSmsCustomer.Name = "laTemplateSendSmsCustomer";
            this.laFileSendVoiceUser.Name = "laFileSendVoiceUser";
            // 
            // places and captions
            // 
            this.laTaskCode.Location = new Point(660, 12);
            this.laTaskCode.Size = new Size(110, 20);
            this.laTaskCode.Text = "کد وظیفه";
            this.txtTaskCode.Location = new Point(510, 10);
            this.txtTaskCode.Size = new Size(140, 26);
            this.laTaskName.Location = new Point(660, 42);
            this.laTaskName.Size = new Size(110, 20);
            this.laTaskName.Text = "عنوان وظیفه";
            this.txtTaskName.Location = new Point(250, 40);
            this.txtTaskName.Size = new Size(400, 26);
            this.laTaskDescription.Location = new Point(660, 72);
            this.laTaskDescription.Size = new Size(110, 20);
            this.laTaskDescription.Text = "شرح وظیفه";
            this.txtTaskDescription.Location = new Point(250, 70);
            this.txtTaskDescription.Size = new Size(400, 50);
            this.rbReceiverUser.Location = new Point(620, 128);
            this.rbReceiverUser.Size = new Size(150, 22);
            this.rbReceiverUser.Text = "کاربر گیرنده";
            this.labReceiverUser.Location = new Point(400, 130);
            this.labReceiverUser.Size = new Size(210, 20);
            this.rbOtherUser.Location = new Point(620, 156);
            this.rbOtherUser.Size = new Size(150, 22);
            this.rbOtherUser.Text = "کاربر دیگر";
            this.btnReceiver2User.Location = new Point(530, 154);
            this.btnReceiver2User.Size = new Size(80, 26);
            this.btnReceiver2User.Text = "انتخاب";
            this.labReceiver2User.Location = new Point(300, 158);
            this.labReceiver2User.Size = new Size(220, 20);
            this.rbMojri.Location = new Point(620, 184);
            this.rbMojri.Size = new Size(150, 22);
            this.rbMojri.Text = "مجری";
            this.gpDelay.Location = new Point(10, 212);
            this.gpDelay.Size = new Size(760, 34);
            this.la1.Location = new Point(650, 8);
            this.la1.Size = new Size(100, 20);
            this.la1.Text = "مهلت انجام";
            this.laDay.Location = new Point(590, 8);
            this.laDay.Size = new Size(50, 20);
            this.laDay.Text = "روز";
            this.txtDay.Location = new Point(520, 4);
            this.txtDay.Size = new Size(60, 26);
            this.laHour.Location = new Point(460, 8);
            this.laHour.Size = new Size(50, 20);
            this.laHour.Text = "ساعت";
            this.txtHour.Location = new Point(390, 4);
            this.txtHour.Size = new Size(60, 26);
            this.laMinute.Location = new Point(330, 8);
            this.laMinute.Size = new Size(50, 20);
            this.laMinute.Text = "دقیقه";
            this.txtMinute.Location = new Point(260, 4);
            this.txtMinute.Size = new Size(60, 26);
            this.gpTypeTask.Location = new Point(10, 250);
            this.gpTypeTask.Size = new Size(760, 298);
            this.ucLabel1.Location = new Point(650, 4);
            this.ucLabel1.Size = new Size(100, 20);
            this.ucLabel1.Text = "نوع وظیفه";
            this.rbEasy.Location = new Point(600, 30);
            this.rbEasy.Size = new Size(150, 22);
            this.rbEasy.Text = "ساده";
            this.tlpEasy.Location = new Point(10, 28);
            this.tlpEasy.Size = new Size(428, 30);
            this.rbConditionEasy.Location = new Point(600, 66);
            this.rbConditionEasy.Size = new Size(150, 22);
            this.rbConditionEasy.Text = "شرطی: تایید یا رد";
            this.tlpConditionEasy.Location = new Point(10, 60);
            this.tlpConditionEasy.Size = new Size(428, 60);
            this.rbConditionMultiState.Location = new Point(600, 130);
            this.rbConditionMultiState.Size = new Size(150, 22);
            this.rbConditionMultiState.Text = "شرطی چند حالته";
            this.pa1.Location = new Point(10, 122);
            this.pa1.Size = new Size(580, 173);
            this.tlp.Location = new Point(10, 552);
            this.laEasyNextStep.Text = "مرحله بعد";
            this.cbEndEasy.Text = "پایان";
            this.laConditionEasyNextStepOk.Text = "مرحله بعد در صورت تایید";
            this.laConditionEasyNextStepCancel.Text = "مرحله بعد در صورت رد";
            this.laConditionEasyNextStepOk.Size = new Size(140, 23);
            this.laConditionEasyNextStepCancel.Size = new Size(140, 23);
            this.cbEndConditionEasyOk.Text = "پایان";
            this.cbEndConditionEasyCancel.Text = "پایان";
            this.laConditionMultiState.Text = "حالت";
            this.laConditionMultiStateNextStep.Text = "مرحله بعد";
            this.cbEndConditionMultiState1.Text = "پایان";
            this.cbEndConditionMultiState2.Text = "پایان";
            this.cbEndConditionMultiState3.Text = "پایان";
            this.cbEndConditionMultiState4.Text = "پایان";
            this.cbEndConditionMultiState5.Text = "پایان";
            this.laEndAction.Text = "پس از انجام";
            this.cbSendSmsUser.Text = "پیامک به کاربران";
            this.cbSendSmsCustomer.Text = "پیامک به مشتری";
            this.cbSendVoiceUser.Text = "پیام صوتی به کاربران";
            this.btnSelectUserSendSmsUser.Text = "کاربران";
            this.btnSelectUserSendVoiceUser.Text = "کاربران";
            this.btnTemplateSendSmsUser.Text = "الگو";
            this.btnTemplateSendSmsCustomer.Text = "الگو";
            this.btnFileSendVoiceUser.Text = "فایل";
            this.btnRegister.Text = "ثبت";
            this.btnCancel.Text = "انصراف";
            this.amin8TableLayoutPanel1.ColumnCount = 2;
            this.amin8TableLayoutPanel1.RowCount = 2;
            this.amin8TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.amin8TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.amin8TableLayoutPanel1.SetCellPosition(this.grpAll, new TableLayoutPanelCellPosition(0, 0));
            this.amin8TableLayoutPanel1.SetColumnSpan(this.grpAll, 2);
            this.amin8TableLayoutPanel1.SetCellPosition(this.btnRegister, new TableLayoutPanelCellPosition(0, 1));
            this.amin8TableLayoutPanel1.SetCellPosition(this.btnCancel, new TableLayoutPanelCellPosition(1, 1));
            // 
            // frmAddEditWorkflowTask
            // 
            this.ClientSize = new Size(800, 716);
            this.Controls.Add(this.amin8TableLayoutPanel1);
            this.Name = "frmAddEditWorkflowTask";
            this.tlpConditionMultiState.ResumeLayout(false);
            this.tlpConditionMultiState.PerformLayout();
            this.tlpConditionEasy.ResumeLayout(false);
            this.tlpConditionEasy.PerformLayout();
            this.tlpEasy.ResumeLayout(false);
            this.tlpEasy.PerformLayout();
            this.tlp.ResumeLayout(false);
            this.tlp.PerformLayout();
            this.pa1.ResumeLayout(false);
            this.pa1.PerformLayout();
            this.gpDelay.ResumeLayout(false);
            this.gpTypeTask.ResumeLayout(false);
            this.gpTypeTask.PerformLayout();
            this.grpAll.ResumeLayout(false);
            this.grpAll.PerformLayout();
            this.amin8TableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
       
    }
}
