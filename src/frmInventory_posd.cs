using RetailPOS.cls;
using RetailPOS.fnc;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RetailPOS
{
    /// <summary>
    /// The POSD readings: the X- and Z-reading of the current business day kept in
    /// posxyzread_posd, printed. Opening it needs permission 106, or a supervisor's permission
    /// code (frmpermcode in the module tester's runs).
    /// </summary>
    public class frmInventory_posd : BaseForm
    {
        public frmPermissionCode frmpermcode;
        public List<int> cur_permissions = new List<int>();
        public Button btnXReading = new Button { Text = "POSD X-Reading", AutoSize = true };
        public Button btnZReading = new Button { Text = "POSD Z-Reading", AutoSize = true };

        public frmInventory_posd()
        {
            Name = "frmInventory_posd";
            Text = "POSD Readings";
            KeyPreview = true;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(400, 60);
            fncFilter.set_theme_color(this);
            var bar = new FlowLayoutPanel { Dock = DockStyle.Fill };
            bar.Controls.Add(btnXReading);
            bar.Controls.Add(btnZReading);
            Controls.Add(bar);
            btnXReading.Click += (s, e) => new cls_posd().print_reading_posd(DateTime.Now, 1, 0);
            btnZReading.Click += (s, e) => new cls_posd().print_reading_posd(DateTime.Now, 3, 0);
            Load += inventory_posd_Load;
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) Close(); };
        }

        public void inventory_posd_Load(object sender, EventArgs e)
        {
            if (!frmInventory.Allowed(this, 106, cur_permissions, frmpermcode))
                DialogResult = DialogResult.Cancel;
        }
    }
}
