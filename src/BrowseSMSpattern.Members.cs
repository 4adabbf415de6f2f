using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    // The members the SMS pattern list's own code calls beside its controls.
    public partial class BrowseSMSpattern
    {
        /// <summary>Whether a pattern is being entered (Input) or the list shown; the list is loaded once its rows are shown.</summary>
        private EnumState _state = EnumState.Show;
        private bool isLoadeComplet;

        /// <summary>The screen that opened the list (none where the menu opens it).</summary>
        public Amin8Form ParentAdmin8 { get; set; }

        /// <summary>How the list's report opens: written to a file, or shown.</summary>
        private enum enWayViewReport { OpenFile, Openwebsite }
        private enWayViewReport WayViewReport;

        /// <summary>The program's SMS patterns, read when the list asks for them.</summary>
        private readonly PatternData DBContext = new PatternData();

        private class PatternData
        {
            public IEnumerable<smspattern> tbSMSPatterns
            {
                get { return LinqDataBaseDataContext.CurrentContext.smspatterns.ToList(); }
            }
        }

        /// <summary>The search label stays in the middle of the list as the screen's size changes.</summary>
        private void amin8BubbleBar1_Resize(object sender, EventArgs e)
        {
            lblSearch.Location = new System.Drawing.Point(dataGridView1.Width - ((dataGridView1.Width / 2) + (lblSearch.Width / 2)),
                dataGridView1.Location.Y + (dataGridView1.Height / 2));
        }

        /// <summary>The grid's hint is the list's title.</summary>
        private void DefineToolTip()
        {
            new ToolTip().SetToolTip(dataGridView1, Text);
        }

        /// <summary>Entering turns the list off until the entry ends.</summary>
        private void DoChangeEnableObjects(bool entering)
        {
            _state = entering ? EnumState.Input : EnumState.Show;
            dataGridView1.Enabled = !entering;
        }

        /// <summary>
        /// Shows the rows as rows of the type: each member of the type takes the row's member of its name, or of its name
        /// after an underscore (_name fills Name).
        /// </summary>
        private void fillGridViewDataTableSp(DataGridView grid, object filter, object sort, IEnumerable rows, Type type, bool isLoade, bool keep)
        {
            var list = (IList)Activator.CreateInstance(typeof(Amin8BindingList<>).MakeGenericType(type));
            foreach (object row in rows)
            {
                object item = Activator.CreateInstance(type);
                foreach (PropertyInfo source in row.GetType().GetProperties())
                {
                    PropertyInfo target = type.GetProperty(source.Name.TrimStart('_'), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    if (target == null || !target.CanWrite)
                        continue;
                    object value = source.GetValue(row, null);
                    Type kind = Nullable.GetUnderlyingType(target.PropertyType) ?? target.PropertyType;
                    target.SetValue(item, value == null || kind.IsInstanceOfType(value) ? value
                        : kind == typeof(string) ? value.ToString() : Convert.ChangeType(value, kind), null);
                }
                list.Add(item);
            }
            grid.DataSource = list;
            isLoadeComplet = true;
        }

        /// <summary>The first row of the list is the current one.</summary>
        private void fillDataSource(bool keepPosition)
        {
            if (!keepPosition && dataGridView1.Rows.Count > 0)
                dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
        }

        /// <summary>Opens the pattern screen: a new pattern, or the current one to edit.</summary>
        private void loadForm(EnumState state, bool edit)
        {
            var current = dataGridView1.CurrentRow == null ? null : dataGridView1.CurrentRow.DataBoundItem as clsViewSMSPattern;
            var screen = new frmAddEditDelSMSpattern(edit ? EnSetrr.Edit : EnSetrr.Insert, CurrentUsers) { ClientSize = new System.Drawing.Size(760, 480) };
            if (edit && current != null && current.ID != null)
                screen.CodeEdit = (int)current.ID;
            screen.ShowDialog(this);
            fetch(false);
        }

        private void DoViewReport(bool preview)
        {
            if (WayViewReport == enWayViewReport.OpenFile)
                DoExportToExcel();
            else
                DoPrint_DGV(preview, dataGridView1);
        }

        private void DoOpenReportTools()
        {
            DoPrint_DGV(true, dataGridView1);
        }

        private void DoOpenReportBuilder()
        {
            DoExportToExcel();
        }

        /// <summary>The current pattern's name and kind.</summary>
        private void DoViewFrmInfo()
        {
            var current = dataGridView1.CurrentRow == null ? null : dataGridView1.CurrentRow.DataBoundItem as clsViewSMSPattern;
            if (current != null)
                MessageBox.Show(this, current.Name + Environment.NewLine + current.SMSPatternTypeCaption, Text);
        }

        /// <summary>Messages go out through the program's SMS sending queue.</summary>
        private void DoOpenSendMessage()
        {
            Global.gMainForm.OpenScreen(new BrowseSMSService(EnSetrr.Show, CurrentUsers));
        }

        private void DoOpenSendMessageList()
        {
            DoOpenSendMessage();
        }

        /// <summary>The list holds nothing to save: the entry ends.</summary>
        private void DoSave()
        {
            DoChangeEnableObjects(false);
        }
    }

    /// <summary>The questions the lists ask before they change records.</summary>
    public static class MessageSession
    {
        public const string SureToDeleteRecord = "آیا برای حذف رکورد مطمئن هستید؟";
    }

    /// <summary>Tells the user how an operation came out (a positive result: it was done).</summary>
    public static class MessageMenager
    {
        public static void doShowMessageSucceed(int result)
        {
            MessageBox.Show(result > 0 ? "عملیات با موفقیت انجام شد" : "عملیات انجام نشد");
        }
    }
}
