using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RetailPOS.fnc;
using RetailPOS.cls;
using System.Drawing;
using System.Reflection;
using System.ComponentModel;
using str_encode_decode;
using RetailPOS.Attributes;
using MySql.Data.MySqlClient;

namespace RetailPOS
{
    public class frmPOSConfig : BaseForm
    {
        public bool changed_flag;
        public cls_user user;
        public int selected_rowindex;
        public int selected_tab;

        private IContainer components;
        private Button btnClose;
        private Button btnSave;
        private TabControl tabControl1;
        private Panel panel1;
        private Panel panel2;

        /// <summary>
        /// This dictionary is for easy listing of the different setting types and their corresponding dictionary.
        /// The Key of this dictionary corresponds to the enum of the different setting types while the Value is a dictionary of the settingname(key) and the settingvalue(value)
        /// </summary>
        public static Dictionary<SettingType, Dictionary<string, object>> dictlist = new Dictionary<SettingType, Dictionary<string, object>>();

        /// <summary>
        /// This dictionary is for encrypted settings retrieval and encryption.
        /// The Key of this dictionary corresponds to the name of the setting, while the value corresponds the value of that associated setting.
        /// </summary>
        
        Dictionary<string, object> encryptedDictionary { get; set; }

        /// <summary>
        /// Reflection is read once per form; the getters are static, which is why they are invoked
        /// with a null target.
        /// </summary>
        public IEnumerable<PropertyInfo> settingPropertyList =
            typeof(cls_globalvariables).GetProperties();
        /// <summary>
        /// Keyed by property name, not display name; holds the value text that SaveConfig passes to
        /// UpdateSettings, and its Count decides whether Escape asks before closing.
        /// </summary>
        public Dictionary<string, string> changesettings = new Dictionary<string, string>();

        public frmPOSConfig()
        {
            InitializeComponent();
            fncFilter.set_theme_color(this);

            if (cls_globalvariables.POSUIType)
            {
                setNewUIPOSConfigForm();
            }
        }

        /// <summary>
        /// This function will refresh all Tabcontrols and Data grids in the form.
        /// This function is very inefficient as it always recreates all datagrid and does not virtualize its content,
        /// So don't call this function too often.
        /// </summary>
        public void RefreshGridDisplay(string selectedrow, SettingType selectedtab)
        {
            // Any failure leaves the tabs built so far and skips the rest without telling the
            // user.
            try
            {
                //First we clear all Controls in the tabcontrol to recreate only when we refresh
                var oldPages = tabControl1.Controls.Cast<Control>().ToList();
                tabControl1.Controls.Clear();
                oldPages.ForEach(page => page.Dispose());

                //We created a foreach Loop to get all the pair from our dictlist, with the key being the Tabname and the dictionary being the datacontent
                //We iterate through all the contents to add a tabcontrol and a datagrid control with data source binding
                foreach (KeyValuePair<SettingType, Dictionary<string, object>> pair in dictlist)
                {
                    //Create new instance of TabPage for each Key we have in the dictionary
                    var tp = new TabPage();
                    if (cls_globalvariables.POSUIType)
                    {
                        tp.ForeColor = Color.Black;
                    }

                    //We get the description text of each enum value so we can add that as a name in the tabpage control name
                    tp.Text = pair.Key.GetType().GetMember(pair.Key.ToString()).Where(type => type.GetCustomAttributes(
                                                typeof(DescriptionAttribute), false).Count() != 0).First().
                                                GetCustomAttributes(typeof(DescriptionAttribute), true).
                                                Cast<DescriptionAttribute>().Single().Description;

                    //We create a DataGridView for our table for that selected tab.
                    var dgv = new DataGridView();

                    fncFilter.set_dgv_inherit(dgv);

                    dgv.Dock = DockStyle.Fill;
                    dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                    dgv.Tag = pair.Key;
                    // ToList gives KeyValuePair rows, so column 0 is the display name and
                    // GridViewSelect casts DataBoundItem back to KeyValuePair<string, object>.
                    dgv.DataSource = pair.Value.ToList();

                    tp.Controls.Add(dgv);
                    tabControl1.Controls.Add(tp);

                    //We compare what selected tab to return to and then select that tab 
                    if (pair.Key == selectedtab)
                        tabControl1.SelectedTab = tp;

                    dgv.CellClick += GridViewSelect;

                    // Re-selects the row by display name after a refresh;
                    // FirstDisplayedScrollingRowIndex scrolls it into view.
                    if (selectedrow != null)
                        foreach (DataGridViewRow dgr in dgv.Rows)
                            if (dgr.Cells[0].Value.ToString() == selectedrow)
                            {
                                dgr.Selected = true;
                                dgv.FirstDisplayedScrollingRowIndex = dgv.SelectedRows[0].Index;
                                break;
                            }
                }

            }
            catch (Exception)
            {/*IGNORE*/}
        }

