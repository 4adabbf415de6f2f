#region Using
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DataBaseControlers;
using UserControls;
using Utilities;
using DevComponents.DotNetBar;

#endregion
namespace Elsanex
{
    /// <summary>
    /// Grid browser for SMS templates, with grid settings, Excel and Word export, and first/last
    /// row navigation from the bubble bar.
    /// </summary>
    public partial class BrowseSMSTemplate
    {
        #region Controls
        #endregion

        #region Class Members

        #region ClmnDgProp
        #endregion

        #endregion

        #region Designer

        #endregion

        #region Property
        #endregion

        #region Constructor
        #endregion

        #region Methods

        #region Define key
        #endregion

        #region Do Enter

        private void DoEnter()
        {
            this.DefineKey();
            this.OrderByColumnIndex = -1;
            this.Fetch();
            if (this.VSMSTemplate != null)
                this.lblSearch.Text = this.VSMSTemplate.Template_Name;
        }
        #endregion

        #region Do exit

        #endregion

        #region Set grid
       
        /// <summary>
        /// Builds a hidden id column, the name and text columns, and a checkbox column shown only
        /// in SelectMulti.
        /// </summary>
        private void SetGrid()
        {
            SetGridProperties();
            this.ColTemplate_ID = new ClsColumnProperties() { ColumnHidden = true };
            this.ColTemplate_Name = new ClsColumnProperties() { HeaderText = "عنوان الگوی پیامک" };
            this.ColTemplate_Text = new ClsColumnProperties() { HeaderText = "متن الگوی پیامک" };
            // The checkbox column's name and header come from the FormState enum name, e.g.
            // "col_SelectMulti".
            this.ColMmultiMode = new ClsColumnProperties() { ColumnName = "col_" + FormState, HeaderText = this.FormState.ToString(), CellType = ColType.CheckBox };
            switch (this.FormState)
            {
                case Utilities.FormState.Browse:
                    this.ColMmultiMode.ColumnHidden = true;
                    break;
                case Utilities.FormState.SelectOne:
                    this.ColMmultiMode.ColumnHidden = true;
                    break;
                case Utilities.FormState.SelectMulti:
                    this.ColMmultiMode.ColumnHidden = false;
                    break;
            }

            this.gridSetting.ShowSelector = false;
            this.gridSetting.AllowEditing = false;
            this.gridSetting.AutoGenerateColumns = false;

            this.grdSMSTemplate.Columns.Clear();
            this.grdSMSTemplate.Data = this.bndSMSTemplate;
            this.grdSMSTemplate.Columns.Add(this.ColTemplate_ID.SetGridColumnProperty());
            this.grdSMSTemplate.Columns.Add(this.ColTemplate_Name.SetGridColumnProperty());
            this.grdSMSTemplate.Columns.Add(this.ColTemplate_Text.SetGridColumnProperty());
            this.grdSMSTemplate.Columns.Add(this.ColMmultiMode.SetGridColumnProperty());
            this.grdSMSTemplate.ItemCount = 10;

            
            this.grdSMSTemplate.RootTable.Columns[0].BackColor = SystemColors.Control;
            this.grdSMSTemplate.RootTable.Columns[0].FormatStyle.BackColor = SystemColors.Control;
            this.grdSMSTemplate.RootTable.Columns[0].CellStyle.BackColor = SystemColors.Control;

           
            this.grdSMSTemplate.RootTable.Columns[4].FormatStyle.BackColor = SystemColors.Control;
            this.grdSMSTemplate.RootTable.Columns[4].CellStyle.BackColor = SystemColors.Control;

            // Only in SelectMulti is column 1 made editable and tinted.
            if (this.FormState == FormState.SelectMulti)
            {
                this.grdSMSTemplate.RootTable.Columns[1].ReadOnly = false;
                this.grdSMSTemplate.RootTable.Columns[1].BackColor = Color.AntiqueWhite;
                this.grdSMSTemplate.RootTable.Columns[1].FormatStyle.BackColor = Color.AntiqueWhite;
                this.grdSMSTemplate.RootTable.Columns[1].CellStyle.BackColor = Color.AntiqueWhite;
            }

        }
        #endregion

        #region Fetch
        /// <summary>
        /// Requeries through a new data context and keeps the cursor near the previous row.
        /// </summary>
        private void Fetch()
        {
            int rowid = 0;

            if (this.grdSMSTemplate.CurrentRow != null)
                rowid = this.grdSMSTemplate.CurrentRow.RowIndex;

            this.db = new LinqDataBaseDataContext();
            
            // The sort key is a constant, so no column sets the row order.
            var query = db.viewSMSTemplate.OrderBy(Enredis => false);

            this.bndSMSTemplate.DataSource = query;
            

            if (rowid > 0)
            {
                // A row past the new end is clamped to the last row: row 7 with 5 rows returns to
                // row 4.
                if (rowid >= this.bndSMSTemplate.Count)
                    rowid = this.bndSMSTemplate.Count - 1;
                this.grdSMSTemplate.CurrentRow = this.grdSMSTemplate.GetRow(new ColumnActionEventArgs(rowid));

                this.grdSMSTemplate.Row = rowid;
            }
            else
            {
                this.grdSMSTemplate.CurrentRow = this.grdSMSTemplate.GetRow(new ColumnActionEventArgs(0));
                this.grdSMSTemplate.Row = 0;
            }
            
        }
        #endregion

        #region FiltermethodSearch


        #endregion
        #endregion

        #region Events


        
        #endregion

        #region BubbleBar
        #region DoGridSetting
        /// <summary>
        /// The settings window opens modeless, so the grid stays usable while it is shown.
        /// </summary>
        private void DoGridSetting()
        {
            List<Amin8GridSetting> list = new List<Amin8GridSetting>();
            list.Add(Amin8GridSetting.None);
            list.Add(Amin8GridSetting.Excel);
            list.Add(Amin8GridSetting.Html);
            list.Add(Amin8GridSetting.Word);
            list.Add(Amin8GridSetting.SelectColumns);
            list.Add(Amin8GridSetting.SetColumnsWidthSize);
            list.Add(Amin8GridSetting.Print);
            NewAmin8GridSetting GridSetting = new NewAmin8GridSetting(this.CurrentUser, this.grdSMSTemplate, list);
            GridSetting.Show();
        }

        #endregion










        #endregion
    }
}
