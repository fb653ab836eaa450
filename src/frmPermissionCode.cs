using MySql.Data.MySqlClient;
using RetailPOS.cls;
using RetailPOS.fnc;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace RetailPOS
{
    /// <summary>
    /// A supervisor's permission code for an action the cashier may not do: OK (Enter) takes it
    /// (permcode true, approvedby its user) when it is the code of a user who holds the
    /// permission the action needs.
    /// </summary>
    public class frmPermissionCode : BaseForm
    {
        public bool permcode;
        public long approvedby;
        /// <summary>The permission code (`userpermission.code`) the action needs.</summary>
        public int permission;
        public TextBox txtCode = new TextBox();

        public frmPermissionCode()
        {
            Text = "Permission Code";
            KeyPreview = true;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 90);
            fncFilter.set_theme_color(this);
            txtCode.Dock = DockStyle.Top;
            txtCode.PasswordChar = '*';
            txtCode.Font = cls_uidesign.RegularFontStyleBold;
            Controls.Add(txtCode);
            Controls.Add(new Label { Text = "Supervisor's permission code:", Dock = DockStyle.Top, Height = 40, ForeColor = cls_uidesign.RegularForeColor, Font = cls_uidesign.RegularFontStyle });
            KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Return)
                    btnOK_Click(s, e);
                else if (e.KeyCode == Keys.Escape)
                    DialogResult = DialogResult.Cancel;
            };
        }

        public void btnOK_Click(object sender, EventArgs e)
        {
            DataTable user = mySQLFunc.getdb("SELECT U.wid FROM users U JOIN userpermission P ON P.userid = U.wid AND P.code = @permission WHERE U.permissioncode = @code AND U.permissioncode <> ''",
                new MySqlParameter("@permission", permission), new MySqlParameter("@code", txtCode.Text));
            permcode = user.Rows.Count > 0;
            approvedby = permcode ? Convert.ToInt64(user.Rows[0]["wid"]) : 0;
            if (!permcode)
            {
                fncFilter.alert("Invalid permission code!");
                txtCode.Text = "";
                Activate();
                txtCode.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