        /// <summary>
        /// dictlist is static and only added to here, so it must be replaced before each call (the
        /// Load handler does this); calling twice on the same dictionary makes Add throw for each
        /// type and every tab is skipped.
        /// </summary>
        public void InitSettingDictionary()
        {
            Dictionary<string, object> dictresult = new Dictionary<string, object>();
            
            // getwid() == 1 gets every SettingType except Encrypted; any other user passing
            // check_permission_admin gets only ClientVisible settings; everyone else gets no tabs
            // at all, so dictlist stays empty and the grids show nothing.
            if (user.getwid() == 1)    // sa
            {
                foreach (SettingType settingType in (SettingType[])Enum.GetValues(typeof(SettingType)))
                {
                    // Encrypted is skipped as a tab of its own; encrypted settings still appear
                    // under their other SettingType, with their value encrypted for display.
                    if (settingType == SettingType.Encrypted) continue;
                    try
                    {
                        // ToDictionary throws if two properties of one SettingType share a
                        // DisplayName, or Single throws if a property lacks exactly one
                        // DisplayNameAttribute; the catch below then drops that whole tab silently
                        // and the loop moves on to the next type.
                        dictresult = settingPropertyList.
                            Where(
                                    p =>
                                        p.GetCustomAttributes(typeof(SettingAttribute), true).
                                        //Filter from the settingPropertyList container and only select the ones which
                                        //matches the SettingType enum associated with its attribute. Since some setting has multiple
                                        //attribute we use the Where Extension. This will also disregard properties that doesn't
                                        //have our SettingAttribute attached to it.
                                        Where(ca => ((SettingAttribute)ca).Type == settingType).Count() > 0

                            //Now that we have filtered our properties we then convert it to a Dictionary using proper linq query        
                            ).ToDictionary(
                                /*We select the Display text name as key of the dictionary*/ x =>
                                    x.GetCustomAttributes(typeof(DisplayNameAttribute), true).
                                    Cast<DisplayNameAttribute>().Single().DisplayName,

                                /*We select the value of the property as value of dictionary and encode it if the property is also encrypted*/
                                x => (x.GetCustomAttributes(true).Count(y => y.GetType() == typeof(EncryptedAttribute))) == 0 ? 
                                        x.GetGetMethod().Invoke(null, null) : 
                                        cls_encdec.Encrypt((string)x.GetGetMethod().Invoke(null, null)));

                        //We add our product of query on our master dictlist. Where key corresponds to the different SettingType
                        dictlist.Add(settingType, dictresult);

                    }
                    catch (Exception)
                    {
                        //IGNORE
                    }
                }

            }
            else if (fncFilter.check_permission_admin(user.getpermission()))  // admin
            {
                foreach (SettingType settingType in (SettingType[])Enum.GetValues(typeof(SettingType)))
                {
                    if (settingType == SettingType.Encrypted) continue;
                    try
                    {
                        // Unlike the branch above, empty results are not added, so an admin never
                        // sees a tab with no rows.
                        dictresult = settingPropertyList.
                            //First we filter out from the settingPropertyList container and only select the ones which
                            //matches the SettingType enum associated with its attribute. Since some setting has multiple
                            //attribute we use the Where Extension. This will also disregard properties that doesn't
                            //have our SettingAttribute attached to it.
                            Where(
                                    p =>
                                        p.GetCustomAttributes(typeof(SettingAttribute), true).
                                        Where(ca => ((SettingAttribute)ca).Type == settingType).Count() > 0
                            //Then next query is to filter it out again but this time to only select the one that has the
                            //ClientVisibleSettingAttribute attribute attached to it and also has the ClientVisible equal to true.
                                ).Where(
                                    p =>
                                        p.GetCustomAttributes(typeof(ClientVisibleSettingAttribute), true).
                                        Where(ca => ((ClientVisibleSettingAttribute)ca).ClientVisible).Count() > 0

                            //Now that we have filtered our properties we then convert it to a Dictionary using proper linq query        
                            ).ToDictionary(
                                /*We select the Display text name as key of the dictionary*/ x =>
                                    x.GetCustomAttributes(typeof(DisplayNameAttribute), true).
                                    Cast<DisplayNameAttribute>().Single().DisplayName,

                                /*We select the value of the property as value of dictionary and encode it if the property is also encrypted*/
                                x => (x.GetCustomAttributes(true).Count(y => y.GetType() == typeof(EncryptedAttribute))) == 0 ? 
                                        x.GetGetMethod().Invoke(null, null) : 
                                        cls_encdec.Encrypt((string)x.GetGetMethod().Invoke(null, null)));


                        //Not all SettingType has properties client need to configure so at the end of the query, we add the one that has a result
                        //to prevent creating newtabs that don't have any setting inside it.
                        if (dictresult.Count > 0)
                            dictlist.Add(settingType, dictresult);

                    }
                    catch (Exception)
                    {
                        //IGNORE
                    }
                }

            }

            //We initialize our dictionary for encrypted settings with this linq query
            encryptedDictionary = settingPropertyList.Where(
                                                p =>
                                                    p.GetCustomAttributes(typeof(EncryptedAttribute), true).
                                                    Count(x => x.GetType() == typeof(EncryptedAttribute)) != 0
                                        ).ToDictionary(
                                            /*Key is property Displayname*/ x =>
                                                x.GetCustomAttributes(typeof(DisplayNameAttribute), true).
                                                Cast<DisplayNameAttribute>().Single().DisplayName,

                                            /*Encrypted settings will returns encrypted value for properties in our GetterSetter*/  x =>
                                                (x.GetGetMethod().Invoke(null, null)));
        }

