/*
 * Tab control that drops Ctrl+Tab and Ctrl+PageDown while the last tab is selected, so the base
 * control never handles those keys there.
 */
namespace Velmevan.Classes
{
    using System.Windows.Forms;

    class MyTabControl : TabControl
    {
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyData == (Keys.Control | Keys.Tab) || e.KeyData == (Keys.Control | Keys.PageDown))
            {
                if (this.SelectedIndex == this.TabCount - 1)
                    return;
            }
            base.OnKeyDown(e);
        }
    }
}
