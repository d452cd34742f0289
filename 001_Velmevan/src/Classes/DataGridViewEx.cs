/*
 * Makes Enter act like a forward move in the grid. ProcessDialogKey catches Return and calls
 * MoveToNextCell, which sends synthetic key presses to the grid. Cells open for editing as soon as
 * they are entered.
 */
using System.Windows.Forms;

namespace Velmevan.Classes
{
    public class DataGridViewEx : DataGridView
    {
        public DataGridViewEx()
        {
            EditMode = DataGridViewEditMode.EditOnEnter;
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                MoveToNextCell();
                return true;
            }
            else
            {
                return base.ProcessDialogKey(keyData);
            }
        }

        public void MoveToNextCell()
        {
            if (CurrentCell == null)
            {
                return;
            }
            int columnIndex = CurrentCell.ColumnIndex;
            int rowIndex = CurrentCell.RowIndex;

            // In the last column of any row but the last, Home then Down wraps to the first column
            // of the next row. For example, with 3 columns, cell (2,0) goes to (0,1); everywhere
            // else Right is sent.
            if (columnIndex == Columns.Count - 1 && rowIndex != Rows.Count - 1)
            {
                ProcessDataGridViewKey(new KeyEventArgs(Keys.Home));
                ProcessDataGridViewKey(new KeyEventArgs(Keys.Down));
            }
            else
            {
                ProcessDataGridViewKey(new KeyEventArgs(Keys.Right));
            }
        }
    }
}
