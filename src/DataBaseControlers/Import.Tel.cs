using System;

namespace DataBaseControlers
{
    // The phone book import from Excel (frmImportTel): its messages' kind and its error log.

    /// <summary>The kind of a line of the program's log.</summary>
    public enum ELogType { Error }

    public partial class viewMessage
    {
        /// <summary>Whether the message tells of a success or of something to look at.</summary>
        public global::Utilities.EnClsColorStatus EnClsColorStatus { get; set; }
    }

    public partial class clsData
    {
        /// <summary>Writes the error of the screen's step (tag) to the program's log.</summary>
        public static void insertLogTable(int logType, string tag, Exception error)
        {
            new global::Utilities.ClsErrorLog(((ELogType)logType).ToString(), error.Message, error.ToString(), tag, DateTime.Now);
        }
    }
}
