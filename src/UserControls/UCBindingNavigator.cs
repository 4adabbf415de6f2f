using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace UserControls
{
    /// <summary>The changes of a screen's data that its registered controls follow (see Fennotro8Form.AddEnabledChanges).</summary>
    public enum ADataChangingEvents
    {
        DataChang,
    }

    /// <summary>
    /// A record navigator over several grids of a screen: DataGridViews and ListBindingSource hold the grids and the
    /// lists they show in pairs (same index); the navigator moves over the grid the user is in.
    /// </summary>
    public class UCBindingNavigator : BindingNavigator
    {
        public UCBindingNavigator() : base(true)
        {
            RightToLeft = RightToLeft.Yes;
            DataGridViews = new GridList(this);
        }

        public Collection<DataGridView> DataGridViews { get; }

        public List<object> ListBindingSource { get; } = new List<object>();

        public BindingSource Bindingsource
        {
            get { return BindingSource; }
            set { BindingSource = value; }
        }

        private void GridEntered(DataGridView grid)
        {
            int index = DataGridViews.IndexOf(grid);
            object list = grid.DataSource ?? (index < ListBindingSource.Count ? ListBindingSource[index] : null);
            BindingSource = list as BindingSource ?? (list == null ? null : new BindingSource { DataSource = list });
        }

        private class GridList : Collection<DataGridView>
        {
            private readonly UCBindingNavigator navigator;

            public GridList(UCBindingNavigator navigator)
            {
                this.navigator = navigator;
            }

            protected override void InsertItem(int index, DataGridView item)
            {
                base.InsertItem(index, item);
                if (item != null)
                    item.Enter += (s, e) => navigator.GridEntered(item);
            }
        }
    }

    /// <summary>An input of a screen's edit panel.</summary>
    public class MyEditControls : UserControl
    {
    }

    /// <summary>The names of the bubble bar's standard buttons.</summary>
    public static class Names
    {
        public const string bbtn_PrintWithPreview = "bbtn_PrintWithPreview";
        public const string bbtn_Exit = "bbtn_Exit";
        public const string bbtn_Fetch = "bbtn_Fetch";
    }
}
