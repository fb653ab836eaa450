using System.Windows.Forms;

namespace RetailPOS
{
    /// <summary>
    /// The base of the program's forms.
    /// </summary>
    public class BaseForm : Form
    {
    }
}