        /// <summary>
        /// This Function handles the Click Event of the Datagrid
        /// Dynamic Controls will be created depending on the KeyValuePair of the SelectedRow
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void GridViewSelect(object sender, EventArgs e)
        {
            //We check if we didn't save our changes so we prompt the user first to confirm if he really wants to
            //move away without saving
            if (changed_flag && !(sender as DataGridView).Rows[selected_rowindex].Selected)
            {
                if (fncFilter.ConfirmYesNo("You've edited a setting but did not finalize the changes. Disregard changes?", "Confirm Box") == true)
                {
                    changed_flag = false;
                }
                else 
                {
                    (sender as DataGridView).Rows[selected_rowindex].Selected = true;
                    return;                                     
                }
                
            }
            // The panel always holds exactly one Label, one value control and the Set button;
            // SetClicked reads the name and value back from these controls, so adding any other
            // Label or input here would corrupt what it reads.
            panel1.Controls.Clear();
            //Every new control we create should have the same font
            Font f = new Font("Calibri", 12F, FontStyle.Regular);
            var classDGV = new DataGridView();

            //We cast the property of our datasource into a KeyValuePair
            KeyValuePair<string, object> kvp = (KeyValuePair<string, object>)(sender as DataGridView).SelectedRows[0].DataBoundItem;
            //We save what index of row we selected to be used if we have to return to this row after we disregard changes
            selected_rowindex = (sender as DataGridView).SelectedRows[0].Index;
            //We save what index tab we selected to be used if we have to return to this tab after we disregard changes
            selected_tab = tabControl1.SelectedIndex;

            //Create a new label that holds the Key of our dictionary
            Label lbl = new Label();
            lbl.Text = kvp.Key;
            lbl.Location = new Point(30, 18);
            lbl.Font = f;
            lbl.Width = 150; lbl.TextAlign = ContentAlignment.MiddleRight;
            panel1.Controls.Add(lbl);

            //Create a new dynamic control that will morph depending on what Datatype presented
            Control cont = new Control();

            //Manipulate this control depending on the Datatype and create an event depending on that as well
            if (kvp.Value is string)
            {
                //Control manipulation
                cont = new TextBox();
                cont.Text = kvp.Value.ToString();
                // Encrypted values are kept encrypted in the grid; only the editor shows them
                // decrypted, masked with '*'.
                if (encryptedDictionary.Where(x => x.Key == kvp.Key).Count() != 0)
                {
                    TextBox newtbtype = (TextBox)cont;
                    newtbtype.PasswordChar = '*';
                    newtbtype.Text = cls_encdec.Decrypt(kvp.Value.ToString());
                }

                //Event change check through Lambda Expression
                cont.TextChanged += (s, args) =>
                {
                    changed_flag = true;
                };
            }
            else if (kvp.Value is bool)
            {
                //Control manipulation
                cont = new ComboBox();
                ComboBox newcbbtype = (ComboBox)cont;
                newcbbtype.Items.Add(true);
                newcbbtype.Items.Add(false);
                newcbbtype.DropDownStyle = ComboBoxStyle.DropDownList;
                // SelectedItem matches by Equals, so the boxed bool selects the matching item.
                newcbbtype.SelectedItem = kvp.Value;

                //Event change check through Lambda Expression
                newcbbtype.SelectionChangeCommitted += (s, args) =>
                {
                    changed_flag = true;
                };
            }
            else if (kvp.Value is Enum)
            {
                //Control manipulation
                cont = new ComboBox();
                ComboBox newcbbtype = (ComboBox)cont;

                //I used a reflection here so it can dynamically create a list depending on the enum type
                foreach (object data in Enum.GetValues(kvp.Value.GetType()))
                {
                    newcbbtype.Items.Add(data);
                }
                newcbbtype.DropDownStyle = ComboBoxStyle.DropDownList;
                newcbbtype.SelectedItem = kvp.Value;

                //Event change check through Lambda Expression
                newcbbtype.SelectionChangeCommitted += (s, args) =>
                {
                    changed_flag = true;
                };
            }
            else if (kvp.Value is Decimal || kvp.Value is int || kvp.Value is double)
            {
                //Control manipulation
                cont = new NumberTextBox();
                NumberTextBox ntbtype = (NumberTextBox)cont;
                // Only decimal allows a decimal point; a double setting is edited like an int.
                if (kvp.Value is Decimal)
                    ntbtype.AllowDecimalPoint = true;
                ntbtype.Text = kvp.Value.ToString();

                //Event change check through Lambda Expression
                cont.TextChanged += (s, args) =>
                {
                    changed_flag = true;
                };
            }
            else if (kvp.Value is TimeSpan)
            {
                //Control manipulation
                cont = new DateTimePicker();
                DateTimePicker dtpcont = (DateTimePicker)cont;
                dtpcont.Format = DateTimePickerFormat.Custom;
                dtpcont.CustomFormat = "HH:mm:ss";
                dtpcont.ShowUpDown = true;
                // The TimeSpan text, e.g. "08:30:00", is turned into today's date at that time so
                // the picker can show it.
                dtpcont.Value = cls_globalfunc.StringTimeToCurrentDateTime(kvp.Value.ToString());

                //Event change check through Lambda Expression
                cont.TextChanged += (s, args) =>
                {
                    changed_flag = true;
                };
            }
            else if (kvp.Value is DateTime)
            {
                //Control manipulation
                cont = new DateTimePicker();
                DateTimePicker dtpcont = (DateTimePicker)cont;
                dtpcont.Format = DateTimePickerFormat.Custom;
                dtpcont.CustomFormat = "MM/dd/yyyy";
                dtpcont.ShowUpDown = true;
                dtpcont.Value = Convert.ToDateTime(kvp.Value);

                //Event change check through Lambda Expression
                cont.TextChanged += (s, args) =>
                {
                    changed_flag = true;
                };
            }

            //Add Manipulation
            cont.Location = new Point(180, 15);
            cont.Width = 150;
            cont.Font = f;
            panel1.Controls.Add(cont);

            //Create 'set' button invoking SetClicked event when clicked
            Button btncont = new Button();
            btncont.Text = "Set";
            btncont.Font = f;
            btncont.Location = new Point(350, 15);
            btncont.Size = new Size(90, 30);
            btncont.Click += new System.EventHandler(SetClicked);
            panel1.Controls.Add(btncont);

            fncFilter.set_all_controls(panel1);
        }

