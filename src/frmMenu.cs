using RetailPOS.fnc;
using System.Windows.Forms;

namespace RetailPOS
{
    /// <summary>
    /// The main window's menu (F12): a key, or a click on an entry, picks the entry whose key
    /// stands in its brackets; Esc closes the menu.
    /// </summary>
    public class frmMenu : BaseForm
    {
        public string command = "";

        public frmMenu(string[] entries)
        {
            Text = "Menu";
            KeyPreview = true;
            StartPosition = FormStartPosition.CenterParent;
            fncFilter.set_theme_color(this);
            var list = new ListBox { Dock = DockStyle.Fill, Font = cls.cls_uidesign.RegularFontStyleBold };
            list.Items.AddRange(entries);
            list.DoubleClick += (s, e) => { if (list.SelectedItem != null) Pick(list.SelectedItem.ToString().Split('[', ']')[1]); };
            Controls.Add(list);
            KeyDown += (s, e) =>
            {
                string key = e.KeyCode.ToString();
                if (key.Length == 2 && key[0] == 'D' && char.IsDigit(key[1]))
                    key = key.Substring(1);
                if (e.KeyCode == Keys.Escape)
                    Close();
                else if (System.Array.Exists(entries, entry => entry.StartsWith("[" + key + "]")))
                    Pick(key);
            };
        }

        private void Pick(string key)
        {
            command = key;
            DialogResult = DialogResult.OK;
        }
    }
}
