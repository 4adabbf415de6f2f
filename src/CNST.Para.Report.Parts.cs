using System.Windows.Forms;
using DataBaseControlers;

namespace Elsanex
{
    // The members of BrowseRelationMaliatHoghoughRiz that its code uses and its layout does not declare.
    public partial class BrowseRelationMaliatHoghoughRiz
    {
        /// <summary>The code of the relation added or changed last, made current when the rows are shown.</summary>
        private string _RecentlyAddedCode;

        private user _LCurrentUser
        {
            get { return CurrentUser; }
        }

        /// <summary>Whether the user holds the privilege: the administrator holds them all.</summary>
        private bool circumstancePreviledgeEditor(Utilities.Previledgetype type)
        {
            return CurrentUser != null && CurrentUser.IsAdmin;
        }
    }

    /// <summary>A text column of a grid, as the payroll tax screens describe it.</summary>
    public class DataGridTextColumn : DataGridViewTextBoxColumn
    {
        public string DataField { get => DataPropertyName; set => DataPropertyName = value; }
        public bool HasBorder { get; set; }
        public bool IsLock { get; set; }
        public int sortorder { get; set; }
        public int MaxInputChar { get => MaxInputLength; set => MaxInputLength = value; }

        public System.Drawing.ContentAlignment HeaderTextAlignment
        {
            get { return System.Drawing.ContentAlignment.MiddleCenter; }
            set
            {
                HeaderCell.Style.Alignment = value == System.Drawing.ContentAlignment.MiddleRight ? DataGridViewContentAlignment.MiddleRight
                    : value == System.Drawing.ContentAlignment.MiddleLeft ? DataGridViewContentAlignment.MiddleLeft : DataGridViewContentAlignment.MiddleCenter;
            }
        }

        public HorizontalAlignment TextboxTextAlignment
        {
            get { return HorizontalAlignment.Right; }
            set
            {
                DefaultCellStyle.Alignment = value == HorizontalAlignment.Left ? DataGridViewContentAlignment.MiddleLeft
                    : value == HorizontalAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleRight;
            }
        }
    }

    /// <summary>The dialog of a tax-to-payroll relation, opened for its code in the mode given; it tells the list the
    /// code it dealt with.</summary>
    public class ___EditRelationMaliatHoghoghRiz : Amin8Form
    {
        private ___EditRelationMaliatHoghoghRiz(user pCurrentUser, Utilities.EnSetrr pESetrr, string code) : base(pCurrentUser, pESetrr)
        {
            RecentlyAddCode = code;
            Text = code;
        }

        public static ___EditRelationMaliatHoghoghRiz GetEditRelationMaliatHoghoghRiz(user pCurrentUser, Utilities.EnSetrr pESetrr, string code)
        {
            return new ___EditRelationMaliatHoghoghRiz(pCurrentUser, pESetrr, code);
        }

        public string RecentlyAddCode { get; private set; }
    }

    /// <summary>A row of a grid, as the payroll tax screens name it.</summary>
    public class DataGridRow : DataGridViewRow
    {
    }
}

namespace Utilities
{
    /// <summary>The privileges a screen's buttons ask for.</summary>
    public enum Previledgetype { Professional }
}

namespace DataBaseControlers
{
    /// <summary>The tables whose names prefix the payroll tax screens' column names.</summary>
    public static class Databasetable
    {
        public const string RelationMaliatHoghoughRiz = "RelationMaliatHoghoughRiz";
    }

    /// <summary>The fields every coded table has.</summary>
    public static class dt01
    {
        public const string Code = "Code";
    }
}