        /// <summary>
        /// This function handles the validation when a row in our datagrid is changed and our 'Set' button is clicked.
        /// Validation depends on what setting is changed.
        /// </summary>
        /// <param name="settingName">KeyValuePair Key (string) of the row</param>
        /// <param name="value">KeyValuePair Value (object) of the row</param>
        /// <param name="pair">KeyValuePair selected in the datagrid</param>
        /// <returns></returns>
        bool ChangedSettingsValidation(string settingName, object value, KeyValuePair<SettingType, Dictionary<string, object>> pair)
        {
            try
            {
                bool continuecode = true;

                switch (settingName)
                {
                    // The value is an int in the range 1 to 100 inclusive.
                    case "CrepDsop":
                        if (Convert.ToInt32(value) < 1 || Convert.ToInt32(value) > 100)
                        {
                            continuecode = false;
                            fncFilter.alert("CrepDsop value should between 1 and 100 only.");
                        }
                        break;

                    case "NimDsop":
                        // Checked against the other value as it stands in the same tab, so NimDsop
                        // and XamDsop must sit in one SettingType; a missing key throws and the
                        // catch turns that into a rejection.
                        if (Convert.ToInt32(value) > Convert.ToInt32(pair.Value["XamDsop"]))
                        {
                            continuecode = false;
                            fncFilter.alert("NimDsop value should not be more than XamDsop value.");
                        }
                        break;

                    case "XamDsop":
                        if (Convert.ToInt32(value) < Convert.ToInt32(pair.Value["NimDsop"]))
                        {
                            continuecode = false;
                            fncFilter.alert("XamDsop value should not be less than NimDsop value.");
                        }
                        break;


                    // Times are compared as today's date at each time, so a range that wraps past
                    // midnight, e.g. 22:00 to 06:00, is rejected.
                    case "Allowed Reading Start Time":
                        DateTime newStart = cls_globalfunc.StringTimeToCurrentDateTime(value.ToString());
                        DateTime savedEnd = cls_globalfunc.StringTimeToCurrentDateTime(pair.Value["Allowed Reading End Time"].ToString());
                        if (newStart > savedEnd)
                        {
                            continuecode = false;
                            fncFilter.alert("Allowed Reading Start Time value should not be more than Allowed Reading End Time value.");
                        }
                        break;

                    case "Allowed Reading End Time":
                        DateTime savedStart = cls_globalfunc.StringTimeToCurrentDateTime(pair.Value["Allowed Reading Start Time"].ToString());
                        DateTime newEnd = cls_globalfunc.StringTimeToCurrentDateTime(value.ToString());
                        if (savedStart > newEnd)
                        {
                            continuecode = false;
                            fncFilter.alert("Allowed Reading End Time value should not be less than Allowed Reading Start Time value.");
                        }
                        break;

                    default:
                        continuecode = true;
                        break;
                }

                return continuecode;
            }
            catch (Exception)
            {
                //IGNORE
                return false;
            }
        }

