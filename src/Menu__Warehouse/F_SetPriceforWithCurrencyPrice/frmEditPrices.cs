/*
 * Lays out a dialog for a goods item's prices. A group panel holding a price table fills the form
 * above a bottom panel with save and cancel buttons, whose clicks go to btnSave_Click and
 * btnCancel_Click. The item is described through public properties. The dialog exposes
 * ChangedPrices as a list of PriceChange entries, each holding a price type, old and new values,
 * and an add-or-subtract operation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataBaseControlers.Class.F_Anbar;
using Utilities;
using UserControls;

namespace Elsanex.Menu__Warehouse.F_SetPriceforWithCurrencyPrice
{
    public class frmEditPrices : Amin8Form
    {
        /// <summary>
        /// Pairs each price type with its starting value and the text box that edits it. It starts
        /// empty.
        /// </summary>
        private readonly List<PriceField> priceFields = new List<PriceField>();
        private System.ComponentModel.IContainer components;
        private NewUCGroupPanel groupPrices;
        private UCTableLayoutPanel tablePrices;
        private Panel panelButtons;
        private UCButton btnSave;
        private UCButton btnCancel;
        public List<PriceChange> ChangedPrices { get; private set; }

        public frmEditPrices(ClsViewSetPriceforWithCurrencyPrice prices, EnSetrr pESetrr, DataBaseControlers.user pCurrentUser)
            : base(pESetrr, pCurrentUser)
        {
            InitializeComponent();
        }

        /// <summary>The dialog for one goods item of the currency price list, filled through its properties.</summary>
        public frmEditPrices()
        {
            InitializeComponent();
        }

        // the goods item edited (from the currency price list): who edits, its code and name, its prices
        public DataBaseControlers.user SadcUsername { get; set; }
        public long GoodsID { get; set; }
        public string goodsFialedName { get; set; }
        public int PriceaseBelPrice { get; set; }
        public int PriceFanni { get; set; }
        public int PriceNakhaleh { get; set; }

        private void AddPriceField(EnTypeReval type, decimal value)
        {

        }

        private void btnSave_Click(object sender, EventArgs e)
        {

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {

        }

        private void ExitForm()
        {

        }

        private void SelectNextControl() { }
        private void DefineKey() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupPrices = new NewUCGroupPanel();
            this.tablePrices = new UCTableLayoutPanel();
            this.panelButtons = new Panel();
            this.btnSave = new UCButton();
            this.btnCancel = new UCButton();
            this.groupPrices.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tablePrices
            // 
            this.tablePrices.Dock = DockStyle.Fill;
            this.tablePrices.Name = "tablePrices";
            // 
            // groupPrices
            // 
            this.groupPrices.Controls.Add(this.tablePrices);
            this.groupPrices.Dock = DockStyle.Fill;
            this.groupPrices.Name = "groupPrices";
            // 
            // btnSave
            // 
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnSave);
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Dock = DockStyle.Bottom;
            this.panelButtons.Name = "panelButtons";
            // 
            // frmEditPrices
            // 
            this.Controls.Add(this.groupPrices);
            this.Controls.Add(this.panelButtons);
            this.Name = "frmEditPrices";
            this.groupPrices.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// One editable price: its type, the value it started with, and its text box.
        /// </summary>
        private sealed class PriceField
        {
            public EnTypeReval Type { get; set; }
            public decimal OriginalValue { get; set; }
            public Amin8TextBox TextBox { get; set; }
        }

        /// <summary>
        /// Type reads and writes TypePrice, so the two names share one stored value and can be used
        /// interchangeably.
        /// </summary>
        public sealed class PriceChange
        {
            public EnTypeReval TypePrice { get; set; }
            public decimal OldValue { get; set; }
            public decimal NewValue { get; set; }

            // the change as the currency price list reads it: the price type, whether it adds or takes away, and by how much
            public EnTypeReval Type { get { return TypePrice; } set { TypePrice = value; } }
            public BasicMathOperation OperationType { get; set; }
            public decimal Value { get; set; }
        }
    }

    /// <summary>Whether a price change adds to the price or takes from it.</summary>
    public enum BasicMathOperation
    {
        Plus,
        Minus
    }
}
