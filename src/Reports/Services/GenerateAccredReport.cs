/*
 * Builds mall accreditation sales files for one day, a range of days, or every unsent end-of-day
 * reading, and delivers them to a local folder, a network share or an FTP server. Run picks the
 * mode and, for sending, attaches the work to the loading form's BackgroundWorker before showing
 * it. SendFiles decides which report types apply to the configured mall, and SendToMode passes
 * each type to Local, Network or FTP. Those three get the lines from GetFormattedData and the name
 * from GetFileName. Each outcome is added to _resultDict, which ViewResult turns into the grid
 * shown at the end; successful days can then be marked sent and have their batch number raised in
 * `posxyzread`.
 */
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RetailPOS.accreditation;
using RetailPOS.Attributes;
using RetailPOS.cls;
using RetailPOS.Enums;
using RetailPOS.fnc;
using RetailPOS.moduletest;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RetailPOS.Reports.Services
{
    /// <summary>
    /// One instance serves one run: its date range, mode and results are per instance, while the
    /// report-type lists, the available-modes list and the end-of-day flag are static and shared by
    /// every instance.
    /// </summary>
    public class GenerateAccredReport
    {
        #region fields

        /// <summary>
        /// Compared against ReportMode values cast to int; a value that matches none of PREVIEW,
        /// SINGLE_DAY or MULTIPLE_DAY makes Run do nothing.
        /// </summary>
        private int _mode;
        private DateTime _fromDateTime;
        private DateTime _toDateTime;
        private MallKeyword _accredKeyword;
        private GenerationMode _genMode;
        /// <summary>
        /// Static, so the flag passed to the most recently constructed instance is the one every
        /// instance sees; it also reaches the FARMERS formatter in GetFormattedData.
        /// </summary>
        private static bool _eodFlag;
        /// <summary>
        /// Used only in preview mode, where it receives the preview lines as its data source.
        /// </summary>
        private ListBox _listBox;

        #endregion
        /// <summary>
        /// Declares the Win32 LogonUser call; Network uses the token it returns to impersonate the
        /// configured share account while copying.
        /// </summary>
        [DllImport("advapi32.DLL", SetLastError = true)]
        private static extern int LogonUser(string lpszUsername, string lpszDomain, string lpszPassword, int dwLogonType, int dwLogonProvider, ref IntPtr phToken);
        /// <summary>
        /// Releases the logon token obtained by LogonUser once the copy has finished.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr hObject);
        /// <summary>
        /// Hosts the background sending work and is the owner window for address alerts; ShowDialog
        /// on it blocks Run until the form closes, so results are read only after the work has
        /// finished.
        /// </summary>
        private frmLoad _loadReport = new frmLoad("Generating Accreditation Report, Please Wait..", "Loading Screen");
        private List<DateTime> _failedDates = new List<DateTime>();
        private List<DateTime> _successDates = new List<DateTime>();
        private DataTable _result = new DataTable();
        /// <summary>
        /// One entry per send attempt, keyed by date, report type, mode and message, with the
        /// success flag as value; Dictionary.Add throws if the same key is produced twice.
        /// </summary>
        private Dictionary<string, bool> _resultDict = new Dictionary<string, bool>();
        // main service functionality
        #region AccredReport
        public GenerateAccredReport(int mode, DateTime fromDateTime,
            DateTime toDateTime, MallKeyword accredKeyword, ListBox listBox,
            GenerationMode genMode, List<GenerationMode> allAvailable, bool eodFlag)
        {
            _mode = mode;
            _fromDateTime = fromDateTime;
            _toDateTime = toDateTime;
            _accredKeyword = accredKeyword;
            _listBox = listBox;
            _genMode = genMode;
            _allAvailable = allAvailable;
            _eodFlag = eodFlag;
            // Appends to the static hourly and discount lists on every construction; repeated
            // entries do not change the result, because those lists are only ever queried with
            // Exists.
            SetReportTypes();
            // The three columns match the rows ViewResult adds: the attempt key, SUCCESS or
            // FAILED, and an empty note.
            _result = new DataTable();
            _result.Columns.Add("Date");
            _result.Columns.Add("Status");
            _result.Columns.Add("Note");
        }


        //Reports - send single or multiple dates, or all unsent dates
        public void Run()
        {
            switch (_mode)
            {
                case (int)ReportMode.PREVIEW:
                    // Preview runs on the calling thread, always uses the Daily type and skips the
                    // completeness check, so nothing is written anywhere.
                    _listBox.DataSource = PreviewDateFile(_fromDateTime);
                    break;
                case (int)ReportMode.SINGLE_DAY:
                    _loadReport.BackgroundWorker.DoWork += (sender1, e1) =>
                    {
                        // Checked once before the single-day work; a failing address shows its
                        // alert and nothing is sent.
                        if (!SendingAddressValid())
                            return;
                        // In end-of-day mode the chosen date is ignored, and every z-read still
                        // marked unsent for this branch and terminal is sent instead.
                        if (_eodFlag)
                            SendUnsentDates();
                        else
                        {
                            // Outside end-of-day mode only SM and FARMERS send the chosen date;
                            // for any other mall nothing is attempted and the result grid stays
                            // empty.
                            if (_accredKeyword == MallKeyword.SM || _accredKeyword == MallKeyword.FARMERS)
                                SendFiles(_fromDateTime);
                        }
                    };
                    _loadReport.ShowDialog();
                    break;
                case (int)ReportMode.MULTIPLE_DAY:
                    _loadReport.BackgroundWorker.DoWork += (sender1, e1) =>
                    {
                        // EachDay includes both ends of the range. The address check is repeated
                        // for each day; a failing address raises its alert and stops the sending.
                        foreach (DateTime day in EachDay(_fromDateTime, _toDateTime))
                        {
                            if (!SendingAddressValid())
                                return;
                            SendFiles(day);
                        }
                    };
                    _loadReport.ShowDialog();
                    break;
            }
            // Results are shown only for the two sending modes; preview ends after filling the
            // list box.
            if (_mode == (int)ReportMode.SINGLE_DAY || _mode == (int)ReportMode.MULTIPLE_DAY)
            {
                if (_failedDates.Count > 0)
                {
                    String dates = "";
                    _failedDates.ForEach(x => dates = dates + dates + "\n" + x.Date.ToString("MM/dd/yyyy"));
                }
                // Converts every recorded attempt into a grid row; the grid is only opened when at
                // least one attempt was recorded.
                ViewResult();
                if (_result.Rows.Count > 0)
                    fncFilter.resultbox(_result, fncFilter.getLastOpenForm());
            }
        }

        //verify if location input is valid
        public bool SendingAddressValid()
        {
            // Only the configured mode is checked: Local needs an existing folder, while Network
            // and FTP need only a non-empty setting. AllAvailable passes without any of these
            // checks.
            if (_genMode == GenerationMode.Local)
            {
                if (!Directory.Exists(cls_globalvariables.Accred_LocalDrivePath))
                {
                    fncFilter.alert("Accreditation local path not valid!", _loadReport);
                    return false;
                }
            }
            if (_genMode == GenerationMode.Network)
            {
                if (cls_globalvariables.Accred_NetworkDrivePath == "")
                {
                    fncFilter.alert("Network address not set!", _loadReport);
                    return false;
                }
            }
            if (_genMode == GenerationMode.FTP)
            {

                if (cls_globalvariables.Accred_FTPAddress == "")
                {
                    fncFilter.alert("FTP address not set!", _loadReport);
                    return false;
                }
            }
            return true;
        }
        //send all unsent dates
        public void SendUnsentDates()
        {
            // Selects end-of-day readings (readtype 3) not yet sent for this branch and terminal,
            // newest reading count first, with the reading date and time joined into one text
            // column.
            string query = @"SELECT 
                                    `readcount`,
                                    CONCAT(DATE(`readingdate`),
                                            ' ',
                                            TIME(`readingdate`)) AS `day`,
                                    `sent`
                                FROM
                                    `posxyzread`
                                WHERE
                                    `readtype` = 3 AND `sent` = 0
                                        AND `branchid` = '" + EscapeSql(cls_globalvariables.BranchId) + @"'
                                        AND `terminalno` = '" + EscapeSql(cls_globalvariables.Terminal) + @"' 
                                ORDER BY `readcount` DESC";
            // The day text is date and time separated by a space; Convert.ToDateTime parses it
            // with the current culture, and the time part is carried into SendFiles, where only
            // the date part is used for names and queries.
            List<string> _dayTexts = mySQLFunc.getdb(query, false).AsEnumerable().Select(r => r.Field<string>("day")).ToList();
            List<DateTime> _dtUnsent = new List<DateTime>();
            _dayTexts.ForEach(x => _dtUnsent.Add(Convert.ToDateTime(x)));
            // Refreshes the shared list of delivery modes that AllAvailable mode will iterate.
            _allAvailable = fncFilter.getAllAvailable(cls_globalvariables.Accreditation);
            _dtUnsent.ForEach(x =>
            {

                SendFiles(x);

            });
        }
        private void SendFiles(DateTime day)
        {

            // Starts as success and drops to 0 when this day added no successful entry to
            // _resultDict.
            int status = 1;
            // The successful sends so far: a day none of whose files reached a target is not
            // marked sent.
            int sentBefore = _resultDict.Count(r => r.Value);
            // The daily list holds every MallKeyword value, so a daily file is attempted for every
            // mall.
            if (_dailyReportsList.Exists(e => e == cls_globalvariables.Accreditation))
                SendToMode(day, AccredReportType.Daily);
            // Hourly applies only to MEGAWORLD, FESTIVALMALL and AYALALAND, and discount only to
            // MEGAWORLD, as filled in by SetReportTypes.
            if (_hourlyReportsList.Exists(e => e == cls_globalvariables.Accreditation))
                SendToMode(day, AccredReportType.Hourly);
            if (_discountReportList.Exists(e => e == cls_globalvariables.Accreditation))
                SendToMode(day, AccredReportType.Discount);
            if (_resultDict.Count(r => r.Value) == sentBefore)
                status = 0;
            // The day is marked sent only in AllAvailable mode and only when at least one file
            // reached a target.
            if (status != 0 && _genMode == GenerationMode.AllAvailable)
                setSent(day);
            // Runs after setSent because IncrementBatchNumber only touches rows already flagged
            // sent; it runs whether or not this day's sends succeeded.
            if (_accredKeyword == MallKeyword.MEGAWORLD || _accredKeyword == MallKeyword.VISTAMALL)
                IncrementBatchNumber(day);
        }
        private void SendToMode(DateTime date, AccredReportType type)
        {
            SendToMode(date, type, _genMode);
        }
        private void SendToMode(DateTime date, AccredReportType type, GenerationMode mode)
        {
            // Read from the Description attribute of the report type and used in the result key.
            string reportType = GetEnumDisplayName(type);
            KeyValuePair<string, bool> result = default(KeyValuePair<string, bool>);
            switch (mode)
            {
                // Sends the same date and type once per available mode; AllAvailable itself is
                // skipped so the recursion cannot call itself again.
                case GenerationMode.AllAvailable:
                    _allAvailable.ForEach(item =>
                    {
                        if (item != GenerationMode.AllAvailable)
                            SendToMode(date, type, item);
                    });
                    break;
                // The key looks like "[yyyy-MM-dd] [type name] [mode name] <message>", where the
                // message is empty on success, so two successes for the same date, type and mode
                // would collide.
                case GenerationMode.Local:
                    result = Local(date, type);
                    _resultDict.Add(string.Format("[{0}] [{1}] [{2}] <{3}>",
                    date.ToString("yyyy-MM-dd"), reportType, GetEnumDisplayName(GenerationMode.Local),
                    result.Key), result.Value);
                    break;
                case GenerationMode.Network:
                    result = Network(date, type);
                    _resultDict.Add(string.Format("[{0}] [{1}] [{2}] <{3}>",
                    date.ToString("yyyy-MM-dd"), reportType, GetEnumDisplayName(GenerationMode.Network),
                    result.Key), result.Value);
                    break;
                case GenerationMode.FTP:
                    result = FTP(date, type);
                    _resultDict.Add(string.Format("[{0}] [{1}] [{2}] <{3}>",
                    date.ToString("yyyy-MM-dd"), reportType, GetEnumDisplayName(GenerationMode.FTP),
                    result.Key), result.Value);
                    break;

            }

        }
        //preview files
        private List<string> PreviewDateFile(DateTime date)
        {
            return GetFormattedData(date, AccredReportType.Daily, true);
        }
        //send files to local path
        public KeyValuePair<string, bool> Local(DateTime date, AccredReportType type)
        {
            // Stays empty on success; each catch below sets its own message before the shared
            // failure return.
            string error = "";
            string localpath = cls_globalvariables.Accred_LocalDrivePath;
            try
            {
                // For GALVOVEL with consolidation this name is not used; each terminal gets its
                // own name below.
                string file = GetFileName(date, true, type);
                string[] _lines = GetFormattedData(date, type).ToArray();
                // An empty result also covers a consolidated day that failed the completeness
                // check, since GetFormattedData then returns an empty list.
                if (_lines.Length == 0)
                    return new KeyValuePair<string, bool>("Blank Data", false);
                // AYALALAND files go into a four-digit year subfolder. The path is joined to names
                // without adding a separator, so the configured path must already end with one.
                if (cls_globalvariables.Accreditation == MallKeyword.AYALALAND)
                    localpath = localpath + date.ToString("yyyy") + "/";
                try
                {
                    // The folder is created when missing; a failure here is reported separately
                    // from write failures.
                    if (!Directory.Exists(localpath))
                        Directory.CreateDirectory(localpath);
                }
                catch
                {
                    return new KeyValuePair<string, bool>("Directory does not exist!", false);
                }
                if (cls_globalvariables.Accreditation == MallKeyword.GALVOVEL && cls_globalvariables.ACCRED_Consolidate)
                {
                    List<int> branchPOSTerminalList = mySQLFunc.BranchPOSTerminals();
                    // Consolidated GALVOVEL output is split into blocks of 30 lines. Block n goes to
                    // the n-th terminal in the order BranchPOSTerminals returns them. Example: 90
                    // lines and 3 terminals give 3 files of 30 lines, each named with its terminal
                    // number. There must be at least as many blocks as terminals, or the indexing
                    // throws, which is caught and reported as a generic error.
                    List<List<string>> salesPerTerminal = _lines.ToList().ChunkBy(30);
                    // Counts blocks in step with the terminal loop.
                    int index = 0;
                    foreach (int terminal in branchPOSTerminalList)
                    {
                        string _file = GetFileName(date, true, type, terminal.ToString());
                        List<string> terminalLines = salesPerTerminal[index];
                        // Lines go through ToString only to produce the string array
                        // WriteAllLinesBetter takes.
                        WriteAllLinesBetter($"{localpath}{_file}", terminalLines.Select(i => i.ToString()).ToArray());
                        index++;
                    }
                }
                else
                    WriteAllLinesBetter($"{localpath}{file}", _lines);
                // Success is returned with an empty message.
                return new KeyValuePair<string, bool>(error, true);
            }
            catch (IOException)
            {
                error = "Directory Cannot be found!";
            }
            catch (NullReferenceException)
            {
                error = "No sales file selected!";
            }
            catch (UnauthorizedAccessException)
            {
                error = "You have no Access to this Folder!";
            }
            catch (Exception)
            {
                error = "Error Exception!";
            }
            return new KeyValuePair<string, bool>(error, false);
        }
        //send files to network path
        public KeyValuePair<string, bool> Network(DateTime date, AccredReportType type)
        {
            // An empty share path fails before any file is written.
            string networkpath = cls_globalvariables.Accred_NetworkDrivePath;
            if (networkpath == "")
            {
                return new KeyValuePair<string, bool>("Blank network folder path!", false);
            }

            // Splits on single backslashes: a share path beginning with two backslashes followed
            // by host\share gives two empty parts, then the host and the share, so element 2 is
            // the host and the address becomes two backslashes plus the host name.
            string[] pathParts = Regex.Split(networkpath, @"\\{1}");
            string _networkaddress = @"\\";
            if (pathParts.Length > 2)
                _networkaddress += pathParts[2];
            string _networkusername = cls_globalvariables.Accred_NetworkUserName;
            string _networkpassword = cls_globalvariables.Accred_NetworkPassword;
            // The same name is used for the local copies and for the destination on the share.
            string file = GetFileName(date, true, type);
            string _networksource = @"TEMP" + @"\" + file;
            string _networkdestination = (@"" + networkpath + @"\" + file);
            // Empty credentials are replaced by "1" before logon.
            if (_networkusername == "")
                _networkusername = "1";
            if (_networkpassword == "")
                _networkpassword = "1";
            string[] _lines = GetFormattedData(date, type).ToArray();
            if (_lines.Length == 0)
            {
                return new KeyValuePair<string, bool>("Blank Data", false);
            }
            // A copy is kept in the test-mode sales log folder or in the "EOD Reports" folder,
            // relative to the working directory.
            if (cls_globalvariables.TestMode)
                System.IO.File.WriteAllLines(mt.mtsaleslogpath + file, _lines);
            else
                System.IO.File.WriteAllLines(@"EOD Reports" + @"\" + file, _lines);
            // The TEMP copy is the source for the share copy, and it stays in place after the
            // copy.
            System.IO.File.WriteAllLines(@"TEMP" + @"\" + file, _lines);
            try
            {
                IntPtr _tokenHandle = new IntPtr(0);
                WindowsIdentity.GetCurrent();
                // Logs on with the configured account using the fixed domain text, logon type and
                // provider shown; the token lands in _tokenHandle.
                var returnValue = LogonUser(_networkusername, "domain", _networkpassword, 9, 0, ref _tokenHandle);
                // The copy to the share happens only when LogonUser returns non-zero, meaning
                // logon succeeded. The copy runs under the impersonated identity, which is undone
                // and released after it, with the logon token closed, and an existing file at the
                // destination is overwritten.
                // A failed logon copies nothing and is reported as a failure.
                if (returnValue != 0)
                {
                    using (WindowsIdentity wi = new WindowsIdentity(_tokenHandle))
                    using (wi.Impersonate())
                        System.IO.File.Copy(_networksource, _networkdestination, true);
                    // Closed only on the success path, after the impersonation has ended.
                    CloseHandle(_tokenHandle);
                    return new KeyValuePair<string, bool>("", true);
                }
                return new KeyValuePair<string, bool>("Network logon failed", false);
            }
            catch (Exception)
            {
                // Covers write, impersonation and copy failures alike, with no detail kept.
                return new KeyValuePair<string, bool>("Error Exception", false);
            }
        }
        //send files to ftp path
        public KeyValuePair<string, bool> FTP(DateTime date, AccredReportType type)
        {
            // Files are uploaded to the root of the configured FTP host, the address being used as
            // entered.
            string myServer = "ftp://" + cls_globalvariables.Accred_FTPAddress + "/";
            string file = GetFileName(date, true, type);
            List<string> files = new List<string>();
            List<string> salesLines = GetFormattedData(date, type);
            // Consolidated GALVOVEL splits the lines into blocks of 30 per terminal, in the same
            // way as Local.
            if (cls_globalvariables.Accreditation == MallKeyword.GALVOVEL && cls_globalvariables.ACCRED_Consolidate)
            {
                List<int> branchPOSTerminalList = mySQLFunc.BranchPOSTerminals();
                // An empty result, including one from a failed completeness check, stops the send
                // before any file is written.
                if (salesLines.Count <= 0) return new KeyValuePair<string, bool>("No terminal data to send", false);
                List<List<string>> salesPerTerminal = salesLines.ToList().ChunkBy(30);
                int index = 0;
                foreach (int terminal in branchPOSTerminalList)
                {
                    string _file = GetFileName(date, true, type, terminal.ToString());
                    List<string> formattedData = salesPerTerminal[index];
                    System.IO.File.WriteAllLines(@"EOD Reports" + @"\" + _file, formattedData.Select(i => i.ToString()).ToArray());
                    System.IO.File.WriteAllLines(@"TEMP" + @"\" + _file, formattedData.Select(i => i.ToString()).ToArray());
                    files.Add(_file);
                    index++;
                }
            }
            else
            {
                // No data means no file is uploaded, and the result is reported as "Blank Data",
                // as the local and network sends do.
                if (salesLines.Count == 0)
                    return new KeyValuePair<string, bool>("Blank Data", false);
                // The EOD Reports copy is kept; the TEMP copy is the upload source and is deleted
                // after upload.
                System.IO.File.WriteAllLines(@"EOD Reports" + @"\" + file, salesLines.ToArray());
                System.IO.File.WriteAllLines(@"TEMP" + @"\" + file, salesLines.ToArray());
                files.Add(file);
            }

            try
            {
                // Only the branch and terminal values are used further down, in the sync query.
                string date_c = date.ToString("yyyy-MM-dd");
                string branch = cls_globalvariables.BranchId;
                string terminal = cls_globalvariables.Terminal;
                foreach (string row in files)
                {
                    string myFilePath = @"TEMP" + @"\" + row;
                    // The whole file is read as text and re-encoded as UTF-8 bytes for the upload
                    // body.
                    StreamReader sourceStream = new StreamReader(myFilePath);
                    byte[] fileContents = Encoding.UTF8.GetBytes(sourceStream.ReadToEnd());
                    sourceStream.Close();

                    // Each file goes to server root plus file name.
                    FtpWebRequest request = (FtpWebRequest)WebRequest.Create(myServer + row);

                    request.Credentials = new NetworkCredential(cls_globalvariables.Accred_FTPUsername, cls_globalvariables.Accred_FTPPassword);
                    request.Method = WebRequestMethods.Ftp.UploadFile;
                    request.KeepAlive = true;
                    // Active FTP mode is used, with ContentLength set to the byte count of the
                    // body.
                    request.UsePassive = false;
                    request.ContentLength = fileContents.Length;

                    Stream requestStream = request.GetRequestStream();
                    requestStream.Write(fileContents, 0, fileContents.Length);
                    requestStream.Close();

                    FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                    response.Close();
                    // The TEMP file is removed only after the server response arrives, so a failed
                    // upload leaves it in place.
                    File.Delete(myFilePath);
                }
                // Raises the batch number once after all uploads, independently of the increment
                // SendFiles does for MEGAWORLD and VISTAMALL.
                IncrementBatchNumber(date);
                // Finds this terminal's end-of-day rows with reading count 1 for the date and
                // passes each row id to update_synctable.
                DataTable syncedOR = mySQLFunc.getdb($@"SELECT id FROM `posxyzread` WHERE `readcount` = 1 AND `readtype` = 3 AND `date` = '{date.ToString("yyyy-MM-dd")}' AND `terminalno` = '{EscapeSql(terminal)}' AND `branchid` = '{EscapeSql(branch)}'", false);
                foreach (DataRow row in syncedOR.Rows)
                {
                    (new mySQLClass()).update_synctable("posxyzread", long.Parse(row[0].ToString()));
                }
                // The flag is set on success and on WebException alike.
                mt.ftpsendingstatus = true;
                return new KeyValuePair<string, bool>("", true);
            }
            catch (WebException)
            {
                mt.ftpsendingstatus = true;
                return new KeyValuePair<string, bool>("Error sending file to FTP Server", false);
            }
            catch (Exception)
            {
                return new KeyValuePair<string, bool>("Error Exception", false);
            }
        }

        #endregion

        #region files_format
        private List<string> GetFormattedData(DateTime date, AccredReportType type)
        {
            return GetFormattedData(date, type, false);
        }
        /// <summary>
        /// The preview flag only skips the completeness check; the formatter chosen depends on the
        /// mall keyword and, for some malls, on the report type.
        /// </summary>
        private List<string> GetFormattedData(DateTime date, AccredReportType type, bool preview)
        {
            List<string> result = new List<string>();
            // Consolidated when the generation method setting says so; the nullable always holds a
            // value.
            bool? consolidated = (cls_globalvariables.Accred_GenerationMethod == GenerationMethod.Consolidated);
            // A consolidated day that fails CheckIfCompleteData yields an empty list, which the
            // senders report as blank data.
            if (!preview && consolidated.Value && !CheckIfCompleteData(date)) return new List<string>();
            switch (cls_globalvariables.Accreditation)
            {
                case MallKeyword.AYALALAND:
                    if (type == AccredReportType.Daily)
                        result = accreditation.accredFunc.SalesFormat_AyalaLand(date, true, false, consolidated.Value);
                    else
                        result = accreditation.accredFunc.SalesFormat_AyalaLandHourly(date, true, consolidated.Value);
                    break;
                case MallKeyword.CATHAYLAND:
                    result = accreditation.accredFunc.SalesFormat_CathayLand(date);
                    break;
                case MallKeyword.EVERCOM:
                    // EVERCOM lines are merged into a single string by FormatConsolidated, so the
                    // file is written from one element.
                    result = FormatConsolidated(accreditation.accredFunc.SalesFormat_EverCommonwealth(date));
                    break;
                case MallKeyword.FARMERS:
                    result = accreditation.accredFunc.SalesFormat_FARMERS(date, _eodFlag);
                    break;
                case MallKeyword.LANVETOR:
                    result = accreditation.accredFunc.SalesFormat_Lanvetor(date);
                    break;
                case MallKeyword.FESTIVALMALL:
                    if (type == AccredReportType.Daily)
                        result = accreditation.accredFunc.SalesFormat_FestivalMall(date);
                    else
                        result = accreditation.accredFunc.SalesFormat_FestivalMallHourly(date);
                    break;
                case MallKeyword.GREENFIELD:
                    result = accreditation.accredFunc.SalesFormat_GreenField(date);
                    break;
                case MallKeyword.MEGAWORLD:
                    // MEGAWORLD has a separate formatter call per type; daily and discount share
                    // one method that differs by its flag.
                    if (type == AccredReportType.Daily)
                        result = accreditation.accredFunc.SalesFormat_MegaworldDailyOrDiscount(date, true);
                    if (type == AccredReportType.Discount)
                        result = accreditation.accredFunc.SalesFormat_MegaworldDailyOrDiscount(date, false);
                    if (type == AccredReportType.Hourly)
                        result = accreditation.accredFunc.SalesFormat_MegaworldHourly(date);
                    break;
                case MallKeyword.GALVOVEL:
                    result = accreditation.accredFunc.SalesFormat_GALVOVEL(date);
                    break;
                case MallKeyword.SHANGRILA:
                    result = accreditation.accredFunc.SalesFormat_ShangriLaPlaza(date);
                    break;
                case MallKeyword.SM:
                    // The SM result comes from passing the date overload's output through another
                    // SalesFormat_SM overload.
                    result = accreditation.accredFunc.SalesFormat_SM(accreditation.accredFunc.SalesFormat_SM(date));
                    break;
                // STARMALL and VISTAMALL share the VistaMall formatter.
                case MallKeyword.STARMALL:
                case MallKeyword.VISTAMALL:
                    result = accreditation.accredFunc.SalesFormat_VistaMall(date);
                    break;
            }
            // Malls not listed here return an empty list.
            return result;
        }

        /// <summary>
        /// Compares, per terminal, the sales receipts recorded for the date with the receipt range
        /// in that terminal's end-of-day reading, and may ask the user to confirm sending anyway.
        /// </summary>
        private bool CheckIfCompleteData(DateTime datetime)
        {
            List<string> resultString = new List<string>();
            string DateDB = datetime.ToString("yyyy-MM-dd");
            List<int> branchPOSTerminalList = mySQLFunc.BranchPOSTerminals();
            List<PosterminalDetails> branchPOSTerminalDetailsList = mySQLFunc.BranchPOSTerminalPTUDetails();
            List<int> missingData = new List<int>();
            bool incompleteZread = false;
            bool isMissingORData = false;
            // A branch with no terminals is treated as incomplete.
            if (branchPOSTerminalList.Count <= 0)
                return false;

            //missing OR check
            DataTable orFound = mySQLFunc.getdb_branch(string.Format(@"SELECT t.`terminalno`, COUNT(sh.`ornumber`) as 'orcount' FROM `terminal` as t 
                                        LEFT JOIN `saleshead` as sh ON sh.`terminalno` = t.`terminalno` AND DATE(sh.`date`) = '{0}' 
                                        WHERE t.`branchid` = '{1}'  AND t.`terminalno` <> 0 
                                        GROUP BY t.`terminalno` ORDER BY t.`terminalno`", DateDB, EscapeSql(cls_globalvariables.BranchId)));
            // Expected count per z-read row is endor minus startor, plus one unless endor is '0';
            // for example 101 to 150 gives 50. The count in orFound comes from a left join, so
            // terminals without sales still appear with 0.
            DataTable orExpected = mySQLFunc.getdb_branch($@"SELECT `terminalno`, CAST(`endor` AS UNSIGNED) - CAST(`startor` AS UNSIGNED) + IF(`endor` <> '0', 1, 0) as 'totalor' 
	                                    FROM `posxyzread` WHERE `branchid` = '{EscapeSql(cls_globalvariables.BranchId)}' AND `terminalno` <> 0 AND DATE(`readingdate`) = '{DateDB}' AND 
                                        `readtype` = 3  ORDER BY `terminalno`");
            // Differing row counts mark the z-reads incomplete; a terminal present in orFound with
            // no z-read row marks its receipt data as missing.
            if (orFound.Rows.Count != orExpected.Rows.Count)
            {
                incompleteZread = true;
                foreach (DataRow row in orFound.Rows)
                {
                    if (orExpected.Select($@"terminalno = '{row["terminalno"].ToString()}'").Length == 0)
                        isMissingORData = true;
                }
            }

            for (int i = 0; i < orExpected.Rows.Count; i++)
            {
                int _countorexpected = 0;
                int _countorfound = 0;
                // A text that fails to parse leaves the count at 0.
                int.TryParse(orExpected.Rows[i]["totalor"].ToString(), out _countorexpected);
                // The sales count is the same terminal's: the two tables need not list the same
                // terminals in the same rows.
                foreach (DataRow found in orFound.Select($@"terminalno = '{orExpected.Rows[i]["terminalno"].ToString()}'"))
                    int.TryParse(found["orcount"].ToString(), out _countorfound);
                // Stores the row index of each terminal whose counts differ.
                if (_countorexpected != _countorfound)
                    missingData.Add(i);
            }
            // A terminal without a z-read row asks the user: yes logs a forced send and returns
            // true, no returns false. Otherwise false is returned when only counts differ or only
            // rows differ; matching rows with matching counts return true.
            if (isMissingORData)
            {
                if (!fncFilter.ConfirmYesNo($"Terminal(s) has no sales \n[Date: {datetime.ToString("MM/dd/yyyy")}]\n Do you wish to continue?", fncFilter.getLastOpenForm()))
                    return false;
                else
                    LOGS.LOG_PRINT($"Date: {datetime.ToString("MM/dd/yyyy")} - Accreditation Force Sent.");
            }
            else if ((!incompleteZread && missingData.Count > 0) || (incompleteZread && missingData.Count == 0))
                return false;
            return true;
        }
        #endregion

        #region previews
        #region formats
        /// <summary>
        /// Holds the reflected fields of MallKeyword, which for an enum include the value__ field
        /// as well as the named constants.
        /// </summary>
        private static IEnumerable<System.Reflection.FieldInfo> _mallKeywordProperty = typeof(MallKeyword).GetFields();

        //create file format
        private string GetFileName(DateTime date, bool isbatch, AccredReportType type)
        {
            // Terminal "0" and the isbatch flag affect only GALVOVEL names.
            return GetFileName(date, isbatch, type, "0");
        }
        //create file format
        private string GetFileName(DateTime date, bool isbatch, AccredReportType type, string Terminal)
        {
            // Each mall has its own naming scheme; an empty name means the mall or type has no
            // scheme here.
            string file = "";
            string accred_Terminal = cls_globalvariables.Accred_TerminalNo;
            string tenantno = cls_globalvariables.Accred_TenantNoOrAccountNo;
            string terminalno = cls_globalvariables.Terminal;
            string accred_TenantName = cls_globalvariables.Accred_TenantName;

            string tenantno_c = tenantno;
            string contract_no = cls_globalvariables.Accred_ContractNumber;

            switch (cls_globalvariables.Accreditation)
            {
                case MallKeyword.GALVOVEL:
                    string tenantno_padded = tenantno.PadLeft(10, '0');
                    // GALVOVEL name: the tenant number is left-padded to 10 digits, its last 4 digits
                    // are kept, then MMdd is appended. A batch suffix is added after the dot.
                    // Example: tenant "123", 15 March, terminal "1", batch 2 gives "01230315.012".
                    file = string.Format("{0}{1}", tenantno_padded.Substring(tenantno_padded.Length - 4), date.ToString("MMdd"));
                    if (isbatch)
                        file = string.Format("{0}.{1}{2}", file, Terminal.PadLeft(2, '0'), zreadFunc.Zread_getBatch(date, 1));
                    break;
                case MallKeyword.STARMALL:
                case MallKeyword.VISTAMALL:
                    // The name is kept only when the six date digits plus the batch text give
                    // eight characters, for example a two-character batch; otherwise the name is
                    // empty.
                    file = string.Format("{0}{1}", date.ToString("MMddyy"), zreadFunc.Zread_getBatch(date, 2));
                    if (file.Length == 8)
                        file = string.Format("{0}.sal", file); //date, batchcount
                    else
                        file = "";
                    break;
                case MallKeyword.CATHAYLAND:
                case MallKeyword.FARMERS:
                case MallKeyword.SHANGRILA:
                case MallKeyword.SM:
                    // These malls share a plain MMddyyyy.txt name.
                    file = string.Format("{0}.txt", date.ToString("MMddyyyy"));
                    break;
                case MallKeyword.MEGAWORLD:
                    // Prefix S for daily, H for hourly, D for discount, then up to four tenant
                    // characters, a two-digit terminal, the batch and GetDateExtension. Example:
                    // tenant "ABCDEF", terminal "3", batch 1, the fifth of October gives
                    // "SABCD031.A05".
                    if (type != AccredReportType.Discount)
                        file = string.Format("{0}{1}{2}{3}.{4}", type == AccredReportType.Daily ? "S" : "H", tenantno.Length > 3 ? tenantno.Substring(0, 4) : tenantno, accred_Terminal.Length == 1 ? string.Format("0{0}", accred_Terminal) : accred_Terminal, zreadFunc.Zread_getBatch(date, 1).ToString(), GetDateExtension(date));
                    else
                        file = string.Format("D{0}{1}{2}.{3}", tenantno.Length > 3 ? tenantno.Substring(0, 4) : tenantno, accred_Terminal.Length == 1 ? string.Format("0{0}", accred_Terminal) : accred_Terminal, zreadFunc.Zread_getBatch(date, 1).ToString(), GetDateExtension(date));
                    break;
                case MallKeyword.LANVETOR:
                    // Uses the POS terminal number rather than the accreditation terminal setting:
                    // tenant padded to 5, terminal padded to 4, then MMddyyyy.
                    file = string.Format("S{0}{1}{2}.SALE", tenantno.PadLeft(5, '0'), terminalno.PadLeft(4, '0'), date.ToString("MMddyyyy"));
                    break;
                case MallKeyword.GREENFIELD:
                    // Tenant number followed by month and day, with a .TXT extension.
                    file = string.Format("{0}{1}.TXT", tenantno, date.ToString("MMdd"));
                    break;
                case MallKeyword.FESTIVALMALL:
                    // The tenant name's first four characters are used when it is longer than
                    // three, otherwise up to four characters of the tenant number; the seventh of
                    // December ends in ".C07".
                    if (type == AccredReportType.Daily)
                        file = string.Format("S{0}{1}{2}.{3}{4}", accred_TenantName != "" && accred_TenantName.Length > 3 ? accred_TenantName.Substring(0, 4) : tenantno_c.Length > 3 ? tenantno_c.Substring(0, 4) : tenantno_c, accred_Terminal.PadLeft(2, '0'), zreadFunc.Zread_getBatch(date, 0), date.Month.ToString("X"), date.Day.ToString().PadLeft(2, '0'));
                    else if (type == AccredReportType.Hourly)
                        file = string.Format("H{0}{1}{2}.{3}{4}", accred_TenantName != "" && accred_TenantName.Length > 3 ? accred_TenantName.Substring(0, 4) : tenantno_c.Length > 3 ? tenantno_c.Substring(0, 4) : tenantno_c, accred_Terminal.PadLeft(2, '0'), zreadFunc.Zread_getBatch(date, 0), date.Month.ToString("X"), date.Day.ToString().PadLeft(2, '0'));// MM = HEX, DD = DECIMAL
                    break;
                case MallKeyword.AYALALAND:
                    // Contract number plus two-digit month and day; hourly adds H, and the
                    // discount type gets no name.
                    if (type == AccredReportType.Daily)
                        file = string.Format("{0}{1}{2}.txt", contract_no, date.Month.ToString().PadLeft(2, '0'), date.Day.ToString().PadLeft(2, '0'));
                    else if (type == AccredReportType.Hourly)
                        file = string.Format("{0}{1}{2}H.txt", contract_no, date.Month.ToString().PadLeft(2, '0'), date.Day.ToString().PadLeft(2, '0'));
                    break;
                case MallKeyword.EVERCOM:
                    // Entity code, debtor account code and MMddyy; ToUpper does not change digits.
                    file = string.Format("{0}{1}{2}.csv", cls_globalvariables.Accred_EntityCode, cls_globalvariables.Accred_DebtorAccountCode, date.ToString("MMddyy").ToUpper());
                    break;
                // Malls with no case here get an empty name.
                default: file = ""; break;
            }
            return file;
        }

        /// <summary>
        /// Months 01 to 09 keep their second digit and 10 to 12 become A to C, then the two-digit
        /// day follows; the ninth of March gives "309".
        /// </summary>
        private static string GetDateExtension(DateTime datetime)
        {
            var month = datetime.ToString("MM");
            var day = datetime.ToString("dd");
            switch (month)
            {
                case "10":
                    month = "A";
                    break;
                case "11":
                    month = "B";
                    break;
                case "12":
                    month = "C";
                    break;
                default:
                    month = month.Substring(1, 1);
                    break;
            }
            return month + day;
        }
        /// <summary>
        /// Yields each calendar date from the first to the last inclusive, dropping the time; a
        /// start after the end yields nothing.
        /// </summary>
        private IEnumerable<DateTime> EachDay(DateTime from, DateTime thru)
        {
            for (var day = from.Date; day.Date <= thru.Date; day = day.AddDays(1))
                yield return day;
        }
        /// <summary>
        /// Writes lines separated by newlines with none after the last one; an empty array produces
        /// an empty file.
        /// </summary>
        public void WriteAllLinesBetter(string path, params string[] lines)
        {
            if (path == null)
                throw new ArgumentNullException("path");
            if (lines == null)
                throw new ArgumentNullException("lines");

            // Deleting first matters because File.OpenWrite does not truncate, so a shorter new
            // file would otherwise keep the old file's trailing bytes.
            if (File.Exists(path))
                File.Delete(path);

            using (var stream = File.OpenWrite(path))
            using (var writer = new StreamWriter(stream))
                if (lines.Length > 0)
                {                   
                    for (int i = 0; i < lines.Length - 1; i++)
                        writer.WriteLine(lines[i]);
                    writer.Write(lines[lines.Length - 1]);
                }
        }
        /// <summary>
        /// Joins the lines with commas and turns ",\n," or ",\n" into CRLF; for example "a", "b\n",
        /// "c" becomes "a,b\r\nc", returned as a one-element list.
        /// </summary>
        private static List<string> FormatConsolidated(List<string> mylist)
        {
            var mystring = string.Join(",", mylist.Select(x => x.ToString()).ToArray());
            mystring = mystring.Replace(",\n,", "\r\n").Replace(",\n", "\r\n");
            return new List<string>()
            {
                mystring
            };
        }
        /// <summary>
        /// Reads the ReportTypeAttribute on each MallKeyword field and adds keywords marked Hourly
        /// or Discount to the shared lists.
        /// </summary>
        private void GetEnumByAttribute()
        {
            Type type = typeof(MallKeyword);
            foreach (Enum item in Enum.GetValues(type))
            {
                ReportTypeAttribute attribute = (ReportTypeAttribute)type.GetField(item.ToString()).GetCustomAttribute(typeof(ReportTypeAttribute), false);
                if (attribute != null)
                {
                    if (attribute.Type == AccredReportType.Hourly)
                        _hourlyReportsList.Add((MallKeyword)item);
                    if (attribute.Type == AccredReportType.Discount)
                        _discountReportList.Add((MallKeyword)item);
                }
            }
        }
        /// <summary>
        /// Derives the hourly and discount lists from the daily list, which holds every keyword, by
        /// fixed membership tests.
        /// </summary>
        private void SetReportTypes()
        {
            _dailyReportsList.ForEach(keyword =>
            {
                if (keyword == MallKeyword.MEGAWORLD || keyword == MallKeyword.FESTIVALMALL || keyword == MallKeyword.AYALALAND)
                    _hourlyReportsList.Add(keyword);
                if (keyword == MallKeyword.MEGAWORLD)
                    _discountReportList.Add(keyword);
            });
        }

        /// <summary>
        /// Static initializers run before any constructor, so SetReportTypes always sees every
        /// MallKeyword value here.
        /// </summary>
        private static List<MallKeyword> _dailyReportsList = Enum.GetValues(typeof(MallKeyword)).Cast<MallKeyword>().ToList();
        private static List<MallKeyword> _hourlyReportsList = new List<MallKeyword>();
        private static List<MallKeyword> _discountReportList = new List<MallKeyword>();
        /// <summary>
        /// Set by the constructor and refreshed by SendUnsentDates; AllAvailable mode iterates it.
        /// </summary>
        private static List<GenerationMode> _allAvailable = new List<GenerationMode>();
        /// <summary>
        /// Adds one to the batch of the day's end-of-day rows already flagged sent. Consolidated
        /// mode drops the terminal filter and targets the branch database; a failure falls back to
        /// the local database.
        /// </summary>
        private static void IncrementBatchNumber(DateTime datetime)
        {
            string _terminalString = cls_globalvariables.ACCRED_Consolidate ? "" : $" AND terminalno = '{EscapeSql(cls_globalvariables.Terminal)}'";
            string query = @"UPDATE `posxyzread` set `batch`=`batch`+1
                        WHERE DATE(`date`)= '" + datetime.ToString("yyyy-MM-dd") + @"' AND branchid='" + EscapeSql(cls_globalvariables.BranchId) + @"'" + _terminalString + @" AND `readtype`=3 AND `sent` = 1";
            try
            {
                if (cls_globalvariables.ACCRED_Consolidate)
                    mySQLFunc.setdb_branch(query);
                else
                    mySQLFunc.setdb(query);
            }
            catch
            {
                mySQLFunc.setdb(query);
            }

        }
        /// <summary>
        /// Flags the day's unsent end-of-day rows as sent, matching on DATE(`date`).
        /// </summary>
        private static void setSent(DateTime datetime)
        {
            string _terminalString = cls_globalvariables.ACCRED_Consolidate ? "" : $" AND terminalno = '{EscapeSql(cls_globalvariables.Terminal)}'";
            string query = @"UPDATE `posxyzread` set `sent`= 1
                        WHERE DATE(`date`)= '" + datetime.ToString("yyyy-MM-dd") + @"' AND branchid='" + EscapeSql(cls_globalvariables.BranchId) + @"'" + _terminalString + @" AND `readtype`=3 AND `sent` = 0";
            try
            {
                if (cls_globalvariables.ACCRED_Consolidate)
                {
                    mySQLFunc.setdb_branch(query);
                    // Consolidated mode updates both the branch and the local database.
                    mySQLFunc.setdb(query);
                }
                else
                    mySQLFunc.setdb(query);
            }
            catch
            {
                // If either update throws, the local update is run again here, and an exception
                // from this retry propagates.
                mySQLFunc.setdb(query);
            }
        }
        /// <summary>
        /// Escapes the value with MySqlHelper.EscapeString for use inside quoted SQL text; null
        /// becomes an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return MySqlHelper.EscapeString(value ?? "");
        }
        /// <summary>
        /// Returns the first Description attribute on the enum member; a member without one makes
        /// the indexing throw.
        /// </summary>
        private string GetEnumDisplayName<T>(T value)
        {
            var description = value.GetType()
                                .GetField(value.ToString())
                                .GetCustomAttributes(typeof(DescriptionAttribute), false);
            return ((DescriptionAttribute[])description)[0].Description;
        }
        /// <summary>
        /// Each recorded attempt becomes one row with its key, SUCCESS or FAILED, and an empty
        /// note.
        /// </summary>
        private void ViewResult()
        {
            foreach (KeyValuePair<string, bool> item in _resultDict)
            {
                if (item.Value)
                    _result.Rows.Add(item.Key, "SUCCESS", "");
                else
                    _result.Rows.Add(item.Key, "FAILED", "");
            }
        }

        #endregion
        #endregion

    }
}