        /// <summary>
        /// This function handles the Set button click event. This function will check and validate all changes and will not handle encryption.
        /// Encryption will be handled by the SaveConfig function
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SetClicked(object sender, EventArgs e)
        {
            //The 2 variables holds the control values where the index 0 control will hold the string name
            //while the index[1] will hold the value of the dynamic control
            string name = "";
            object convalue = new object();

            //This foreach Loop Decipher the 2 control to assign inside the 2 variables above.
            //For each type of control we manipulate the values in a different way
            foreach (Control control in panel1.Controls)
            {
                if (control is Label)
                {
                    name = control.Text;
                }
                else if (control is NumberTextBox)
                {
                    // An empty number box stops Set here, before Convert.ChangeType would fail on
                    // "".
                    if (control.Text == "") { fncFilter.alert("Decimal or Integer settings should not be blank!"); return; }
                    convalue = control.Text;
                }
                else if (control is TextBox)
                {
                    convalue = control.Text;
                }
                else if (control is ComboBox)
                {
                    convalue = ((ComboBox)control).SelectedItem;
                }
                else if (control is DateTimePicker)
                {
                    // The custom format tells apart the two picker kinds built in GridViewSelect:
                    // time pickers give back a TimeSpan, and date pickers are passed through
                    // GetCutOffByDate and formatted as text.
                    if (((DateTimePicker)control).CustomFormat == "HH:mm:ss")
                        convalue = ((DateTimePicker)control).Value.TimeOfDay;
                    else
                        convalue = cls_cutoffdata.GetCutOffByDate(((DateTimePicker)control).Value).ToString("yyyy-MM-dd HH:mm:ss");
                }
            }

            // If no tab holds the name, nothing in dictlist changes and the refresh returns to
            // POSSettings.
            SettingType currentFetchedType = SettingType.POSSettings;
            foreach (KeyValuePair<SettingType, Dictionary<string, object>> pair in dictlist)
            {
                if (pair.Value.ContainsKey(name))
                {
                    // Failed validation returns before changesettings is touched, so the rejected
                    // value is not queued and the edit flag stays set.
                    if (ChangedSettingsValidation(name, convalue, pair))
                    {
                        if (encryptedDictionary.Where(x => x.Key == name).Count() != 0)
                        {
                            // Encrypts the plain text typed in the editor, so the grid keeps
                            // holding ciphertext like the values loaded at start.
                            pair.Value[name] = Convert.ChangeType(cls_encdec.Encrypt(convalue.ToString()), pair.Value[name].GetType());
                        }
                        else
                        {
                            // ChangeType brings the editor value back to the original type, e.g.
                            // "15" to int 15; text that does not parse throws here and is not
                            // caught.
                            pair.Value[name] = Convert.ChangeType(convalue, pair.Value[name].GetType());
                        }
                        currentFetchedType = pair.Key;
                        break;
                    }
                    else
                        return;
                }
            }

            //The changed setting is stored under its property name, enums as their number and all else escaped
            string propertyname = cls_globalvariables.SettingPropertyList.Single(y => y.GetCustomAttributes(typeof(DisplayNameAttribute), true)
                                        .Cast<DisplayNameAttribute>().Single().DisplayName == name).Name;
            if (!changesettings.ContainsKey(propertyname))
            {
                if (convalue is Enum)
                    changesettings.Add(propertyname, ((int)convalue).ToString());
                else
                    changesettings.Add(propertyname, MySqlHelper.EscapeString(convalue.ToString()));
            }
            else if (convalue is Enum)
                changesettings[propertyname] = ((int)convalue).ToString();
            else
                changesettings[propertyname] = MySqlHelper.EscapeString(convalue.ToString());

            changed_flag = false;
            // Rebuilds all tabs so the grid shows the new value, keeps the same row selected, and
            // clears the editor panel by removing every control.
            RefreshGridDisplay(name, currentFetchedType);
        }

