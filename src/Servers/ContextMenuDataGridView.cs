/*
 * A grid whose right button leaves the current cell, the selection and the cells' values as they
 * are, as Windows' grid does, so that its context menu acts on the rows selected before. Mono's
 * grid handles every button as the left one: on the press it selects the clicked row alone, and
 * on the click it clicks the cell's content, which flips a check box. Here the right button's
 * press only raises CellMouseDown on a cell, and its click goes no further.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PRIRATIX.CodeGenerate.Servers
{
    public class ContextMenuDataGridView : DataGridView
    {
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                base.OnMouseDown(e);
                return;
            }
            HitTestInfo hit = HitTest(e.X, e.Y);
            if (hit.Type != DataGridViewHitTestType.Cell)
                return;
            Rectangle cell = GetCellDisplayRectangle(hit.ColumnIndex, hit.RowIndex, false);
            OnCellMouseDown(new DataGridViewCellMouseEventArgs(hit.ColumnIndex, hit.RowIndex, e.X - cell.X, e.Y - cell.Y, e));
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                base.OnMouseClick(e);
        }
    }
}
