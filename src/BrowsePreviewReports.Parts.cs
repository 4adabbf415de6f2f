using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    // preview reports: the members of the report viewer that its file uses and does not hold
    public partial class BrowsePreviewReports
    {
        /// <summary>The parts of the names of the columns that hold pictures (lower case): hidden and not printed.</summary>
        private readonly List<string> ListPictureField = new List<string> { "logo", "picture", "image", "pic" };

        /// <summary>The search's field chooser: a field of the report's table per item.</summary>
        private readonly ComboData pComboData = new ComboData();

        private EnSetrr State
        {
            get { return EApexSetrr; }
        }

        /// <summary>The report's query: the parts of the filter list, in their order (empty without a list).</summary>
        private string PreperSelectCodeFromFilterStr()
        {
            return FilterStr == null ? "" : string.Join(" ", FilterStr.Cast<object>().Select(Convert.ToString)).Trim();
        }

        /// <summary>Lists the table's columns in the field chooser (its first item, "all fields", starts no search).</summary>
        private void DefineComboData(ComboData combo, DataTable table)
        {
            combo.Items.Clear();
            combo.Items.Add(new ComboData.Row { Field = "", Caption = "همه فیلدها" });
            foreach (DataColumn column in table.Columns)
                combo.Items.Add(new ComboData.Row { Field = column.ColumnName, Caption = string.IsNullOrEmpty(column.Caption) ? column.ColumnName : column.Caption });
            combo.SelectedIndex = 0;
        }

        /// <summary>The bar's buttons, by the captions its click handler matches (not Enter and Edit: they open
        /// another product's reservation screen, which this program hasn't).</summary>
        private void InitNewFennotro8BubbleBar()
        {
            if (bubbleBarTab1.Buttons.Count > 1)
                return;
            foreach (var text in new[] { "&Filter", "&Home", "&End", "&Print", "Print &Preview", "&Exit" })
                bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Text = text, Name = "mbtn" + text.Replace("&", "").Replace(" ", "") });
        }

        /// <summary>Lays the screen's panels out again for its size.</summary>
        private void fixTablelayoutSize(int times)
        {
            for (int i = 0; i < times; i++)
                PerformLayout();
        }

        /// <summary>A combo box of a table's fields.</summary>
        public class ComboData : ComboBox
        {
            public class Row
            {
                public string Field { get; set; }
                public string Caption { get; set; }
                public override string ToString() { return Caption; }
            }

            /// <summary>The field chosen.</summary>
            public Row Separate_SelectedRow
            {
                get { return SelectedItem as Row ?? new Row { Field = "" }; }
            }

            /// <summary>Completes the typed text from the fields' captions.</summary>
            public void CreateAutoComplete()
            {
                AutoCompleteCustomSource.Clear();
                AutoCompleteCustomSource.AddRange(Items.Cast<object>().Select(Convert.ToString).ToArray());
                AutoCompleteSource = AutoCompleteSource.CustomSource;
                AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            }
        }
    }

    /// <summary>Reads the rows of a query of the program's database into a data set's table.</summary>
    public class OleDbAccess
    {
        /// <summary>Runs the query and loads its rows (or only its columns) into the table named first in the list (made
        /// where the data set lacks it), or, without a list, into the data set's own table.</summary>
        public void SelectFromServer(DataSet dst, List<string> tables, object parameters, string selectCode)
        {
            if (string.IsNullOrWhiteSpace(selectCode))
                return;
            DataTable table;
            if (tables != null && tables.Count > 0)
                table = dst.Tables.Contains(tables[0]) ? dst.Tables[tables[0]] : dst.Tables.Add(tables[0]);
            else
                table = (dst as DstFennotro)?.Target ?? dst.Tables[0];
            var connection = LinqDataBaseDataContext.CurrentContext.Connection;
            bool opened = connection.State != ConnectionState.Open;
            if (opened)
                connection.Open();
            try
            {
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = selectCode;
                    using (var reader = command.ExecuteReader())
                        table.Load(reader);
                }
            }
            finally
            {
                if (opened)
                    connection.Close();
            }
        }
    }

    /// <summary>One table a report's setting names.</summary>
    public class SettingStruct
    {
        public string Main { get; set; }
    }

    /// <summary>The tables of a report, kept in the file named after the report in the report settings folder
    /// (ProgramData.m_SetrPath); a report without a file names none.</summary>
    public class TheSetting
    {
        public List<SettingStruct> SettingStructList1 { get; set; } = new List<SettingStruct>();
        public List<SettingStruct> SettingStructList2 { get; set; } = new List<SettingStruct>();
        public List<List<string>> froms { get; set; } = new List<List<string>>();

        public static string FileName(string report)
        {
            return Path.Combine(ProgramData.m_SetrPath, report + ".xml");
        }

        public void ReadFile(string report)
        {
            if (!File.Exists(FileName(report)))
                return;
            using (var stream = File.OpenRead(FileName(report)))
            {
                var read = (TheSetting)new XmlSerializer(typeof(TheSetting)).Deserialize(stream);
                SettingStructList1 = read.SettingStructList1;
                SettingStructList2 = read.SettingStructList2;
                froms = read.froms;
            }
        }
    }

    /// <summary>Opens a screen of the program by its class name, for the screen that asks, with the settings it gives.</summary>
    public class GlobalFrm
    {
        private readonly Form owner;
        private readonly string formName;
        private readonly user currentUser;
        private readonly EnSetrr setrr;

        public GlobalFrm(Form owner, string formName, string connectionString, string version, string setrPath, user currentUser, EnSetrr setrr)
        {
            this.owner = owner;
            this.formName = formName;
            this.currentUser = currentUser;
            this.setrr = setrr;
        }

        /// <summary>Shows the screen beside its caller; a name no screen of the program has is refused with a message.</summary>
        public void InitialForm()
        {
            var type = typeof(GlobalFrm).Assembly.GetTypes().FirstOrDefault(t => t.Name == formName && typeof(Form).IsAssignableFrom(t));
            var constructor = type?.GetConstructor(new[] { typeof(user), typeof(EnSetrr) });
            if (constructor == null)
            {
                MessageBox.Show("فرم " + formName + " در این برنامه نیست");
                return;
            }
            var form = (Form)constructor.Invoke(new object[] { currentUser, setrr });
            form.MdiParent = owner?.MdiParent;
            form.Show();
        }
    }

    /// <summary>What a screen's captions are translated by: the database, the user and the screen in its state.</summary>
    public class cTranslateInfo
    {
        public string Database { get; private set; }
        public string DataBaseType { get; private set; }
        public string UserName { get; private set; }
        public string FormName { get; private set; }
        public string State { get; private set; }

        public static cTranslateInfo CreateInstance(string database, string dataBaseType, string userName, string formName, string state)
        {
            return new cTranslateInfo { Database = database, DataBaseType = dataBaseType, UserName = userName, FormName = formName, State = state };
        }
    }

    /// <summary>Translates a screen's captions into the user's language; the program's captions are Persian, the only
    /// language it has, so they stay as they are.</summary>
    public class cTranslate
    {
        public cTranslate(Form form, cTranslateInfo info)
        {
            Info = info;
        }

        public cTranslateInfo Info { get; private set; }
    }
}
