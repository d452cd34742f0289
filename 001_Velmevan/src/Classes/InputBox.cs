/*
 * Plain data holders for an input dialog's result and its validation event arguments.
 */
using System;
using System.Windows.Forms;

namespace Velmevan.Classes
{
    public class InputBoxResult
    {
        public bool OK;
        public string Text;
    }

    public class InputBoxValidatingArgs : EventArgs
    {
        public string Text;
        public string Message;
        public bool Cancel;
    }
}
