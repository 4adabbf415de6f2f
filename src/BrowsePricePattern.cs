/*
 * A Windows Forms browser that lists pricing patterns in a five-column grid and adds, renames and
 * deletes them in the PricingPattern table through a LINQ data context. When the form is shown,
 * SetGrid builds the columns, SetGridSize lays out the controls and Fetch copies rows from
 * DTPricePattern, so a caller must set that table before showing the form. Bubble-bar buttons and
 * Ctrl+key shortcuts both call the same Do* methods. Add, edit and delete each open their own data
 * context and change the grid only after SubmitChanges returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Utilities;
using DevComponents.DotNetBar;
using DataBaseControlers;

namespace Elsanex
{
  public class BrowsePricePattern : Elsanex.Amin8Form
  {
    private System.ComponentModel.IContainer components;
    private UserControls.NewUCGroupPanel amin8GroupPanel1;
    public UserControls.UCLabel lblSearch;
    private Amin8DataGridView grdPricePattern;
    private System.Windows.Forms.Panel panel1;
    private Amin8BubbleBar amin8BubbleBar1;
    private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
    private DataBaseControlers.LinqDataBaseDataContext db;
    private System.Data.DataTable m_dtSelected;
    private System.Data.DataTable m_dtPricePattern;
    private System.Data.DataView dv;
    /// <summary>
    /// Seeded in the constructor from the global user information, not from the grid.
    /// </summary>
    private int m_PricePattern_ID;
    private Dictionary<long, bool> SetPreviosPass;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The bubble buttons are built from name/caption pairs, and each Name must match a case in
    /// amin8BubbleBar1_ButtonClick. KeyPreview lets the form see Ctrl shortcuts before the grid
    /// does.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
      this.lblSearch = new UserControls.UCLabel();
      this.grdPricePattern = new Amin8DataGridView();
      this.panel1 = new System.Windows.Forms.Panel();
      this.amin8BubbleBar1 = new Amin8BubbleBar();
      this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.grdPricePattern)).BeginInit();
      this.amin8GroupPanel1.SuspendLayout();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // lblSearch
      // 
      this.lblSearch.Name = "lblSearch";
      // 
      // grdPricePattern
      // 
      this.grdPricePattern.Name = "grdPricePattern";
      this.grdPricePattern.DataSourceChanged += new System.EventHandler(this.grdBayGani_DataSourceChanged);
      // 
      // amin8BubbleBar1
      // 
      this.amin8BubbleBar1.Name = "amin8BubbleBar1";
      this.amin8BubbleBar1.Dock = DockStyle.Fill;
      this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
      foreach (string[] b in new[] { new[] { "btnHome", "اول" }, new[] { "btnEnd", "آخر" }, new[] { "btnEnter", "انتخاب" }, new[] { "btnAdd", "جدید" }, new[] { "btnEdit", "اصلاح" },
        new[] { "btnDelete", "حذف" }, new[] { "btnSort", "مرتب سازی" }, new[] { "btnSearch", "جستجو" }, new[] { "btnDesign", "طراحی" }, new[] { "btnExit", "خروج" } })
        this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = b[0], Text = b[1], TooltipText = b[1] });
      this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
      // 
      // panel1
      // 
      this.panel1.Name = "panel1";
      this.panel1.Dock = DockStyle.Fill;
      this.panel1.Controls.Add(this.amin8BubbleBar1);
      // 
      // amin8GroupPanel1
      // 
      this.amin8GroupPanel1.Name = "amin8GroupPanel1";
      this.amin8GroupPanel1.Controls.Add(this.panel1);
      // 
      // BrowsePricePattern
      // 
      this.KeyPreview = true;
      this.Name = "BrowsePricePattern";
      this.Controls.Add(this.amin8GroupPanel1);
      this.Controls.Add(this.lblSearch);
      this.Controls.Add(this.grdPricePattern);
      this.Load += new System.EventHandler(this.BrowsePricePattern_Load);
      this.Shown += new System.EventHandler(this.BrowsePricePattern_Shown);
      this.SizeChanged += new System.EventHandler(this.BrowsePricePattern_SizeChanged);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BrowsePricePattern_KeyDown);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BrowsePricePattern_FormClosing);
      ((System.ComponentModel.ISupportInitialize)(this.grdPricePattern)).EndInit();
      this.panel1.ResumeLayout(false);
      this.amin8GroupPanel1.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    public System.Data.DataTable dtSelected
    {
      get { return this.m_dtSelected; }
      set { this.m_dtSelected = value; }
    }

    /// <summary>
    /// Fetch reads this table only once, on Shown, so replacing it afterwards does not change the
    /// grid.
    /// </summary>
    public System.Data.DataTable DTPricePattern
    {
      get { return this.m_dtPricePattern; }
      set { this.m_dtPricePattern = value; }
    }

    public int PricePattern_ID
    {
      get { return this.m_PricePattern_ID; }
      set { this.m_PricePattern_ID = value; }
    }

    public BrowsePricePattern(string Title, user pCurrentUser, EnSetrr pESetrr)
    {
      InitializeComponent();
      // Copies the global selected-pattern id into m_PricePattern_ID when the form is created.
      this.m_PricePattern_ID = Globals.m_UsersInformations.RequestSiteSelectedPricePattern;
      if (dv == null )
        dv = new System.Data.DataView();

      this.m_dtPricePattern = new System.Data.DataTable("sdsd");

      this.m_dtSelected = new System.Data.DataTable("MyTable");
      // The table starts with one int column and no rows, and nothing shown here adds rows to it.
      this.m_dtSelected.Columns.Add("PricingPattern_GUID", typeof(int), "");
    }

    private void EvaluateForm()
    {
    }

    private void CloseForm()
    {
    }

    private void Fetch()
    {


      // The source table must carry PricingPattern_GUID, Caption, Description and
      // PricingPatternType. The table made in the constructor has no rows, so nothing is listed
      // unless DTPricePattern is replaced before the form is shown (the menu hands it the
      // PricingPattern table's rows).
      foreach (DataRow dr in this.m_dtPricePattern.Rows)
      {
        // Values are passed in grid column order: id, the hidden flag (false), caption,
        // description, type. SetGrid must have created the five columns first.
        this.grdPricePattern.Rows.Add(
          dr["PricingPattern_GUID"], false, dr["Caption"], dr["Description"],dr["PricingPatternType"]);
      }      
    }

    private void SetGridSize()
    {
      // Worked example for an 800x600 form: grid is 752 wide and 410 high; the panel top is
      // 12+410+6=428 and its height is (600-200)/5+10=90.
      this.grdPricePattern.Top = 12;
      this.grdPricePattern.Left = 24;

      this.lblSearch.Top = this.grdPricePattern.Top + 2;
      this.lblSearch.Left = this.grdPricePattern.Left;
      // On first show this runs before Fetch, so the count is taken before the rows are loaded; a
      // later resize refreshes it.
      this.lblSearch.Text = this.grdPricePattern.RowCount.ToString() + " پیشه الگوی قیمت تعریف شده است ";

      this.grdPricePattern.Width = this.Width - 48;
      this.grdPricePattern.Height = this.Height - 190;

      this.amin8GroupPanel1.Top = this.grdPricePattern.Top + this.grdPricePattern.Height + 6;
      this.amin8GroupPanel1.Left = this.grdPricePattern.Left;
      this.amin8GroupPanel1.Width = this.grdPricePattern.Width;
      this.amin8GroupPanel1.Height = ((this.Height - 200) / 5) + 10;

    }

    private void SetGrid()
    {
      // Setting ColumnCount creates plain text columns, indexed 0 to 4. Fetch and DoAdd add values
      // in this same order.
      this.grdPricePattern.ColumnCount = 5;

      this.grdPricePattern.Columns[0].HeaderText = "شماره";
      this.grdPricePattern.Columns[0].ReadOnly = true;
      this.grdPricePattern.Columns[0].Width = 80;

      this.grdPricePattern.Columns[1].HeaderText = "";
      // Column 1 is hidden but editable and holds the per-row flag set by DoHome, DoEnd and
      // DoEnter.
      this.grdPricePattern.Columns[1].Visible = false;
      this.grdPricePattern.Columns[1].ReadOnly = false;
      this.grdPricePattern.Columns[1].Width = 60;

      this.grdPricePattern.Columns[2].HeaderText = "عنوان  الگوی قیمت";
      this.grdPricePattern.Columns[2].ReadOnly = true;
      this.grdPricePattern.Columns[2].Width = 80;

      this.grdPricePattern.Columns[3].HeaderText = "شرح";
      this.grdPricePattern.Columns[3].ReadOnly = true;
      this.grdPricePattern.Columns[3].Width = 100;

      this.grdPricePattern.Columns[4].HeaderText = "نوع الگوی قیمت";
      this.grdPricePattern.Columns[4].ReadOnly = true;
      this.grdPricePattern.Columns[4].Width = 80;

      this.grdPricePattern.ReadOnly = false;
      this.grdPricePattern.RowHeadersVisible = false;
      this.grdPricePattern.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

      this.grdPricePattern.SelectionMode = DataGridViewSelectionMode.CellSelect;
      this.grdPricePattern.MultiSelect = true;
      this.grdPricePattern.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
    }

    private void DoHome()
    {
      foreach (DataGridViewRow r in this.grdPricePattern.Rows)
      {
        r.Cells[1].Value = true;
      }
    }

    private void DoEnd()
    {
      foreach (DataGridViewRow r in this.grdPricePattern.Rows)
      {
        r.Cells[1].Value = false;
      }
    }

    private void DoExit()
    {
      Close();
    }

    private void DoEnter()
    {
      foreach (DataGridViewRow r in this.grdPricePattern.Rows)
      {
        r.Cells[1].Value = true;
      }
    }

    /// <summary>A pattern under the title the user gives, with the next number (PricingPattern).</summary>
    private void DoAdd()
    {
      string caption = Microsoft.VisualBasic.Interaction.InputBox("عنوان الگوی قیمت", Text, "").Trim();
      if (caption.Length == 0)
        return;
      using (var context = new DataBaseControlers.LinqDataBaseDataContext())
      {
        // The new id is the largest existing id plus one, or 1 when the table is empty (null max
        // becomes 0). For example, a max of 7 gives 8.
        var pattern = new PricingPattern { PricingPattern_GUID = (context.GetTable<PricingPattern>().Max(p => (int?)p.PricingPattern_GUID) ?? 0) + 1, Caption = caption };
        context.GetTable<PricingPattern>().InsertOnSubmit(pattern);
        context.SubmitChanges();
        // The new grid row has no description or type, because only Caption is set.
        this.grdPricePattern.Rows.Add(pattern.PricingPattern_GUID, false, caption, null, null);
      }
    }

    /// <summary>The current pattern under the new title the user gives.</summary>
    private void DoEdit()
    {
      DataGridViewRow row = this.grdPricePattern.CurrentRow;
      // With no current row the caption stays empty and the method returns, so the later uses of
      // row are never null.
      string caption = row == null ? "" : Microsoft.VisualBasic.Interaction.InputBox("عنوان الگوی قیمت", Text, Convert.ToString(row.Cells[2].Value)).Trim();
      if (caption.Length == 0)
        return;
      using (var context = new DataBaseControlers.LinqDataBaseDataContext())
      {
        // Single throws if no pattern, or more than one, has this id; in that case the grid keeps
        // its old title.
        context.GetTable<PricingPattern>().Single(p => p.PricingPattern_GUID == Convert.ToInt32(row.Cells[0].Value)).Caption = caption;
        context.SubmitChanges();
      }
      row.Cells[2].Value = caption;
    }

    /// <summary>The current pattern is deleted once the user agrees.</summary>
    private void DoDelete()
    {
      DataGridViewRow row = this.grdPricePattern.CurrentRow;
      if (row == null || UserControls.UCMessageBox.Show("الگوی قیمت انتخاب شده حذف شود؟", Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
        return;
      using (var context = new DataBaseControlers.LinqDataBaseDataContext())
      {
        var patterns = context.GetTable<PricingPattern>();
        // Deletes every pattern with the row's id. If none match, nothing is deleted, yet the grid
        // row is still removed below.
        patterns.DeleteAllOnSubmit(patterns.Where(p => p.PricingPattern_GUID == Convert.ToInt32(row.Cells[0].Value)));
        context.SubmitChanges();
      }
      this.grdPricePattern.Rows.Remove(row);
    }

    private void DoSort()
    {
    }

    /// <summary>Shows the patterns whose title or description holds the text the user gives; no text shows all.</summary>
    private void DoSearch()
    {
      string text = Microsoft.VisualBasic.Interaction.InputBox("جستجو", Text, "").Trim();
      // The placeholder new row is skipped. Empty text matches every row, because Contains("") is
      // true. Null cells join as empty, and the match is case-sensitive.
      foreach (DataGridViewRow r in this.grdPricePattern.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow))
        r.Visible = (r.Cells[2].Value + " " + r.Cells[3].Value).Contains(text);
    }

    private void DoDesign()
    {
    }

    private void BrowsePricePattern_Load(object sender, EventArgs e)
    {
      // Applies the custom skin to the panel, bar and tab; the latter two are passed by ref.
      MyCustomSkin.GroupPanel(this.amin8GroupPanel1);
      MyCustomSkin.BubleBar(ref this.amin8BubbleBar1);
      MyCustomSkin.BubleBarTabSetting(ref this.bubbleBarTab1);
    }

    private void BrowsePricePattern_KeyDown(object sender, KeyEventArgs e)
    {
      // Shortcuts work only with Ctrl held. Add, Subtract, Divide and Multiply are the
      // numeric-keypad keys.
      if (true == e.Control)
      {
        switch (e.KeyCode)
        {
          case Keys.Home:
            {
              DoHome();
              break;
            }
          case Keys.End:
            {
              DoEnd();
              break;
            }
          // Ctrl+Enter closes the form, while Ctrl+Space runs DoEnter.
          case Keys.Enter:
            {
              DoExit();
              break;
            }
          case Keys.Space:
            {
              DoEnter();
              break;
            }
          case Keys.Add:
            {
              DoAdd();
              break;
            }
          case Keys.Subtract:
            {
              DoEdit();
              break;
            }
          case Keys.Delete:
            {
              DoDelete();
              break;
            }
          case Keys.Divide:
            {
              DoSort();
              break;
            }
          case Keys.Multiply:
            {
              DoSearch();
              break;
            }
          case Keys.F7:
            {
              DoDesign();
              break;
            }
          default:
            break;
        }
      }
    }

    private void BrowsePricePattern_Shown(object sender, EventArgs e)
    {
      // Order matters: columns must exist before SetGridSize counts rows and before Fetch adds
      // five-value rows.
      SetGrid();
      SetGridSize();
      Fetch();
    }

    private void grdBayGani_DataSourceChanged(object sender, EventArgs e)
    {
    }

    private void BrowsePricePattern_SizeChanged(object sender, EventArgs e)
    {
      // Also refreshes the row-count label, which otherwise is set only on Shown.
      SetGridSize();
    }

    private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
    {
      // Dispatches on the Name given to each button in InitializeComponent; unknown names do
      // nothing.
      switch (e.Button.Name)
      {
        case "btnHome":
          {
            DoHome();
            break;
          }
        case "btnEnd":
          {
            DoEnd();
            break;
          }
        case "btnExit":
          {
            DoExit();
            break;
          }
        case "btnEnter":
          {
            DoEnter();
            break;
          }
        case "btnAdd":
          {
            DoAdd();
            break;
          }
        case "btnEdit":
          {
            DoEdit();
            break;
          }
        case "btnDelete":
          {
            DoDelete();
            break;
          }
        case "btnSort":
          {
            DoSort();
            break;
          }
        case "btnSearch":
          {
            DoSearch();
            break;
          }
        case "btnDesign":
          {
            DoDesign();
            break;
          }
        default:
          break;
      }
    }

    private void BrowsePricePattern_FormClosing(object sender, FormClosingEventArgs e)
    {
    }
  }
}
