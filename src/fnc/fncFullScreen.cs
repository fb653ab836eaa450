using System.Drawing;
using System.Windows.Forms;

namespace RetailPOS.fnc
{
    /// <summary>
    /// Fits a form into the screen it opens on.
    /// </summary>
    public class fncFullScreen
    {
        private Form form;

        public fncFullScreen(Form form)
        {
            this.form = form;
        }

        public void ResizeFormsControls()
        {
            Rectangle screen = Screen.FromControl(form).WorkingArea;
            form.Width = System.Math.Min(form.Width, screen.Width);
            form.Height = System.Math.Min(form.Height, screen.Height);
        }
    }
}
