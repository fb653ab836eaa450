/*
 * Shows a fixed dialog with two date pickers using the caller's format. The caller sets dateFrom
 * and dateTo before showing it, and Load copies them into the pickers. OK, F1 or Enter goes
 * through Proceed, which writes the picked values back and clears cancel. Esc or Cancel closes the
 * dialog and leaves the fields and cancel as they were.
 */
using RetailPOS.fnc;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RetailPOS.View
{
    /// <summary>
    /// Asks for a date range: dateFrom and dateTo come in as the proposed range and go out as the
    /// chosen one; cancel is set when the user backs out (Esc or Cancel).
    /// </summary>
    public class DatePickerForm : BaseForm
    {
        public DateTime dateFrom;
        public DateTime dateTo;
        /// <summary>
        /// This starts true, so every way of closing except Proceed, including the title-bar close
        /// box, reports a cancel.
        /// </summary>
        public bool cancel = true;
        private DateTimePicker fromPicker = new DateTimePicker();
        private DateTimePicker toPicker = new DateTimePicker();

        public DatePickerForm(string dateFormat)
        {
            Text = "Select Dates";
            KeyPreview = true;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 150);
            fncFilter.set_theme_color(this);
            int y = 15;
            // Each pass lays out one label and picker row 40 px below the last: From at y 15 and
            // To at y 55.
            foreach (var picker in new[] { fromPicker, toPicker })
            {
                picker.Format = DateTimePickerFormat.Custom;
                picker.CustomFormat = dateFormat;
                picker.SetBounds(110, y, 290, 25);
                Controls.Add(new Label { Text = picker == fromPicker ? "From:" : "To:", ForeColor = cls.cls_uidesign.RegularForeColor, Bounds = new Rectangle(15, y, 90, 25) });
                Controls.Add(picker);
                y += 40;
            }
            var ok = new Button { Text = "OK [F1]", Bounds = new Rectangle(110, 100, 140, 35), BackColor = Color.White };
            var close = new Button { Text = "Cancel [Esc]", Bounds = new Rectangle(260, 100, 140, 35), BackColor = Color.White };
            ok.Click += (s, e) => Proceed();
            close.Click += (s, e) => Close();
            Controls.Add(ok);
            Controls.Add(close);
            // Copying on Load, not in the constructor, means values the caller assigns after
            // construction still reach the pickers.
            Load += (s, e) => { fromPicker.Value = dateFrom; toPicker.Value = dateTo; };
            KeyDown += (s, e) =>
            {
                // Enter works like F1, and KeyPreview lets the form see these keys before the
                // focused picker does.
                if (e.KeyCode == Keys.F1 || e.KeyCode == Keys.Return) Proceed();
                else if (e.KeyCode == Keys.Escape) Close();
            };
        }

        private void Proceed()
        {
            dateFrom = fromPicker.Value;
            dateTo = toPicker.Value;
            // This is cleared before Close so the caller can read it as soon as ShowDialog
            // returns.
            cancel = false;
            Close();
        }
    }
}
