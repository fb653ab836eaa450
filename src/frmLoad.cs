using RetailPOS.fnc;
using System.ComponentModel;
using System.Drawing;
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

        public frmLoad(string message, string caption)
        {
            Text = caption;
            label.Text = message;
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Font = cls.cls_uidesign.RegularFontStyleBold;
            label.ForeColor = cls.cls_uidesign.RegularForeColor;
            Controls.Add(label);
            Size = new Size(400, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            fncFilter.set_theme_color(this);
            BackgroundWorker.RunWorkerCompleted += (s, e) => Close();
            Shown += (s, e) => BackgroundWorker.RunWorkerAsync();
        }
    }
}
