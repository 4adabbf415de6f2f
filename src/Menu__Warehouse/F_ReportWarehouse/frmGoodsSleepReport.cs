using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;
using DataBaseControlers;

namespace Elsanex.Menu__Warehouse.F_ReportWarehouse
{
/// <summary>
/// Filter form for the report on goods left unsold in stock. The report reads the user's choices
/// through the public properties below, not from the controls.
/// </summary>
public class frmGoodsSleepReport : Amin8Form
{
System.Data.DataTable DTSelected;
clsDataBase.Selects objSelects;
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

/// <summary>
/// The getter can return null, so a caller must check it before enumerating.
/// </summary>
public System.Collections.Generic.List<int> DTTitleSelected {
get
{ return null; }
}

public int CodeAnbar
{
get { return 0; }
set { }
}

public string nameAnbar
{
get { return null; }
set { }
}

public bool ShowLevel1
{
	get
	{ return true;}
}

public bool ShowLevel2 
{
	get
	{return true;}
}

public bool ShowLevel3 
{
	get
	{return true;}
}

/// <summary>
/// The cut-off date is exposed as a string, not a DateTime, and it can be null; whoever reads it
/// has to handle both.
/// </summary>
public string TaTarikh 
{
	get
	{
 return null; }
}

public long Code_Hesab 
{
	get
	{return 0;}
}

public string hesab_name 
{
	get
	{
 return null; }
}

public int code_cala 
{
	get
	{return 0;}
}

public string cala_name 
{
	get
	{
 return null; }
}

public int codeKala2
{
get
{return 0;}
set { }
}

public string nameKala2
{
get {return null; }
set { }
}

public string TitleLevelAfloat 
{
	get
	{ return null;}
}

public string exp
{
get { return null;}
}

public string codeLevelAfloat
{
get { return null;}
}

/// <summary>
/// Each level filter is a list of ids, so several entries per level can be selected. A null list
/// can come back, so check it before use.
/// </summary>
public System.Collections.Generic.List<long> ListIDLevel1
{
get { return null; }
}

public System.Collections.Generic.List<long> ListIDLevel2
{
get { return null; }
}

public System.Collections.Generic.List<long> ListIDLevel3
{
get { return null; }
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

public bool WithCala2 
{
	get
	{return true;}
}

public bool WithSerial 
{
	get
	{return true;}
}

public bool WithAnbar 
{
	get
	{return true;}
}

public bool WithLevel1 
{
	get
	{return true;}
}

public bool WithLevel2 
{
	get
	{return true;}
}

public bool WithLevel3 
{
	get
	{return true;}
}



public bool WithTol
{
	get
	{return true;}
	set { }
}

/// <summary>
/// Nullable so that "no length given" (null) stays distinct from a length of zero.
/// </summary>
public decimal? Tol 
{
	get
	{ return null;}
}

public bool WithArz
{
	get
	{return true;}
	set { }
}

/// <summary>
/// Nullable for the same reason as Tol: null means no width, not a width of zero.
/// </summary>
public decimal? Arz
{
	get
	{ return null; }
}

public bool WithGhotr
{
	get
	{return true;}
	set { }
}

public bool WithMass
{
	get
	{return true;}
	set { }
}

/// <summary>
/// Nullable like Tol and Arz, so a thickness of zero is still a real value.
/// </summary>
public decimal? Ghotr
{
	get
	{ return null; }
}

public bool WithBaste
{
	get
	{return true;}
	set { }
}

/// <summary>
/// Unlike the other sizes this is a plain double and cannot carry "not given", so zero is the only
/// value it has for empty.
/// </summary>
public double Baste
{
	get { return 0; }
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
public frmGoodsSleepReport(Utilities.EnSetrr ESetrr, DataBaseControlers.user CurrentUsers)
{
}
private void frmGoodsSleepReport_Load(object sender, System.EventArgs e)
{
}
private void mytxt_Code_Hesab_Leave(object sender, System.EventArgs e)
{
}
private void myText_code_cala_Leave(object sender, System.EventArgs e)
{
}

private void txtCodeAnbar_Leave(object sender, System.EventArgs e)
{
}

private void TxtCodeKala2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
{
}

private void txtkh_For_Leave(object sender, System.EventArgs e)
{
}

private void TxtCostDomain_Leave(object sender, System.EventArgs e)
{
}

private void btnCodeKala2_Click(object sender)
{
}
private void btnShow_Click(object sender, System.EventArgs e)
{
}
private void SetDefaultValue()
{
}
private void SetDefaultDate()
{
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
private bool SetCodeKala2(Utilities.ChekMode mode)
{ return true; }
private void DoExit()
{ }
private void DefineKey()
{ }

/// <summary>
/// The result can be null, so callers must check it before use.
/// </summary>
public Utilities.clsMojodi GetobjMojodi()
{ return null; }
protected override void Dispose(bool disposing)
{
}

#region Windows Form Designer generated code
private void InitializeComponent()
{
}
#endregion

		
	}
}
