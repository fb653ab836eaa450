using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace RetailPOS.Tests
{
    /// <summary>
    /// Reaches a form's controls by name, and answers a dialog that the code under test opens
    /// modally, as the person at the till would.
    /// </summary>
    static class UI
    {
        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// A key pressed on the control (a form with KeyPreview gets its children's keys): its
        /// KeyDown, then for Enter its KeyPress.
        /// </summary>
        public static void Press(Control control, Keys key)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new KeyEventArgs(key) });
            if (key == Keys.Enter)
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new KeyPressEventArgs('\r') });
        }

        public static void OnNextDialog<T>(Action<T> answer) where T : Form
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                timer.Dispose();
                answer(form);
            };
            timer.Start();
        }
    }
}