        private void frmPOSConfig_Load(object sender, EventArgs e)
        {
            // A fresh dictionary is needed because dictlist is static and would keep the tabs from
            // an earlier open of this form.
            dictlist = new Dictionary<SettingType, Dictionary<string, object>>();
            InitSettingDictionary();
            RefreshGridDisplay(null, SettingType.POSSettings);
            changed_flag = false;
            changesettings.Clear();

            //add this just in case :)
            fncFullScreen cfc = new fncFullScreen(this);
            cfc.ResizeFormsControls();

            Focus();
        }

        private void frmPOSConfig_Leave(object sender, EventArgs e)
        {
            this.Focus();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Escape();
        }

        public void Escape()
        {
            // Only checks edits already Set; text typed but not Set is dropped without asking.
            if (changesettings.Count > 0)
            {
                if (fncFilter.ConfirmYesNo("There are still unsaved changes. Disregard and exit?", "Confirm Box") == true)
                {
                    Close();
                }
            }
            else
                Close();

        }

        public void SaveConfig()
        {
            bool isPOSsaved = false;

            // The catch covers both the update and the restart; isPOSsaved tells which of the two
            // failed so the right message is shown.
            try
            {
                if (fncFilter.ConfirmYesNo("Save changes?", "Confirm Box"))
                    {
                    
                    // Called even when changesettings is empty, so saving with no edits still
                    // restarts the terminal.
                    mySQLFunc.UpdateSettings(changesettings, false);
                    isPOSsaved = true;
                    fncFilter.alert("Saving Successful!. POS will restart now.");
                    Application.Restart();
                    }
                }
                
            catch (Exception)
            {
                if (!isPOSsaved)
                    fncFilter.alert("Saving Failed!");
                else
                    fncFilter.alert("POS failed to restart, kindly restart the POS for changes to be effective.");
            }
        }

