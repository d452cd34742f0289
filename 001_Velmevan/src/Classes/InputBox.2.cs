/*
 * Declares the handler signature that receives an input box's validating arguments.
 */
using System.Windows.Forms;

namespace Velmevan.Classes
{
	public delegate void InputBoxValidatingHandler(object sender, InputBoxValidatingArgs e);
}
