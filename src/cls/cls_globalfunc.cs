using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RetailPOS.cls
{
    public static class cls_globalfunc
    {
        /// <summary>
        /// Lets the form's text boxes tagged "integer" take digits only.
        /// </summary>
        public static void formaddkbkpevent(Form form)
        {
            foreach (Control control in AllControls(form))
                if (control is TextBox && (control.Tag as string) == "integer")
                    control.KeyPress += (s, e) => e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar);
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (Control child in AllControls(control))
                    yield return child;
            }
        }

        /// <summary>
        /// Today at the time of day the text gives, e.g. "08:30:00".
        /// </summary>
        public static DateTime StringTimeToCurrentDateTime(string time)
        {
            return DateTime.Today.Add(TimeSpan.Parse(time));
        }
    }

    /// <summary>
    /// List helpers.
    /// </summary>
    public static class ListExtensions
    {
        /// <summary>
        /// The list cut into lists of size items (the last may be shorter).
        /// </summary>
        public static List<List<T>> ChunkBy<T>(this List<T> source, int size)
        {
            var chunks = new List<List<T>>();
            for (int i = 0; i < source.Count; i += size)
                chunks.Add(source.GetRange(i, Math.Min(size, source.Count - i)));
            return chunks;
        }
    }
}
