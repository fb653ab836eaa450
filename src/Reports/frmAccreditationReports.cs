/*
 * Lists the branch's end-of-day readings (readtype 3 rows of posxyzread) and builds accreditation
 * files from them through GenerateAccredReport: clicking a reading previews that day, and Send
 * (F1) generates and sends the range chosen in the date pickers. On load, the settings of the
 * current accreditation are read by reflection from cls_globalvariables properties into _dictList
 * and shown as tabbed grids. A row picked there gets a one-value editor in panel1; "Set" writes
 * the value back into the dictionary and queues it in _changeSettings, and "Save" writes the queue
 * to the database. F12 widens the form to show and enable the settings area. The filter combo and
 * the view-count control both reload the readings grid, and _sendAllowed carries the setup's
 * decision to turn sending off across those reloads.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using RetailPOS.fnc;
using RetailPOS.cls;
using System.Data;
using System.IO;
using RetailPOS.Enums;
using RetailPOS.Attributes;
using RetailPOS.Reports.Services;
using System.Text.RegularExpressions;

namespace RetailPOS.Reports
{
    public partial class frmAccreditationReports : BaseForm
    {
        /// <summary>
        /// Index of the settings row last loaded into panel1; GridViewSelect selects it again when
        /// the user refuses to drop an unfinished edit.
        /// </summary>
        private int _selectedRowIndex = 0;
        /// <summary>
        /// Tab index when the last row was loaded; tabControl1_SelectedIndexChanged returns to it
        /// when a switch is refused.
        /// </summary>
        private int _selectedTab = 0;
        /// <summary>
        /// Calendar days from the first sales date to today, counting both ends.
        /// </summary>
        private int _posDays = 0;
        /// <summary>
        /// A new generator replaces this one on every send and every preview.
        /// </summary>
        private GenerateAccredReport _generateAccredReport;
        /// <summary>
        /// True while F12 has widened the form to show the settings area.
        /// </summary>
        private bool _formExtend = false;
        // Off when the form's setup turned sending off (no closed day to send, or no place to
        // send to); the readings grid then does not turn it back on.
        private bool _sendAllowed = true;

        /// <summary>
        /// Location saved before F12 moves the widened form; it is restored when the form is
        /// narrowed again.
        /// </summary>
        private Point _initialLocation;

        #region global variables

        /// <summary>
        /// Set by any change in panel1's editor and cleared by Set, Save, Load or by accepting
        /// "Disregard"; while set, leaving the row or the tab asks for confirmation.
        /// </summary>
        public bool changed_flag = false;
        public cls_user user;
        /// <summary>
        /// All public properties of cls_globalvariables; InitSettingDictionary keeps those tagged
        /// with an AccreditationAttribute.
        /// </summary>
        private IEnumerable<PropertyInfo> _settingPropertyList = typeof(cls_globalvariables).GetProperties();
        /// <summary>
        /// Static, so every instance shares it; the Load handler replaces it with an empty
        /// dictionary before filling it. Each inner dictionary maps a setting's display name to its
        /// current value, and the grids in tabControl1 show it.
        /// </summary>
        private static Dictionary<MallKeyword, Dictionary<string, object>> _dictList = new Dictionary<MallKeyword, Dictionary<string, object>>();
        /// <summary>
        /// Display name to the text of the value read at load; ExistingSettingsKeyValue compares
        /// pending changes with it.
        /// </summary>
        private static Dictionary<string, string> _defaultDicList = new Dictionary<string, string>();
        /// <summary>
        /// Pending edits keyed by property name, holding the text UpdateSettings receives: enums as
        /// their integer value, other values passed through MySqlHelper.EscapeString.
        /// </summary>
        private Dictionary<string, string> _changeSettings = new Dictionary<string, string>();
        string _terminalNo = cls_globalvariables.Terminal;
        string _branchID = cls_globalvariables.BranchId;
        /// <summary>
        /// Read once when the form is created; it is the lower limit of both date pickers and the
        /// first day of the POS-day count.
        /// </summary>
        DateTime _minSalesDate = zreadFunc.GetMinSalesDate(false, false);
        DataTable _dtTemp = new DataTable();
        /// <summary>
        /// Accreditations that may send even with no readings in the grid or with only one POS day.
        /// </summary>
        List<MallKeyword> allowedactualdate = new List<MallKeyword>() { MallKeyword.SM, MallKeyword.CATHAYLAND, MallKeyword.FARMERS };
        /// <summary>
        /// Modes from getAllAvailable; bound to cbSendingType and also passed whole to
        /// GenerateAccredReport.
        /// </summary>
        private static List<GenerationMode> _allAvailable = new List<GenerationMode>();
        #endregion

        /// <summary>
        /// Designer controls are created first because InitializeControls writes to them; the theme
        /// is applied after both.
        /// </summary>
        public frmAccreditationReports()
        {
            InitializeComponent();
            InitializeControls();

            fncFilter.set_theme_color(this);
        }

        /// <summary>
        /// Sets the title and method labels from Description attributes, limits both date pickers,
        /// counts POS days, and turns sending off when no finished day can be sent.
        /// </summary>
        public void InitializeControls()
        {
            // Lets the form's KeyDown see F1, F2, F12 and Escape before the focused control does.
            this.KeyPreview = true;
            lblAccreditationTitle.Text = GetEnumDisplayName(cls_globalvariables.Accreditation);
            lblGenMethod.Text = GetEnumDisplayName(cls_globalvariables.Accred_GenerationMethod);
            var maxDate = DateTime.Now;
            // Today becomes the upper limit only when today's readtype 3 reading already exists.
            // Otherwise the newest date that can be picked is yesterday. Both matching branches
            // give the same result, so the membership in allowedactualdate does not change maxDate
            // here.
            if (zreadFunc.Zread_exist(DateTime.Now.AddDays(0), 3) && allowedactualdate.Contains(cls_globalvariables.Accreditation))
            {
                maxDate = DateTime.Now.AddDays(0);
            }
            else if (zreadFunc.Zread_exist(DateTime.Now.AddDays(0), 3))
            {
                maxDate = DateTime.Now.AddDays(0);
            }
            else
            {
                maxDate = DateTime.Now.AddDays(-1);
            }

            // A newest pickable date before the first sales date means there is no finished day
            // yet; the pickers keep their default limits and sending is turned off.
            if (maxDate < _minSalesDate)
            {
                btnSend.Enabled = _sendAllowed = false;
            }
            else
            {
                dtpRangeFrom.MinDate = _minSalesDate;
                dtpRangeFrom.MaxDate = maxDate;
                dtpRangeTo.MinDate = _minSalesDate;
                dtpRangeTo.MaxDate = maxDate;
            }

            var firstday = _minSalesDate.Date;
            var today = DateTime.Now.Date;
            var totalposdays = today.Subtract(firstday);
            // Example: a first sale on the 1st and today being the 3rd gives 2 whole days, plus 1,
            // so 3 POS days; the same day gives 1.
            this._posDays = Convert.ToInt32(Math.Floor(totalposdays.TotalDays) + 1);
            lblPosDaysD.Text = this._posDays.ToString();

            // One POS day means the first sale was today, so only the accreditations in
            // allowedactualdate keep sending on.
            if (_posDays == 1 && !allowedactualdate.Contains(cls_globalvariables.Accreditation))
            {
                btnSend.Enabled = _sendAllowed = false;
            }

        }

        /// <summary>
        /// The value must be an enum member carrying a DescriptionAttribute; a value without one
        /// fails on the [0] index, and a non-member value fails on the null field.
        /// </summary>
        public string GetEnumDisplayName<T>(T value)
        {
            return ((DescriptionAttribute[])value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false))[0].Description;
        }


        /// <summary>
        /// The index follows cbDateGridFilter's items: 0 "Generated" adds no filter, 1 "Sent" keeps
        /// sent = 1, 2 "Unsent" keeps sent = 0; any other index also adds no filter.
        /// </summary>
        private void RefreshDatesGridView(int index)
        {
            var conString = new List<string>();
            List<string> datesString = new List<string>();
            // npcViewCount runs from 1 to 365, so the LIMIT is always a whole number in that
            // range, e.g. "30" by default.
            var viewtop = npcViewCount.Value.ToString();
            string forsent = "";
            switch (index)
            {
                case 1:
                    forsent = " AND `sent` = 1 "; break;
                case 2:
                    forsent = " AND `sent` = 0 "; break;
            }
            // Without consolidation only this terminal's readings are listed; with it, every
            // terminal of the branch, read through getdb_branch.
            var whereterminal = !cls_globalvariables.ACCRED_Consolidate ? " AND `terminalno`=" + _terminalNo : " ";
            // GROUP BY `day` folds readings with the same date and time into one row, and the
            // highest read counts come first, up to the view count.
            string stringgetdate = @"SELECT 
                                    `readcount`,
                                    CONCAT(DATE(`readingdate`),
                                            ' ',
                                            TIME(`readingdate`)) AS `day`,
                                    `sent`
                                FROM
                                    `posxyzread`
                                WHERE
                                    `readtype` = 3
                                        AND `branchid` = " + _branchID + whereterminal + forsent + @"
                                        AND DATE(`readingdate`) <= DATE(NOW())
                                GROUP BY `day`
                                ORDER BY `readcount` DESC
                                LIMIT " + viewtop;

            datesString.Add("");

            // If the chosen source throws, the same query is run on the local database through
            // getdb.
            try
            {
                _dtTemp = !cls_globalvariables.ACCRED_Consolidate ? mySQLFunc.getdb(stringgetdate) : mySQLFunc.getdb_branch(stringgetdate);
            }
            catch
            {
                _dtTemp = mySQLFunc.getdb(stringgetdate);
            }
            // The designer columns bind by DataPropertyName to readcount, day and sent; column 1,
            // the day text, is what the preview code parses.
            dgvAccredDatesView.DataSource = _dtTemp;

            // With no readings, sending stays off, except for the accreditations in
            // allowedactualdate. Otherwise it is on unless the form setup turned it off.
            if (_dtTemp.Rows.Count == 0 && !allowedactualdate.Contains(cls_globalvariables.Accreditation))
            {
                btnSend.Enabled = false;
            }
            else
            {
                btnSend.Enabled = _sendAllowed;
            }
            //// Select default Selected indices
            if (dgvAccredDatesView.Rows.Count > 0)
            {
                dgvAccredDatesView.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// Rebuilds one tab per accreditation in _dictList, each holding a grid of
        /// display-name/value pairs, and selects the tab matching selectedtab. When selectedrow is
        /// given, the row whose first cell equals it is selected and scrolled into view. Any
        /// exception is swallowed and leaves the tabs added so far.
        /// </summary>
        public void RefreshGridDisplay(string selectedrow, MallKeyword selectedtab)
        {
            try
            {
                this.tabControl1.Controls.Clear();
                // Populate Tabs and DataGrids
                foreach (var item in _dictList)
                {
                    var tb = new TabPage();
                    // The caption is the Description of the enum member; a member without one
                    // throws at First and ends the rebuild through the catch.
                    tb.Text = item.Key.GetType().GetMember(item.Key.ToString())
                        .Where(type => type.GetCustomAttributes(typeof(DescriptionAttribute), false).Count() != 0)
                        .First()
                        .GetCustomAttributes(typeof(DescriptionAttribute), true)
                        .Cast<DescriptionAttribute>()
                        .Single().Description;

                    if (item.Key == selectedtab)
                    {
                        this.tabControl1.SelectedTab = tb;
                    }

                    DataGridView dgv = new DataGridView();
                    fnc.fncFilter.set_dgv_inherit(dgv);
                    dgv.Dock = DockStyle.Fill;
                    dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                    dgv.Tag = item.Key;
                    // ToList copies the pairs, so the grid is a snapshot; SetClicked changes the
                    // dictionary and then calls this method again to show the new value.
                    dgv.DataSource = item.Value.ToList();
                    tb.Controls.Add(dgv);

                    this.tabControl1.Controls.Add(tb);

                    // Every rebuild creates new grids, so each grid gets this handler once.
                    dgv.CellClick += new DataGridViewCellEventHandler(GridViewSelect);

                    if (selectedrow != null)
                    {
                        foreach (DataGridViewRow r in dgv.Rows)
                        {
                            if (r.Cells[0].Value.ToString() == selectedrow)
                            {
                                r.Selected = true;
                                dgv.FirstDisplayedScrollingRowIndex = dgv.SelectedRows[0].Index;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// For the current accreditation only, gathers each cls_globalvariables property whose
        /// AccreditationAttribute names it, keyed by DisplayName and valued by calling its getter
        /// with no instance, so these properties must be static. The dictionary goes into _dictList
        /// and each value's text into _defaultDicList. An exception while building skips this
        /// accreditation; one while copying leaves _defaultDicList partly filled.
        /// </summary>
        public void InitSettingDictionary()
        {
            var _AccrDict = new Dictionary<string, object>();
            foreach (MallKeyword types in Enum.GetValues(typeof(MallKeyword)))
            {
                try
                {
                    if (types != cls_globalvariables.Accreditation) { continue; }
                    _AccrDict = _settingPropertyList.Where(p => p.GetCustomAttributes(typeof(AccreditationAttribute), true)
                        .Where(ca => ((AccreditationAttribute)ca).Type == types).Count() != 0)
                            .ToDictionary(x => x.GetCustomAttributes(typeof(DisplayNameAttribute), true)
                            .Cast<DisplayNameAttribute>()
                            .Single().DisplayName,
                                    x => x.GetGetMethod().Invoke(null, null)
                                );

                    _dictList.Add(types, _AccrDict);

                    foreach (var item in _AccrDict)
                    {
                        _defaultDicList.Add(item.Key, item.Value.ToString());
                    }
                }
                catch (Exception) { }
            }

        }

        #region GridView Events

        /// <summary>
        /// Handles a click in a settings grid: confirms dropping an unfinished edit, then rebuilds
        /// panel1 with a name label, an editor picked by the value's runtime type, and a Set
        /// button.
        /// </summary>
        private void GridViewSelect(object sender, EventArgs e)
        {
            DataGridView gv = sender as DataGridView;
            //Validations and Clearings...
            if (changed_flag && !gv.Rows[_selectedRowIndex].Selected)
            {
                if (fncFilter.ConfirmYesNo("You've edited a setting but did not finalize the changes. Disregard changes?"))
                {
                    changed_flag = false;
                }
                else
                {
                    gv.Rows[_selectedRowIndex].Selected = true;
                    return;
                }
            }
            panel1.Controls.Clear();

            //Default Variables
            var setfont = new Font("Calibri", 12, System.Drawing.FontStyle.Regular);
            var dgv = new DataGridView();
            // The grids are bound to KeyValuePair<string, object> lists, so the bound item unboxes
            // to the setting's name and value.
            var selectedItem = (KeyValuePair<string, object>)gv.SelectedRows[0].DataBoundItem;
            this._selectedRowIndex = gv.SelectedRows[0].Index;
            this._selectedTab = tabControl1.SelectedIndex;

            //Displays
            Label lblname = new Label();
            lblname.Text = selectedItem.Key;
            lblname.Location = new Point(30, 18);
            lblname.Font = setfont;
            lblname.Width = 150;
            lblname.TextAlign = ContentAlignment.MiddleRight;
            panel1.Controls.Add(lblname);

            // Each branch below replaces this; a value of a type not listed keeps the bare
            // Control.
            Control txtfield = new Control();

            //Value types
            if (selectedItem.Value is string)
            {
                txtfield = new TextBox();
                txtfield.Text = selectedItem.Value.ToString();
                // Each editor sets changed_flag on a user change, which is what later triggers the
                // confirmation prompts.
                txtfield.TextChanged += (s, args) => { changed_flag = true; };
            }
            else if (selectedItem.Value is bool)
            {
                txtfield = new ComboBox();
                var txb = (ComboBox)txtfield;
                // The items are boxed booleans, so SelectedItem finds the current value by
                // equality.
                txb.Items.Add(true);
                txb.Items.Add(false);
                txb.DropDownStyle = ComboBoxStyle.DropDownList;
                txb.SelectedItem = selectedItem.Value;
                txb.SelectionChangeCommitted += (s, args) => { changed_flag = true; };
            }
            else if (selectedItem.Value is Enum)
            {
                txtfield = new ComboBox();
                var txb = (ComboBox)txtfield;
                foreach (var item in Enum.GetValues(selectedItem.Value.GetType()))
                {
                    txb.Items.Add(item);
                }
                txb.DropDownStyle = ComboBoxStyle.DropDownList;
                txb.SelectedItem = selectedItem.Value;
                txb.SelectionChangeCommitted += (s, args) => { changed_flag = true; };
            }
            else if (selectedItem.Value is decimal || selectedItem.Value is int || selectedItem.Value is double)
            {
                txtfield = new NumberTextBox();
                var txb = (NumberTextBox)txtfield;
                // Only decimal settings get a decimal point; int and double settings take whole
                // numbers.
                if (selectedItem.Value is decimal)
                {
                    txb.AllowDecimalPoint = true;
                }
                txb.Text = selectedItem.Value.ToString();
                txtfield.TextChanged += (s, args) => { changed_flag = true; };
            }
            else if (selectedItem.Value is TimeSpan)
            {
                txtfield = new DateTimePicker();
                var txb = (DateTimePicker)txtfield;
                txb.Format = DateTimePickerFormat.Custom;
                txb.CustomFormat = "HH:mm:ss";
                txb.ShowUpDown = true;
                // DateTimePicker needs a full DateTime, so a time such as "08:30:00" becomes today
                // at 08:30:00; SetClicked takes the TimeOfDay back out.
                txb.Value = cls_globalfunc.StringTimeToCurrentDateTime(selectedItem.Value.ToString());
                txtfield.TextChanged += (s, args) => { changed_flag = true; };
            }

            txtfield.Location = new Point(180, 15);
            txtfield.Width = 150;
            txtfield.Font = setfont;
            panel1.Controls.Add(txtfield);

            //Set Button
            var btnSet = new Button();
            btnSet.Text = "Set";
            btnSet.Font = setfont;
            btnSet.Location = new Point(350, 15);
            btnSet.Size = new Size(90, 30);
            btnSet.Click += new EventHandler(SetClicked);

            panel1.Controls.Add(btnSet);

            fncFilter.set_all_controls(panel1);
        }

        /// <summary>
        /// Reads the name from panel1's label and the new value from its editor, validates it,
        /// stores it in _dictList converted to the original value's type, then queues it in
        /// _changeSettings for Save.
        /// </summary>
        private void SetClicked(object sender, EventArgs e)
        {
            //Changed from Default but NOT YET saved into DB
            var settingName = "";
            object tobeUpdate = new object();

            // panel1 holds the label, the editor and the Set button from GridViewSelect; the
            // button matches no branch, and NumberTextBox is tested before TextBox so numeric
            // editors get the blank check.
            foreach (Control cont in panel1.Controls)
            {
                if (cont is Label) { settingName = cont.Text; }
                else if (cont is NumberTextBox)
                {
                    if (cont.Text == "")
                    {
                        fncFilter.alert("Decimal or Integer settings should not be blank!");
                        return;
                    }
                    tobeUpdate = cont.Text;
                }
                else if (cont is TextBox) { tobeUpdate = cont.Text; }
                else if (cont is ComboBox) { tobeUpdate = ((ComboBox)cont).SelectedItem; }
                else if (cont is DateTimePicker) { tobeUpdate = ((DateTimePicker)cont).Value.TimeOfDay; }
            }
            //Set
            MallKeyword type = cls_globalvariables.Accreditation;
            foreach (var pair in _dictList)
            {
                if (pair.Value.ContainsKey(settingName))
                {
                    if (ChangedSettingsValidation(settingName, tobeUpdate, pair))
                    {
                        // Converts back to the stored type, e.g. the text "12" for an int setting
                        // becomes 12; the text must parse as that type.
                        pair.Value[settingName] = Convert.ChangeType(tobeUpdate, pair.Value[settingName].GetType());
                        type = pair.Key;
                        break;
                    }
                    else
                    {
                        return;
                    }
                }
            }

            //Changed and SAVED into DB
            var key = cls_globalvariables.SettingPropertyList.Single(y => y.GetCustomAttributes(typeof(DisplayNameAttribute), true)
                .Cast<DisplayNameAttribute>().Single().DisplayName == settingName).Name.ToString();

            if (!_changeSettings.ContainsKey(key))
            {
                if (tobeUpdate is Enum)
                {
                    // Enums are queued as their integer value, e.g. the third member with default
                    // numbering becomes "2".
                    _changeSettings.Add(key, ((int)tobeUpdate).ToString());
                }
                else
                {
                    _changeSettings.Add(key, MySql.Data.MySqlClient.MySqlHelper.EscapeString(tobeUpdate.ToString()));
                }
            }
            else
            {
                if (tobeUpdate is Enum)
                {
                    _changeSettings[key] = ((int)tobeUpdate).ToString();
                }
                else
                {
                    _changeSettings[key] = MySql.Data.MySqlClient.MySqlHelper.EscapeString(tobeUpdate.ToString());
                }
            }
            // Clearing the flag first lets the rebuilt grids change selection without prompting;
            // the refresh selects the edited row again.
            changed_flag = false;
            RefreshGridDisplay(settingName, type);
        }

        #endregion

        #region

        /// <summary>
        /// Checks three named settings and accepts any other name; a value failing a check, or any
        /// exception during the checks, gives false, and SetClicked then stores nothing.
        /// </summary>
        private bool ChangedSettingsValidation(string settingName, object value, KeyValuePair<MallKeyword, Dictionary<string, object>> pair)
        {
            try
            {
                bool valid = true;
                //Validate _defaultdic
                switch (settingName)
                {
                    case "3 Letters":
                        // Exactly three letters: "ABC" passes, while "AB1" and "ABCD" fail without
                        // an alert.
                        if (!value.ToString().All(Char.IsLetter)) { valid = false; }
                        if (!(value.ToString().Length <= 3 && value.ToString().Length >= 3)) { valid = false; }
                        break;
                    case "FTP Address":
                        if (!(Regex.IsMatch(value.ToString().Trim(), "^[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}(/.*)*$")
                            || Regex.IsMatch(value.ToString().Trim(), "^[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}:[0-9]{1,5}(/.*)*$")))
                        {
                            fncFilter.alert("Invalid FTP Address Format! [<ip address>:<port>/] or [<ip address>/]");
                            valid = false;
                        }
                        break;
                    case "Local Drive Path":
                        // The folder must exist when Set is pressed.
                        if (!Directory.Exists(value.ToString().Trim()))
                        {
                            fncFilter.alert("Local Path  - Directory doesn't exist");
                            valid = false;
                        }
                        break;
                    default:
                        valid = true;
                        break;
                }
                return valid;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region Close Button
        private void btnClose_Click(object sender, EventArgs e)
        {
            Escape();
        }
        /// <summary>
        /// Pending changes equal to the loaded values are dropped first, so an edit set back to its
        /// old text does not hold up closing.
        /// </summary>
        public void Escape()
        {
            ValidateChangeSettings();

            if (_changeSettings.Count > 0)
            {
                if (fncFilter.ConfirmYesNo("There are still unsaved changes. Disregard and exit?"))
                {
                    this.Close();
                }
            }
            else { this.Close(); }
        }
        #endregion

        #region Settings Button And Method
        /// <summary>
        /// Rebuilds _changeSettings, keeping only entries whose text differs from the text read at
        /// load.
        /// </summary>
        public void ValidateChangeSettings()
        {
            var newDictionary = new Dictionary<string, string>();

            if (_changeSettings.Count > 0)
            {
                foreach (var val in _changeSettings)
                {
                    newDictionary.Add(val.Key, val.Value);
                    if (ExistingSettingsKeyValue(val)) { newDictionary.Remove(val.Key); }
                }
            }
            _changeSettings = newDictionary;

        }

        /// <summary>
        /// Translates _defaultDicList's display names into property names, then compares the
        /// pending text with the loaded text for that key; a key missing from the defaults leaves
        /// newVal null.
        /// </summary>
        public bool ExistingSettingsKeyValue(KeyValuePair<string, string> val)
        {
            var newDictionary = new Dictionary<string, string>();

            foreach (var data in _defaultDicList)
            {
                var key = cls_globalvariables.SettingPropertyList.Single(y => y.GetCustomAttributes(typeof(DisplayNameAttribute), true)
                    .Cast<DisplayNameAttribute>()
                    .Single().DisplayName == data.Key).Name.ToString();
                var value = data.Value;
                newDictionary.Add(key, value);
            }

            var newVal = "";
            newDictionary.TryGetValue(val.Key, out newVal);

            if (newVal == val.Value) { return true; }//meaning, existing

            return false;
        }

        /// <summary>
        /// Saves pending changes after confirmation; on success it clears them and tells the user
        /// to restart the POS. An exception from UpdateSettings shows the failure and keeps the
        /// pending changes.
        /// </summary>
        public void SaveConfig()
        {
            ValidateChangeSettings();

            if (_changeSettings.Count > 0)
            {
                try
                {
                    if (fncFilter.ConfirmYesNo("Save changes?"))
                    {
                        mySQLFunc.UpdateSettings(_changeSettings, false);
                        fncFilter.alert("Saving Successful!. Please Restart POS.");
                        changed_flag = false;
                        _changeSettings.Clear();
                    }
                }
                catch (Exception)
                {
                    fncFilter.alert("Saving Failed!");
                    return;
                }
            }
            else
            {
                fncFilter.alert("No changes detected on settings");
            }
        }
        #endregion

        #region Save Button for Settings

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveConfig();
        }
        #endregion

        #region tab controls
        /// <summary>
        /// Prompts only when an unfinished edit exists and the tab really changed; answering No
        /// sets _selectedTab back, which raises this event again with the same index and returns at
        /// once. With no unfinished edit, the editor panel is cleared.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (changed_flag)
            {
                if (tabControl1.SelectedIndex != _selectedTab)
                {
                    if (fncFilter.ConfirmYesNo("You've edited a setting but did not finalize the changes. Disregard changes?"))
                    {
                        changed_flag = false;
                    }
                    else
                    {
                        tabControl1.SelectedIndex = _selectedTab;
                        return;
                    }
                }
                return;
            }
            panel1.Controls.Clear();
        }
        #endregion

        /// <summary>
        /// Looks only at attributes declared on the member itself, not inherited ones, and returns
        /// the first of type T.
        /// </summary>
        public static bool TryGetAttribute<T>(MemberInfo memberInfo, out T customAttribute)
             where T : Attribute
        {
            object[] attributes = memberInfo.GetCustomAttributes(typeof(T), false);
            object firstAttribute = attributes.FirstOrDefault();
            if (firstAttribute == null)
            {
                customAttribute = null;
                return false;
            }
            else
            {
                customAttribute = (T)firstAttribute;
                return true;
            }
        }

        /// <summary>
        /// Binds cbSendingType to the modes available for the current accreditation; with none, the
        /// combo and Send are hidden and _sendAllowed stays false for later grid reloads.
        /// </summary>
        private void SetSendingOptions()
        {
            cbSendingType.Items.Clear();
            _allAvailable = fnc.fncFilter.getAllAvailable(cls_globalvariables.Accreditation);

            cbSendingType.DataSource = _allAvailable;
            if (cbSendingType.Items.Count > 0)
            {
                cbSendingType.SelectedIndex = 0;
            }
            else
            {
                cbSendingType.Enabled = false;
                cbSendingType.Visible = false;
                btnSend.Enabled = _sendAllowed = false;
                btnSend.Visible = false;
            }
        }

        /// <summary>
        /// Order: fresh settings dictionary, tabs, sending options, then theme and sizing, and last
        /// the filter index 0, whose change event does the first readings load with _sendAllowed
        /// already final. The pending edits are cleared after the tabs are built.
        /// </summary>
        private void frmAccreditationReports_Load(object sender, EventArgs e)
        {
            _dictList = new Dictionary<MallKeyword, Dictionary<string, object>>();
            InitSettingDictionary();
            RefreshGridDisplay(null, cls_globalvariables.Accreditation);
            SetSendingOptions();

            this.changed_flag = false;
            _changeSettings.Clear();

            fncFullScreen fncFullScreen = new fncFullScreen(this);

            fncFilter.set_theme_controls(this);
            fnc.fncFilter.set_dgv_controls(dgvAccredDatesView);

            fncFullScreen.ResizeFormsControls();

            cbDateGridFilter.SelectedIndex = 0;
            this.Focus();
        }

        private void frmAccreditationReports_Leave(object sender, EventArgs e)
        {
            this.Focus();
        }

        /// <summary>
        /// F1 and F2 act only while their buttons are enabled; F12 toggles the settings area, and
        /// Escape closes through the same unsaved-changes check as Close.
        /// </summary>
        private void frmAccreditationReports_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F1:
                    if (btnSend.Enabled)
                    {
                        btnSend_Click(null, null);
                        return;
                    }
                    break;
                case Keys.F2:
                    if (btnSave.Enabled)
                    {
                        btnSave_Click(null, null);
                        return;
                    }
                    break;
                case Keys.F12:
                    ViewHiddenConfig();
                    return;
                case Keys.Escape:
                    Escape();
                    return;
                default:
                    break;
            }
        }

        /// <summary>
        /// Toggles width between 1126, enough for the settings area at x 574 plus 523, and 582,
        /// keeping the height; widening saves the location and moves the form 100 px in from the
        /// primary screen's corner, narrowing puts it back.
        /// </summary>
        private void ViewHiddenConfig()
        {
            if (!_formExtend)
            {
                this.Size = new Size(1126, this.Height);
                //Save initial position
                _initialLocation = this.Location;
                this.Location = new Point(Screen.PrimaryScreen.Bounds.X + 100, Screen.PrimaryScreen.Bounds.Y + 100);
                //Move to corner
                _formExtend = true;
            }
            else
            {
                this.Size = new Size(582, this.Height);
                // Move back
                this.Location = _initialLocation;
                _formExtend = false;
            }

            SetControlsState(_formExtend);
        }

        private void SetControlsState(bool value)
        {
            tabControl1.Enabled = value;
            panel1.Enabled = value;
            btnSave.Enabled = value;
        }

        private void cbDateGridFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshDatesGridView(cbDateGridFilter.SelectedIndex);
        }

        private void npcViewCount_ValueChanged(object sender, EventArgs e)
        {
            RefreshDatesGridView(cbDateGridFilter.SelectedIndex);
        }

        /// <summary>
        /// Only dates are compared, so the same day with different times passes; the range is then
        /// sent in multiple-day mode.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            if (dtpRangeFrom.Value.Date > dtpRangeTo.Value.Date) { fncFilter.alert("Incorret Date Range!"); return; }
            GenerateSendAccredFile(false, (int)ReportMode.MULTIPLE_DAY);
        }

        /// <summary>
        /// Maps the selected mode's text to GenerationMode, with None for any other text. A preview
        /// uses the current reading's date for both ends; a send uses the two pickers. The last
        /// argument is true only when sending.
        /// </summary>
        private void GenerateSendAccredFile(bool preview, int genmode)
        {
            GenerationMode gmode = GenerationMode.None;
            switch (cbSendingType.SelectedItem.ToString())
            {
                case "Local":
                    gmode = GenerationMode.Local;
                    break;
                case "Network":
                    gmode = GenerationMode.Network;
                    break;
                case "FTP":
                    gmode = GenerationMode.FTP;
                    break;
                case "AllAvailable":
                    gmode = GenerationMode.AllAvailable;
                    break;
                default:
                    gmode = GenerationMode.None;
                    break;
            }

            DateTime previewDate;

            try
            {
                // Column 1 holds the "day" text built by the query, parsed with the current
                // culture; with no current row this falls back to now.
                previewDate = Convert.ToDateTime(dgvAccredDatesView.Rows[dgvAccredDatesView.CurrentRow.Index].Cells[1].Value.ToString());
            }
            catch { previewDate = DateTime.Now; }

            DateTime dateFrom = preview ? previewDate : dtpRangeFrom.Value;
            DateTime dateTo = preview ? previewDate : dtpRangeTo.Value;

            _generateAccredReport = new GenerateAccredReport(genmode, dateFrom, dateTo, cls_globalvariables.Accreditation, lbActualData, gmode, _allAvailable, !preview);
            _generateAccredReport.Run();
        }

        /// <summary>
        /// Clicking a reading moves both pickers to its date and builds a preview of that day; any
        /// failure, including an empty grid, shows the no-dates alert.
        /// </summary>
        private void dgvAccredDatesView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                var gentime = Convert.ToDateTime(dgvAccredDatesView.Rows[dgvAccredDatesView.CurrentRow.Index].Cells[1].Value.ToString());
                // The check runs before the pickers are set, because a value past MaxDate would be
                // rejected by the DateTimePicker.
                if (dtpRangeFrom.MaxDate < gentime.Date || dtpRangeFrom.MaxDate < gentime.Date) { fncFilter.alert("Unable to generate future dates!"); return; }
                dtpRangeFrom.Value = gentime.Date;
                dtpRangeTo.Value = gentime.Date;
                GenerateSendAccredFile(true, (int)ReportMode.PREVIEW);
            }
            catch { fncFilter.alert("No dates available for preview!"); }

        }
    }
}
