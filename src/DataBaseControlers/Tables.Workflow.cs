using System.Data.Linq.Mapping;
using System.Linq;

namespace DataBaseControlers
{
    // Tables of the workflow screens (Schema.sql, block "-- workflows").

    /// <summary>A workflow: its code and name.</summary>
    [Table(Name = "dbo.workflow")]
    public partial class workflow
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public int Code { get; set; }
        [Column] public string Name { get; set; }
        [Column] public string Description { get; set; }
    }

    /// <summary>The workflows as their list shows them (view dbo.ViewWorkflow).</summary>
    [Table(Name = "dbo.ViewWorkflow")]
    public partial class clsViewWorkflow
    {
        [Column(IsPrimaryKey = true)] public int ID { get; set; }
        [Column] public int Code_W { get; set; }
        [Column] public string Name_W { get; set; }
    }

    public partial class user
    {
        /// <summary>The programs (their ids) of the screen the user works in.</summary>
        public string Prg_Ids { get; set; }

        /// <summary>The user's kind (EnUserType): who may receive the tasks of a workflow.</summary>
        public int UserTypeID { get; set; }
    }

    /// <summary>A task (step) of a workflow: who receives it, what it sends, its delay and the steps that follow each
    /// of its outcomes (table dbo.WorkflowTask).</summary>
    [Table(Name = "dbo.WorkflowTask")]
    public partial class clsViewWorkflowTask
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public int Workflow_ID { get; set; }
        [Column] public int Code { get; set; }
        [Column] public string Name { get; set; }
        [Column] public string Description { get; set; }
        [Column(DbType = "Int NOT NULL")] public global::Utilities.EnTypeTask TypeTask { get; set; }
        [Column] public byte TaskOtherUser { get; set; }
        [Column] public int? ReceiverUser_ID { get; set; }
        [Column] public int? ReceiverUser2_ID { get; set; }
        [Column] public bool SendSmsUser { get; set; }
        [Column] public bool SendSmsCustomer { get; set; }
        [Column] public bool SendVoiceUser { get; set; }
        [Column] public long? SelectUserSendSmsUser { get; set; }
        [Column] public long? SelectUserSendVoiceUser { get; set; }
        [Column] public int TemplateSendSmsUser { get; set; }
        [Column] public int TemplateSendSmsCustomer { get; set; }
        [Column] public int FileSendVoiceUser { get; set; }
        [Column] public int? DelayDay { get; set; }
        [Column] public int? DelayHour { get; set; }
        [Column] public int? DelayMinute { get; set; }
        [Column] public string NameState1 { get; set; }
        [Column] public string NameState2 { get; set; }
        [Column] public string NameState3 { get; set; }
        [Column] public string NameState4 { get; set; }
        [Column] public string NameState5 { get; set; }
        [Column] public int? NextStep1 { get; set; }
        [Column] public int? NextStep2 { get; set; }
        [Column] public int? NextStep3 { get; set; }
        [Column] public int? NextStep4 { get; set; }
        [Column] public int? NextStep5 { get; set; }
        [Column] public bool End1 { get; set; }
        [Column] public bool End2 { get; set; }
        [Column] public bool End3 { get; set; }
        [Column] public bool End4 { get; set; }
        [Column] public bool End5 { get; set; }

        /// <summary>The user who receives the task, and the second one (kept by their ids).</summary>
        public user ReceiverUser
        {
            get { return FindUser(ReceiverUser_ID); }
            set { ReceiverUser_ID = value == null ? null : value.ID; }
        }

        public user ReceiverUser2
        {
            get { return FindUser(ReceiverUser2_ID); }
            set { ReceiverUser2_ID = value == null ? null : value.ID; }
        }

        private static user FindUser(int? id)
        {
            return id == null ? null : LinqDataBaseDataContext.CurrentContext.GetTable<user>().FirstOrDefault(u => u.ID == id);
        }
    }

    /// <summary>A template of a message the program sends (an SMS template, by its id and name).</summary>
    public class Template
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
