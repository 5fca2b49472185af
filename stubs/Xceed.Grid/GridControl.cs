// Stand-in for the Xceed Grid for WinForms, a commercial grid that no package registry serves.
// It is WinForms' own DataGridView with only the members that this program calls. It is not the
// maker's grid: it shows the bound rows, read-only, with each column headed by its caption.
using System.Data;
using System.Windows.Forms;

namespace Xceed.Grid
{
    public class GridControl : DataGridView
    {
        public GridControl()
        {
            ReadOnly = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
        }

        /// <summary>Shows the rows of the source (null clears the grid).</summary>
        public void SetDataBinding(object dataSource, string dataMember)
        {
            DataSource = null;
            DataMember = dataMember;
            DataSource = dataSource;
        }

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            DataView view = DataSource as DataView;
            if (view != null)
            {
                foreach (DataGridViewColumn column in Columns)
                {
                    if (view.Table.Columns.Contains(column.DataPropertyName))
                    {
                        column.HeaderText = view.Table.Columns[column.DataPropertyName].Caption;
                    }
                }
            }
            base.OnDataBindingComplete(e);
        }
    }
}

namespace Xceed.Grid.Printing
{
    // The report screens name this namespace for the grid's printing; nothing in it is called here.
    internal static class NamespaceOfPrinting
    {
    }
}
