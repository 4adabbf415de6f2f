/*
 * Collects the filters for a report of goods that have not moved up to a given date, then opens
 * that report and closes itself. The filters are a date, account, goods item, second goods item
 * and warehouse code, plus the floating-level choices held by ucLevel, the grouping checkboxes and
 * the optional sizes. Leaving a code box looks up the name for that code through
 * LinqDataBaseDataContext and shows it in the label beside the box. On Load the codes are cleared
 * and the date is set to the user's start date. Show or F10 checks the date, reads every property
 * into the report screen's constructor, then closes the dialog.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;
using DataBaseControlers;
using System.Linq;

namespace Elsanex.Menu__Warehouse.F_ReportWarehouse
{
public class frmGoodsSleepReport : Amin8Form
{
System.Data.DataTable DTSelected;
clsDataBase.Selects objSelects;
/// <summary>
/// The constructor's ESetrr is kept here so btnShow_Click can hand it to the report screen along
/// with CurrentUser.
/// </summary>
Utilities.EnSetrr ESetrrLevel;
private System.ComponentModel.IContainer components;
private UserControls.NewUCGroupPanel groupBox1;
private UserControls.UCLabel label3;
private Amin8TextBox mytxt_Code_Hesab;
private UserControls.UCLabel lab_hesab_name;
private System.Windows.Forms.ToolTip toolTip1;
private System.Windows.Forms.Panel panel2;
private System.Windows.Forms.Panel panel1;
private UserControls.UCButton BtnExit;
private UserControls.UCButton btnShow;
private System.Windows.Forms.Panel pKala2;
private System.Windows.Forms.Panel panel4;
private Amin8TextBox myText_code_cala;
private UserControls.UCLabel label1;
private UserControls.UCLabel lab_cala_name;
private System.Windows.Forms.Panel panel3;
private Amin8TextBox TxtCodeKala2;
public UserControls.UCLabel label8;
private UserControls.UCLabel labNameKala2;
public UserControls.UCButton btnCodeKala2;
private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
private System.Windows.Forms.Panel pnlWithCodeShakhs;
private Amin8LevelAfloat ucLevel;
private UserControls.UCTableLayoutPanel tLPanelLevelAfloat;
private System.Windows.Forms.Panel pnlDate;
private UserControls.UCLabel amin8Label1;
private Amin8TextBox txtTaTarikh;
private UserControls.MyCheckBox chBoxWithLevel3;
private UserControls.MyCheckBox chBoxWithLevel2;
private UserControls.MyCheckBox chBoxWithLevel1;
private UserControls.MyCheckBox chBoxWithCala2;
public Amin8TextBox txtGhotr;
private UserControls.UCLabel amin8Label3;
public Amin8TextBox txtArz;
private UserControls.UCLabel amin8Label5;
public Amin8TextBox txtTol;
private UserControls.UCLabel amin8Label6;
public Amin8TextBox TxtBaste;
private UserControls.UCLabel amin8Label4;
private UserControls.UCTableLayoutPanel TLpnlSizes;
private System.Windows.Forms.Panel pnlTol;
private System.Windows.Forms.Panel pnlArz;
private System.Windows.Forms.Panel pnlGhotr;
private System.Windows.Forms.Panel pnlBaste;
private UserControls.UCTableLayoutPanel ucTableLayoutPanel1;
private UserControls.MyCheckBox chBoxWithTol;
private UserControls.MyCheckBox chBoxWithArz;
private UserControls.MyCheckBox chBoxWithGhotr;
private UserControls.MyCheckBox chBoxWithBaste;
private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
private System.Windows.Forms.Panel pAnbar;
private Amin8TextBox txtCodeAnbar;
private UserControls.UCLabel ucLabel1;
private UserControls.UCLabel labNameAnbar;
private System.Windows.Forms.Panel panel5;
private UserControls.MyCheckBox ChBoxWithSerial;
private UserControls.MyCheckBox ChBoxWithAnbar;
private UCMojodi ucMojodi;
private System.Windows.Forms.Panel pnlkhFor;
private UserControls.UCLabel labkh_for_name;
private Amin8TextBox txtkh_For;
private UserControls.UCLabel lblkh_For;
private System.Windows.Forms.Panel pCostDomain;
private Amin8TextBox TxtCostDomainID;
private UserControls.UCLabel LabCostDomain;
private UserControls.UCLabel ucLabel4;
#region Propertys

public System.Collections.Generic.List<int> DTTitleSelected {
get
{ return null; }
}

/// <summary>
/// The getter casts DecimalValue to int, so a fraction is dropped, and a value outside int range
/// throws OverflowException. The setter writes 0 as an empty box: CodeAnbar = 0 leaves "" rather
/// than "0", the same empty state SetDefaultValue sets.
/// </summary>
public int CodeAnbar
{
get { return (int)txtCodeAnbar.DecimalValue; }
set { txtCodeAnbar.Text = value == 0 ? "" : value.ToString(); }
}

public string nameAnbar
{
get { return labNameAnbar.Text; }
set { labNameAnbar.Text = value; }
}

/// <summary>
/// These level flags, and the title, Exp and ID lists further down, are read from ucLevel on each
/// call, so they reflect its state at the moment btnShow_Click builds the report.
/// </summary>
public bool ShowLevel1
{
	get
	{ return ucLevel.ShowLevel1;}
}

public bool ShowLevel2 
{
	get
	{return ucLevel.ShowLevel2;}
}

public bool ShowLevel3 
{
	get
	{return ucLevel.ShowLevel3;}
}

/// <summary>
/// The report receives the box's nDate, while btnShow_Click validates the box's Text.
/// </summary>
public string TaTarikh 
{
	get
	{
 return txtTaTarikh.nDate; }
}

/// <summary>
/// This uses the same truncating cast as CodeAnbar, but to long.
/// </summary>
public long Code_Hesab 
{
	get
	{return (long)mytxt_Code_Hesab.DecimalValue;}
}

public string hesab_name 
{
	get
	{
 return lab_hesab_name.Text; }
}

public int code_cala 
{
	get
	{return (int)myText_code_cala.DecimalValue;}
}

public string cala_name 
{
	get
	{
 return lab_cala_name.Text; }
}

/// <summary>
/// Like CodeAnbar, the setter shows 0 as an empty box.
/// </summary>
public int codeKala2
{
get
{return (int)TxtCodeKala2.DecimalValue;}
set { TxtCodeKala2.Text = value == 0 ? "" : value.ToString(); }
}

public string nameKala2
{
get {return labNameKala2.Text; }
set { labNameKala2.Text = value; }
}

public string TitleLevelAfloat 
{
	get
	{ return ucLevel.Title;}
}

public string exp
{
get { return ucLevel.Exp;}
}

public string codeLevelAfloat
{
get { return null;}
}

public System.Collections.Generic.List<long> ListIDLevel1
{
get { return ucLevel.ListIDLevel1; }
}

public System.Collections.Generic.List<long> ListIDLevel2
{
get { return ucLevel.ListIDLevel2; }
}

public System.Collections.Generic.List<long> ListIDLevel3
{
get { return ucLevel.ListIDLevel3; }
}

public DataBaseControlers.ViewLevelAfloat VLevelAfloat1
{
	get
	{return null;}
}

public DataBaseControlers.ViewLevelAfloat VLevelAfloat2
{
	get
	{return null;}
}

public DataBaseControlers.ViewLevelAfloat VLevelAfloat3
{
	get
	{return null;}
}

/// <summary>
/// The With* flags are plain checkbox states, passed to the report in the order btnShow_Click lists
/// them.
/// </summary>
public bool WithCala2 
{
	get
	{return chBoxWithCala2.Checked;}
}

public bool WithSerial 
{
	get
	{return ChBoxWithSerial.Checked;}
}

public bool WithAnbar 
{
	get
	{return ChBoxWithAnbar.Checked;}
}

public bool WithLevel1 
{
	get
	{return chBoxWithLevel1.Checked;}
}

public bool WithLevel2 
{
	get
	{return chBoxWithLevel2.Checked;}
}

public bool WithLevel3 
{
	get
	{return chBoxWithLevel3.Checked;}
}



public bool WithTol
{
	get
	{return chBoxWithTol.Checked;}
	set { chBoxWithTol.Checked = value; }
}

/// <summary>
/// An empty or whitespace-only box gives null instead of DecimalValue. btnShow_Click turns null
/// into 0, so a blank length with WithTol ticked reaches the report as 0.0. Arz and Ghotr follow
/// the same rule.
/// </summary>
public decimal? Tol 
{
	get
	{ return txtTol.Text.Trim().Length == 0 ? null : txtTol.DecimalValue;}
}

public bool WithArz
{
	get
	{return chBoxWithArz.Checked;}
	set { chBoxWithArz.Checked = value; }
}

public decimal? Arz
{
	get
	{ return txtArz.Text.Trim().Length == 0 ? null : txtArz.DecimalValue; }
}

public bool WithGhotr
{
	get
	{return chBoxWithGhotr.Checked;}
	set { chBoxWithGhotr.Checked = value; }
}

public bool WithMass
{
	get
	{return true;}
	set { }
}

public decimal? Ghotr
{
	get
	{ return txtGhotr.Text.Trim().Length == 0 ? null : txtGhotr.DecimalValue; }
}

public bool WithBaste
{
	get
	{return chBoxWithBaste.Checked;}
	set { chBoxWithBaste.Checked = value; }
}

/// <summary>
/// Unlike Tol, Arz and Ghotr, there is no empty check: the box's DecimalValue is cast straight to
/// double.
/// </summary>
public double Baste
{
	get { return (double)TxtBaste.DecimalValue; }
}

public long CostDomainID
{
get { return 0; }
set { }
}

public string CostDomainName
{
get { return null; }
set { }
}

#endregion
/// <summary>
/// The controls are created inside InitializeComponent, so the properties above read null fields
/// until that call has run.
/// </summary>
public frmGoodsSleepReport(Utilities.EnSetrr ESetrr, DataBaseControlers.user CurrentUsers)
: base(CurrentUsers, ESetrr)
{
ESetrrLevel = ESetrr;
InitializeComponent();
DefineKey();
}
/// <summary>
/// This handler is wired to Load in InitializeComponent, so the codes are cleared and the date is
/// reset each time the form loads.
/// </summary>
private void frmGoodsSleepReport_Load(object sender, System.EventArgs e)
{
SetDefaultValue();
SetDefaultDate();
}
private void mytxt_Code_Hesab_Leave(object sender, System.EventArgs e)
{
// FirstOrDefault yields null when no account has the code, and ?? "" then blanks the label. An
// unknown code therefore leaves an empty name rather than the previous one.
lab_hesab_name.Text = LinqDataBaseDataContext.CurrentContext.GetTable<hesab>().Where(h => h.code == Code_Hesab).Select(h => h.title).FirstOrDefault() ?? "";
}
private void myText_code_cala_Leave(object sender, System.EventArgs e)
{
// This is the same lookup, run against Kalas by idKala.
lab_cala_name.Text = LinqDataBaseDataContext.CurrentContext.Kalas.Where(k => k.idKala == code_cala).Select(k => k.NameKala).FirstOrDefault() ?? "";
}

private void txtCodeAnbar_Leave(object sender, System.EventArgs e)
{
// This is the same lookup, run against store by Code.
labNameAnbar.Text = LinqDataBaseDataContext.CurrentContext.GetTable<store>().Where(a => a.Code == CodeAnbar).Select(a => a.Name).FirstOrDefault() ?? "";
}

/// <summary>
/// Enter in the second goods box looks up its name, which the other code boxes do only on Leave.
/// </summary>
private void TxtCodeKala2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
{
if (e.KeyCode == Keys.Enter)
SetCodeKala2(Utilities.ChekMode.ByCode);
}

private void txtkh_For_Leave(object sender, System.EventArgs e)
{
}

private void TxtCostDomain_Leave(object sender, System.EventArgs e)
{
}

private void btnCodeKala2_Click(object sender)
{
SetCodeKala2(Utilities.ChekMode.Check);
}
/// <summary>Opens the report of the goods that have not moved since the date, with this dialog's choices; a date that is no date is refused.</summary>
private void btnShow_Click(object sender, System.EventArgs e)
{
// For an invalid date, a message is shown, focus returns to the date box, and nothing is opened.
if (!Utilities.PersianDate.IsValid(txtTaTarikh.Text))
{
MessageBox.Show("تاریخ معتبر نیست", Messages.Message2, MessageBoxButtons.OK, MessageBoxIcon.Information);
txtTaTarikh.Focus();
return;
}
// The argument order must match the BrowseGoodsSleepReport constructor. Each nullable size becomes
// a double with null as 0: a blank txtArz gives Arz null, which is passed as 0.0.
Global.gMainForm.OpenScreen(new BrowseGoodsSleepReport(ESetrrLevel, CurrentUser, TaTarikh, Code_Hesab, hesab_name, code_cala, cala_name, codeKala2, nameKala2,
CodeAnbar, nameAnbar, TitleLevelAfloat, exp, ListIDLevel1, ListIDLevel2, ListIDLevel3, ShowLevel1, ShowLevel2, ShowLevel3,
WithCala2, WithSerial, WithAnbar, WithLevel1, WithLevel2, WithLevel3,
WithTol, (double)(Tol ?? 0), WithArz, (double)(Arz ?? 0), WithGhotr, (double)(Ghotr ?? 0), WithBaste, Baste));
// The dialog closes only after the report screen has been built from its values.
DoExit();
}
/// <summary>Every code empty: every account, goods item and warehouse.</summary>
private void SetDefaultValue()
{
// The chained assignment sets all four code boxes to "" in one statement, and the next line does
// the same for their name labels.
mytxt_Code_Hesab.Text = myText_code_cala.Text = TxtCodeKala2.Text = txtCodeAnbar.Text = "";
lab_hesab_name.Text = lab_cala_name.Text = labNameKala2.Text = labNameAnbar.Text = "";
}
/// <summary>The start of the user's fiscal year: the goods that have not moved this year.</summary>
private void SetDefaultDate()
{
// StartDate is placed into the box as is and is validated only when the report is requested.
txtTaTarikh.Text = CurrentUser.StartDate;
}
private void SetDefaultDateSarResid()
{
}
private void DoPre()
{
}
private void DoNext()
{
}
private void EvaluateForm()
{
}
/// <summary>The name of the second goods item written; false when no goods item has that code.</summary>
private bool SetCodeKala2(Utilities.ChekMode mode)
{ labNameKala2.Text = LinqDataBaseDataContext.CurrentContext.Kalas.Where(k => k.idKala == codeKala2).Select(k => k.NameKala).FirstOrDefault() ?? "";
// Success is read back from the label, so any goods item that leaves the label empty also gives
// false.
return labNameKala2.Text.Length > 0; }
private void DoExit()
{ Close(); }
/// <summary>
/// Escape closes the dialog. F10 runs the same path as the Show button, including the date check.
/// </summary>
private void DefineKey()
{ DefineKeyDown(Keys.Escape, () => { DoExit(); });
DefineKeyDown(Keys.F10, () => { btnShow_Click(this, EventArgs.Empty); }); }

/// <summary>
/// Hands on the stock choice object built by ucMojodi.
/// </summary>
public Utilities.clsMojodi GetobjMojodi()
{ return ucMojodi.GetobjMojodi(); }
/// <summary>
/// components owns toolTip1 and is disposed only on an explicit Dispose; base disposal follows in
/// both cases.
/// </summary>
protected override void Dispose(bool disposing)
{
if (disposing && (components != null))
components.Dispose();
base.Dispose(disposing);
}

#region Windows Form Designer generated code
/// <summary>
/// One row for each filter (date, account, goods, second goods, warehouse), the floating level, the choices of what the
/// rows are told apart by, the sizes and the stock; then the buttons.
/// </summary>
private void InitializeComponent()
{
this.components = new System.ComponentModel.Container();
this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
this.groupBox1 = new UserControls.NewUCGroupPanel();
this.panel2 = new System.Windows.Forms.Panel();
this.panel1 = new System.Windows.Forms.Panel();
this.amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
this.pnlDate = new System.Windows.Forms.Panel();
this.amin8Label1 = new UserControls.UCLabel();
this.txtTaTarikh = new Amin8TextBox();
this.pnlWithCodeShakhs = new System.Windows.Forms.Panel();
this.label3 = new UserControls.UCLabel();
this.mytxt_Code_Hesab = new Amin8TextBox();
this.lab_hesab_name = new UserControls.UCLabel();
this.panel4 = new System.Windows.Forms.Panel();
this.label1 = new UserControls.UCLabel();
this.myText_code_cala = new Amin8TextBox();
this.lab_cala_name = new UserControls.UCLabel();
this.pKala2 = new System.Windows.Forms.Panel();
this.panel3 = new System.Windows.Forms.Panel();
this.label8 = new UserControls.UCLabel();
this.TxtCodeKala2 = new Amin8TextBox();
this.labNameKala2 = new UserControls.UCLabel();
this.btnCodeKala2 = new UserControls.UCButton();
this.pAnbar = new System.Windows.Forms.Panel();
this.ucLabel1 = new UserControls.UCLabel();
this.txtCodeAnbar = new Amin8TextBox();
this.labNameAnbar = new UserControls.UCLabel();
this.pnlkhFor = new System.Windows.Forms.Panel();
this.lblkh_For = new UserControls.UCLabel();
this.txtkh_For = new Amin8TextBox();
this.labkh_for_name = new UserControls.UCLabel();
this.pCostDomain = new System.Windows.Forms.Panel();
this.ucLabel4 = new UserControls.UCLabel();
this.TxtCostDomainID = new Amin8TextBox();
this.LabCostDomain = new UserControls.UCLabel();
this.tLPanelLevelAfloat = new UserControls.UCTableLayoutPanel();
this.ucLevel = new Amin8LevelAfloat();
this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
this.chBoxWithLevel1 = new UserControls.MyCheckBox();
this.chBoxWithLevel2 = new UserControls.MyCheckBox();
this.chBoxWithLevel3 = new UserControls.MyCheckBox();
this.chBoxWithCala2 = new UserControls.MyCheckBox();
this.ChBoxWithSerial = new UserControls.MyCheckBox();
this.ChBoxWithAnbar = new UserControls.MyCheckBox();
this.ucTableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
this.chBoxWithTol = new UserControls.MyCheckBox();
this.chBoxWithArz = new UserControls.MyCheckBox();
this.chBoxWithGhotr = new UserControls.MyCheckBox();
this.chBoxWithBaste = new UserControls.MyCheckBox();
this.TLpnlSizes = new UserControls.UCTableLayoutPanel();
this.pnlTol = new System.Windows.Forms.Panel();
this.amin8Label6 = new UserControls.UCLabel();
this.txtTol = new Amin8TextBox();
this.pnlArz = new System.Windows.Forms.Panel();
this.amin8Label5 = new UserControls.UCLabel();
this.txtArz = new Amin8TextBox();
this.pnlGhotr = new System.Windows.Forms.Panel();
this.amin8Label3 = new UserControls.UCLabel();
this.txtGhotr = new Amin8TextBox();
this.pnlBaste = new System.Windows.Forms.Panel();
this.amin8Label4 = new UserControls.UCLabel();
this.TxtBaste = new Amin8TextBox();
this.panel5 = new System.Windows.Forms.Panel();
this.ucMojodi = new UCMojodi();
this.btnShow = new UserControls.UCButton();
this.BtnExit = new UserControls.UCButton();
this.groupBox1.SuspendLayout();
this.panel2.SuspendLayout();
this.amin8TableLayoutPanel1.SuspendLayout();
this.SuspendLayout();

this.amin8Label1.Text = "تا تاریخ";
this.label3.Text = "کد حساب";
this.label1.Text = "کد کالا";
this.label8.Text = "کد کالای دوم";
this.ucLabel1.Text = "کد انبار";
this.lblkh_For.Text = "کد خریدار";
this.ucLabel4.Text = "حوزه هزینه";
// each filter row: its caption at the right, its code box, and the name the code stands for
var rows = new[]
{
new Control[] { pnlDate, amin8Label1, txtTaTarikh },
new Control[] { pnlWithCodeShakhs, label3, mytxt_Code_Hesab, lab_hesab_name },
new Control[] { panel4, label1, myText_code_cala, lab_cala_name },
new Control[] { panel3, label8, TxtCodeKala2, labNameKala2 },
new Control[] { pAnbar, ucLabel1, txtCodeAnbar, labNameAnbar },
new Control[] { pnlkhFor, lblkh_For, txtkh_For, labkh_for_name },
new Control[] { pCostDomain, ucLabel4, TxtCostDomainID, LabCostDomain }
};
for (int i = 0; i < rows.Length; i++)
{
rows[i][0].Size = new System.Drawing.Size(640, 32);
rows[i][1].Location = new System.Drawing.Point(520, 5);
rows[i][1].Size = new System.Drawing.Size(110, 22);
rows[i][2].Location = new System.Drawing.Point(410, 5);
rows[i][2].Size = new System.Drawing.Size(100, 22);
if (rows[i].Length > 3)
{
rows[i][3].Location = new System.Drawing.Point(50, 5);
rows[i][3].Size = new System.Drawing.Size(350, 22);
}
for (int j = 1; j < rows[i].Length; j++)
rows[i][0].Controls.Add(rows[i][j]);
}
this.pnlDate.Name = "pnlDate";
this.txtTaTarikh.Name = "txtTaTarikh";
this.pnlWithCodeShakhs.Name = "pnlWithCodeShakhs";
this.mytxt_Code_Hesab.Name = "mytxt_Code_Hesab";
this.mytxt_Code_Hesab.Leave += new System.EventHandler(this.mytxt_Code_Hesab_Leave);
this.lab_hesab_name.Name = "lab_hesab_name";
this.panel4.Name = "panel4";
this.myText_code_cala.Name = "myText_code_cala";
this.myText_code_cala.Leave += new System.EventHandler(this.myText_code_cala_Leave);
this.lab_cala_name.Name = "lab_cala_name";
this.panel3.Name = "panel3";
this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
this.TxtCodeKala2.Name = "TxtCodeKala2";
this.TxtCodeKala2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtCodeKala2_KeyDown);
this.labNameKala2.Name = "labNameKala2";
this.btnCodeKala2.Name = "btnCodeKala2";
this.btnCodeKala2.Text = "...";
this.btnCodeKala2.Location = new System.Drawing.Point(10, 4);
this.btnCodeKala2.Size = new System.Drawing.Size(35, 24);
this.btnCodeKala2.Click += (s, e) => this.btnCodeKala2_Click(s);
this.toolTip1.SetToolTip(this.btnCodeKala2, "نام کالای دوم");
this.panel3.Controls.Add(this.btnCodeKala2);
this.pKala2.Name = "pKala2";
this.pKala2.Size = new System.Drawing.Size(640, 32);
this.pKala2.Controls.Add(this.panel3);
this.pAnbar.Name = "pAnbar";
this.txtCodeAnbar.Name = "txtCodeAnbar";
this.txtCodeAnbar.Leave += new System.EventHandler(this.txtCodeAnbar_Leave);
this.labNameAnbar.Name = "labNameAnbar";
// the report takes neither the buyer nor the cost domain
this.pnlkhFor.Name = "pnlkhFor";
this.pnlkhFor.Visible = false;
this.txtkh_For.Name = "txtkh_For";
this.txtkh_For.Leave += new System.EventHandler(this.txtkh_For_Leave);
this.labkh_for_name.Name = "labkh_for_name";
this.pCostDomain.Name = "pCostDomain";
this.pCostDomain.Visible = false;
this.TxtCostDomainID.Name = "TxtCostDomainID";
this.TxtCostDomainID.Leave += new System.EventHandler(this.TxtCostDomain_Leave);
this.LabCostDomain.Name = "LabCostDomain";

this.ucLevel.Name = "ucLevel";
this.ucLevel.Dock = System.Windows.Forms.DockStyle.Fill;
this.tLPanelLevelAfloat.Name = "tLPanelLevelAfloat";
this.tLPanelLevelAfloat.ColumnCount = 1;
this.tLPanelLevelAfloat.RowCount = 1;
this.tLPanelLevelAfloat.Size = new System.Drawing.Size(640, 176);
this.tLPanelLevelAfloat.Controls.Add(this.ucLevel, 0, 0);

// what the rows are told apart by
var choices = new[] { chBoxWithLevel1, chBoxWithLevel2, chBoxWithLevel3, chBoxWithCala2, ChBoxWithSerial, ChBoxWithAnbar };
var choiceTexts = new[] { "با سطح یک", "با سطح دو", "با سطح سه", "با کالای دوم", "به تفکیک سریال", "به تفکیک انبار" };
var choiceNames = new[] { "chBoxWithLevel1", "chBoxWithLevel2", "chBoxWithLevel3", "chBoxWithCala2", "ChBoxWithSerial", "ChBoxWithAnbar" };
this.tableLayoutPanel1.Name = "tableLayoutPanel1";
this.tableLayoutPanel1.ColumnCount = 3;
this.tableLayoutPanel1.RowCount = 2;
this.tableLayoutPanel1.Size = new System.Drawing.Size(640, 60);
for (int i = 0; i < choices.Length; i++)
{
choices[i].Name = choiceNames[i];
choices[i].Text = choiceTexts[i];
choices[i].AutoSize = true;
this.tableLayoutPanel1.Controls.Add(choices[i], i % 3, i / 3);
}

// the sizes: each is asked only while its box is ticked
var sizes = new[] { chBoxWithTol, chBoxWithArz, chBoxWithGhotr, chBoxWithBaste };
var sizeNames = new[] { "chBoxWithTol", "chBoxWithArz", "chBoxWithGhotr", "chBoxWithBaste" };
var sizeTexts = new[] { "طول", "عرض", "قطر", "بسته" };
var sizePanels = new[] { pnlTol, pnlArz, pnlGhotr, pnlBaste };
var sizePanelNames = new[] { "pnlTol", "pnlArz", "pnlGhotr", "pnlBaste" };
var sizeLabels = new[] { amin8Label6, amin8Label5, amin8Label3, amin8Label4 };
var sizeBoxes = new[] { txtTol, txtArz, txtGhotr, TxtBaste };
var sizeBoxNames = new[] { "txtTol", "txtArz", "txtGhotr", "TxtBaste" };
this.ucTableLayoutPanel1.Name = "ucTableLayoutPanel1";
this.ucTableLayoutPanel1.ColumnCount = 4;
this.ucTableLayoutPanel1.RowCount = 1;
this.ucTableLayoutPanel1.Size = new System.Drawing.Size(640, 30);
this.TLpnlSizes.Name = "TLpnlSizes";
this.TLpnlSizes.ColumnCount = 4;
this.TLpnlSizes.RowCount = 1;
this.TLpnlSizes.Size = new System.Drawing.Size(640, 34);
for (int i = 0; i < sizes.Length; i++)
{
sizes[i].Name = sizeNames[i];
sizes[i].Text = "با " + sizeTexts[i];
sizes[i].AutoSize = true;
this.ucTableLayoutPanel1.Controls.Add(sizes[i], i, 0);
sizeLabels[i].Text = sizeTexts[i];
sizeLabels[i].Location = new System.Drawing.Point(100, 4);
sizeLabels[i].Size = new System.Drawing.Size(50, 22);
sizeBoxes[i].Name = sizeBoxNames[i];
sizeBoxes[i].Location = new System.Drawing.Point(5, 4);
sizeBoxes[i].Size = new System.Drawing.Size(90, 22);
sizePanels[i].Name = sizePanelNames[i];
sizePanels[i].Size = new System.Drawing.Size(155, 30);
sizePanels[i].Controls.Add(sizeLabels[i]);
sizePanels[i].Controls.Add(sizeBoxes[i]);
this.TLpnlSizes.Controls.Add(sizePanels[i], i, 0);
}

this.ucMojodi.Name = "ucMojodi";
this.ucMojodi.Location = new System.Drawing.Point(330, 3);
this.ucMojodi.Size = new System.Drawing.Size(300, 26);
this.panel5.Name = "panel5";
this.panel5.Size = new System.Drawing.Size(640, 32);
this.panel5.Controls.Add(this.ucMojodi);

this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
this.amin8TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
this.amin8TableLayoutPanel1.AutoScroll = true;
this.amin8TableLayoutPanel1.ColumnCount = 1;
var order = new Control[] { pnlDate, pnlWithCodeShakhs, panel4, pKala2, pAnbar, pnlkhFor, pCostDomain, tLPanelLevelAfloat, tableLayoutPanel1, ucTableLayoutPanel1, TLpnlSizes, panel5 };
this.amin8TableLayoutPanel1.RowCount = order.Length;
for (int i = 0; i < order.Length; i++)
{
this.amin8TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
order[i].Margin = new System.Windows.Forms.Padding(0);
this.amin8TableLayoutPanel1.Controls.Add(order[i], 0, i);
}
this.panel2.Name = "panel2";
this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
this.panel2.Controls.Add(this.amin8TableLayoutPanel1);

this.btnShow.Name = "btnShow";
this.btnShow.Text = "نمایش";
this.btnShow.Location = new System.Drawing.Point(330, 5);
this.btnShow.Size = new System.Drawing.Size(120, 32);
this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
this.BtnExit.Name = "BtnExit";
this.BtnExit.Text = "خروج";
this.BtnExit.Location = new System.Drawing.Point(190, 5);
this.BtnExit.Size = new System.Drawing.Size(120, 32);
this.BtnExit.Click += (s, e) => this.DoExit();
this.panel1.Name = "panel1";
this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
this.panel1.Height = 42;
this.panel1.Controls.Add(this.btnShow);
this.panel1.Controls.Add(this.BtnExit);

this.groupBox1.Name = "groupBox1";
this.groupBox1.Text = "کالاهای راکد";
this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
this.groupBox1.Controls.Add(this.panel2);
this.groupBox1.Controls.Add(this.panel1);

this.ClientSize = new System.Drawing.Size(660, 620);
this.Controls.Add(this.groupBox1);
this.Name = "frmGoodsSleepReport";
this.Text = "کالاهای راکد";
this.Load += new System.EventHandler(this.frmGoodsSleepReport_Load);
this.amin8TableLayoutPanel1.ResumeLayout(false);
this.panel2.ResumeLayout(false);
this.groupBox1.ResumeLayout(false);
this.ResumeLayout(false);
}
#endregion

		
	}
}
