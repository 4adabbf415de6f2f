// Plain stand-in for Janus Systems' GridEX and UI libraries (Janus.Windows.GridEX, Janus.Windows.UI):
// the enumerations and small value types the screens name, with the values they use.
using System;

namespace Janus.Windows.GridEX
{
    public enum AggregateFunction { None, Sum, Min, Max, Average, Count }
    public enum ChooserState { Hidden, Visible }
    public enum ColumnAutoSizeMode { None, DisplayedDataAndHeader, DisplayedCellsAndHeader }
    public enum ColumnType { Text, CheckBox, Picture, DoubleText }
    public enum ComboStyle { Combo, DropDownList }
    public enum EditType { TextBox, NoEdit, Combo, Custom }
    public enum FilterEditType { TextBox, NumericSpinner, Combo }
    public enum FilterMode { None, Automatic }
    public enum GridlinesStyle { Solid, Light }
    public enum InheritableBoolean { Default, True, False }
    public enum LineAlignment { Near, Center, Far }
    public enum NewRowStyle { Default, TopLeft }
    public enum RowCount { Disabled, Enabled }
    public enum RowType { Record, GroupHeader, TotalRow }
    public enum SortOrder { None, Ascending, Descending }
    public enum TabKeyBehavior { ColumnNavigation, NextControl }
    public enum TextAlignment { Empty, Near, Center, Far }
    public enum ThemedArea { None, AllAreas }
    public enum TriState { Empty, True, False }

    /// <summary>The grid's border style. It takes the Windows Forms border styles too, since the
    /// grid is a DataGridView and designer code sets either kind.</summary>
    public struct BorderStyle : IEquatable<BorderStyle>
    {
        private readonly System.Windows.Forms.BorderStyle value;
        private BorderStyle(System.Windows.Forms.BorderStyle v) { value = v; }
        public static readonly BorderStyle None = new BorderStyle(System.Windows.Forms.BorderStyle.None);
        public static readonly BorderStyle Flat = new BorderStyle(System.Windows.Forms.BorderStyle.FixedSingle);
        public static implicit operator BorderStyle(System.Windows.Forms.BorderStyle v) => new BorderStyle(v);
        public static implicit operator System.Windows.Forms.BorderStyle(BorderStyle v) => v.value;
        public bool Equals(BorderStyle other) => value == other.value;
        public override bool Equals(object obj) => obj is BorderStyle b && Equals(b);
        public override int GetHashCode() => (int)value;
        public static bool operator ==(BorderStyle a, BorderStyle b) => a.Equals(b);
        public static bool operator !=(BorderStyle a, BorderStyle b) => !a.Equals(b);
    }

    /// <summary>The grid's selection mode. It takes the DataGridView selection modes too.</summary>
    public struct SelectionMode : IEquatable<SelectionMode>
    {
        private readonly System.Windows.Forms.DataGridViewSelectionMode value;
        private readonly bool? multiple;
        private SelectionMode(System.Windows.Forms.DataGridViewSelectionMode v, bool? multi) { value = v; multiple = multi; }
        public static readonly SelectionMode SingleSelection = new SelectionMode(System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect, false);
        public static readonly SelectionMode MultipleSelection = new SelectionMode(System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect, true);
        /// <summary>Whether several rows may be selected; null for a DataGridView mode, which leaves that as it is.</summary>
        public bool? Multiple => multiple;
        public static implicit operator SelectionMode(System.Windows.Forms.DataGridViewSelectionMode v) => new SelectionMode(v, null);
        public static implicit operator System.Windows.Forms.DataGridViewSelectionMode(SelectionMode v) => v.value;
        /// <summary>
        /// Equality compares only the DataGridView mode when either side came from a DataGridView
        /// mode, so FullRowSelect converted implicitly equals both SingleSelection and
        /// MultipleSelection, while those two differ from each other. GetHashCode uses the mode
        /// alone, so values that compare equal hash alike. In Janus, SelectionMode is an enum
        /// compared by its value.
        /// </summary>
        public bool Equals(SelectionMode other) => value == other.value && (multiple == null || other.multiple == null || multiple == other.multiple);
        public override bool Equals(object obj) => obj is SelectionMode s && Equals(s);
        public override int GetHashCode() => (int)value;
        public static bool operator ==(SelectionMode a, SelectionMode b) => a.Equals(b);
        public static bool operator !=(SelectionMode a, SelectionMode b) => !a.Equals(b);
    }
}

namespace Janus.Windows.UI.Dock
{
    public enum PanelArrowPosition { Top, Bottom, Left, Right }
    public enum LabelAlignment { Left, Center, Right }
    public enum PanelLabelStyle { Click, DoubleClick }
}
