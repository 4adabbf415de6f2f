namespace Utilities
{
    /// <summary>Shown or hidden.</summary>
    public enum eYesNo
    {
        Show,
        Hide,
    }

    /// <summary>
    /// The key search a text box opens: the table and the key column it looks in, the columns it shows, its query and
    /// condition, who it is for and whether it shows on the search panel.
    /// </summary>
    public class KbSearch
    {
        public string Table_Name { get; set; }
        public string Keys_Name { get; set; }
        public string Keys_Values { get; set; }
        public string Caption { get; set; }
        public string Query { get; set; }
        public string DataBaseName { get; set; }
        public string Where { get; set; }
        public int Queries_ID { get; set; }
        public string Description { get; set; }
        public int UserID { get; set; }
        public bool Active { get; set; }
        public int User_ID { get; set; }
        public eYesNo Kb_ShowOnSearchPanel { get; set; }
        public eYesNo Kb_AdvancedElsanex { get; set; }
    }
}
