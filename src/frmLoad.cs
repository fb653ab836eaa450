using RetailPOS.fnc;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RetailPOS
{
    /// <summary>
    /// A "please wait" dialog: it starts its BackgroundWorker when shown and closes itself when
    /// the work completes.
    /// </summary>
    public class frmLoad : BaseForm
    {
        public BackgroundWorker BackgroundWorker { get; } = new BackgroundWorker();
        private Label label = new Label();
        /// <summary>Hidden until the caller shows it (with Height 176); it or Esc sets isCanceled.</summary>
        public Button escapeButton = new Button();
        /// <summary>Read by the caller's worker, which ends its work when it sees it.</summary>
        public volatile bool isCanceled;
        private Form active;

        public string Message
        {
            set { label.Text = value; }
        }

        public int TopPosition
        {
            set
            {
                StartPosition = FormStartPosition.Manual;
                Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - Width) / 2, value);
            }
        }

        public frmLoad(string message, string caption)
        {
            Text = caption;
            label.Text = message;
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Font = cls.cls_uidesign.RegularFontStyleBold;
            label.ForeColor = cls.cls_uidesign.RegularForeColor;
            Controls.Add(label);
            escapeButton.Text = "Cancel (ESC)";
            escapeButton.Dock = DockStyle.Bottom;
            escapeButton.Height = 30;
            escapeButton.Visible = false;
            escapeButton.Click += (s, e) => isCanceled = true;
            Controls.Add(escapeButton);
            KeyPreview = true;
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape && escapeButton.Visible) isCanceled = true; };
            Size = new Size(400, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            fncFilter.set_theme_color(this);
            // Ended by its result: Mono ignores Close while another modal form is the active one,
            // and a dialog only hidden leaves the forms it disabled so.
            BackgroundWorker.RunWorkerCompleted += (s, e) => DialogResult = DialogResult.OK;
            Shown += (s, e) =>
            {
                active = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != this && f.ContainsFocus);
                BackgroundWorker.RunWorkerAsync();
            };
        }

        /// <summary>
        /// Gives the keys back to the form that had them when the dialog showed: under Mono
        /// without a window manager no form takes them back by itself.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (active != null)
                (active.ActiveControl ?? active).Focus();
        }
    }
}
