/*
 * A grid whose right button leaves the current cell, the selection and the cells' values as they
 * are, as Windows' grid does, so that its context menu acts on the rows selected before. Mono's
 * grid handles every button as the left one: it selects the clicked row alone and clicks the
 * cell, which flips a check box. Here the right button only raises CellMouseDown on a cell.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PRIRATIX.CodeGenerate.Servers
{
    public class ContextMenuDataGridView : DataGridView
    {
        protected override void OnMouseDown(MouseEventArgs e)
        {
            HitTestInfo hit = HitTest(e.X, e.Y);
            if (e.Button != MouseButtons.Right)
                base.OnMouseDown(e);
            else if (hit.Type == DataGridViewHitTestType.Cell)
            {
                Rectangle cell = GetCellDisplayRectangle(hit.ColumnIndex, hit.RowIndex, false);
                OnCellMouseDown(new DataGridViewCellMouseEventArgs(hit.ColumnIndex, hit.RowIndex, e.X - cell.X, e.Y - cell.Y, e));
            }
        }
    }
}
