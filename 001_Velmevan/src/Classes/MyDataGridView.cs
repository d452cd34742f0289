/*
 * A grid that treats Enter like Tab. Pressing Return moves focus to the next cell instead of doing
 * the grid's default move down a row.
 */
using System.Windows.Forms;

namespace Velmevan.Classes
{
   public class MyDataGridView : DataGridView
    {
         protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                //Handle TAB navigation instead

                ProcessTabKey(e.KeyData);

                return true;
            }
            else
                return base.ProcessDataGridViewKey(e);
        }



         /// <summary>
         /// This covers the dialog-key path. Returning true marks Return as handled, so it does not
         /// reach the parent form and trigger a default button there.
         /// </summary>
         protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                ProcessTabKey(keyData);
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }
    }
}