        private void frmPOSConfig_KeyDown(object sender, KeyEventArgs e)
        {
            switch(e.KeyCode)
            {
                case Keys.Escape:
                    Escape();
                    break;
                case Keys.F1:
                    SaveConfig();
                    break;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveConfig();
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (changed_flag)
            {
                // Only a real change of tab prompts; setting SelectedIndex back re-enters this
                // handler with the same index, and that does nothing.
                if (tabControl1.SelectedIndex != selected_tab)
                {
                    if (fncFilter.ConfirmYesNo("You've edited a setting but did not finalize the changes. Disregard changes?", "Confirm Box") == true)
                    {
                        changed_flag = false;
                    }
                    else
                    {
                        tabControl1.SelectedIndex = selected_tab;
                        return;
                    }
                }

            }
            else
                panel1.Controls.Clear();
        }

        // ADDED: 03-07-2020 FOR NEW UI
        private void setNewUIPOSConfigForm()
        {
            this.btnClose.BackColor = cls_uidesign.BtnDarkRed;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabControl1 = new TabControl();
            this.btnClose = new Button();
            this.btnSave = new Button();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.HotTrack = true;
            this.tabControl1.Location = new Point(3, 3);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(523, 468);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.Navy;
            this.btnClose.Font = new Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(422, 566);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(119, 57);
            this.btnClose.TabIndex = 35;
            this.btnClose.Text = "Esc\r\nClose";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.Navy;
            this.btnSave.Font = new Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(297, 566);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(119, 57);
            this.btnSave.TabIndex = 36;
            this.btnSave.Text = "F1\r\nSave";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Location = new Point(12, 497);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(529, 63);
            this.panel1.TabIndex = 37;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.tabControl1);
            this.panel2.Location = new Point(12, 13);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(529, 478);
            this.panel2.TabIndex = 38;
            // 
            // frmPOSConfig
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(553, 635);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "frmPOSConfig";
            this.Tag = "main";
            this.Text = "POS Config";
            this.Load += new System.EventHandler(this.frmPOSConfig_Load);
            this.KeyDown += new KeyEventHandler(this.frmPOSConfig_KeyDown);
            this.Leave += new System.EventHandler(this.frmPOSConfig_Leave);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
