/*
 * Keeps the program's settings as static members and fills them in three passes when Load runs.
 * First come the file's connection keys, then the columns of the matching `possettings` row, then,
 * only while TestMode is true, any file key that names a property. Both later passes match names
 * to properties without regard to case and convert the text through ToSettingValue, so one parser
 * decides how a stored value becomes a string, bool, enum, TimeSpan or number. Neither pass
 * matches fields, so Load does not change the paths, messages or previewmul.
 */
using RetailPOS.Attributes;
using RetailPOS.Enums;
using str_encode_decode;
using System;
using static RetailPOS.Enums.MallKeyword;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace RetailPOS.cls
{
    /// <summary>
    /// The program's settings, loaded once at start: the settings file beside the program
    /// (key=value lines: this terminal, its branch and the database it uses), then this
    /// terminal's row of `possettings`, whose columns fill the properties of the same name.
    /// </summary>
    public static class cls_globalvariables
    {
        /// <summary>
        /// Load reads it with File.ReadAllLines, so a missing file throws before any setting is
        /// applied. Being a field, it can be pointed at another file before Load, but neither the
        /// file nor the table can change it.
        /// </summary>
        public static string settingspath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings.txt");

        /// <summary>
        /// These defaults apply when the file has no terminal or branchid key. They become the
        /// parameters of the `possettings` lookup, and Load skips the terminal and branchid columns
        /// so the row it finds cannot change them.
        /// </summary>
        public static string Terminal { get; set; } = "1";
        public static string BranchId { get; set; } = "10";

        /// <summary>
        /// Connection defaults, each replaced when the file has its own key: server, port, user,
        /// password, database or branchdatabase.
        /// </summary>
        public static string DbServer { get; set; } = "127.0.0.1";
        public static string DbPort { get; set; } = "3306";
        public static string DbUser { get; set; } = "root";
        public static string DbPassword { get; set; } = "";
        public static string DbName { get; set; } = "retailpos";
        public static string BranchDbName { get; set; } = "retailpos_branch";

        /// <summary>Seconds after midnight at which the business day starts and ends (cls_cutoffdata).</summary>
        public static long StartTime { get; set; }
        /// <summary>
        /// Filled like StartTime from the column of its name through Convert.ChangeType, so the
        /// text must be a whole number of seconds. For example, "79200" is 22:00. Empty text
        /// throws.
        /// </summary>
        public static long EndTime { get; set; }

        /// <summary>
        /// A field, so Load does not change it, unlike the properties below.
        /// </summary>
        public static string ReadingJsonPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "reading.json");

        /// <summary>
        /// Load reads it only in its last pass, so it must already be true before Load runs for
        /// file keys to win. A `possettings` column or file key named testmode can itself change it
        /// during Load, which then decides the keys still to come. MSGBXLOG checks it to skip the
        /// dialog.
        /// </summary>
        public static bool TestMode { get; set; }
        /// <summary>The settings file key terminaldigit that the module tester writes.</summary>
        public static int TerminalDigit { get; set; } = 1;

        /// <summary>
        /// These message texts are fields, so they stay out of SettingPropertyList and Load.
        /// </summary>
        public static string WarningAllFieldRequired = "All fields are required.";
        public static string warning_amount_invalid = "Invalid amount.";
        public static string WarningInvalidNonCashAmount = "Non-cash amount cannot exceed the amount due.";
        public static string warning_missing_accred_setting = "Accreditation settings are incomplete. Please fill in every field of the mall's settings.";
        public static string wait_sent_to_ftp_network = "Sending, please wait...";
        public static string AccreditationCannotBeGenerated = "Accreditation file cannot be generated: there are no sales for this date.";

        /// <summary>
        /// Filled from the `possettings` column businessname, matched without regard to case; a
        /// NULL there keeps the default.
        /// </summary>
        [Setting(SettingType.POSSettings), DisplayName("Business Name"), ClientVisibleSetting(true)]
        public static string BusinessName { get; set; } = "";
        /// <summary>
        /// A bool setting: only "1" or "true" in any case turn it on, so any other stored text
        /// leaves it false.
        /// </summary>
        [Setting(SettingType.POSSettings), DisplayName("New POS UI")]
        public static bool POSUIType { get; set; }
        /// <summary>The colour theme number; "7" keeps its own button font.</summary>
        public static string ColorTheme { get; set; } = "";
        /// <summary>
        /// Enum.Parse reads the member's name in any case, or its number. Empty text gives the
        /// member with value 0, and an unknown name throws out of Load.
        /// </summary>
        [Setting(SettingType.POSSettings), DisplayName("Sync Mode")]
        public static PosSyncMode SyncMode { get; set; }
        /// <summary>The version of the database's tables (approvals are queued for sync from 3.8).</summary>
        public static decimal dbVersion { get; set; }
        [Setting(SettingType.POSSettings), DisplayName("Refund Memo")]
        public static bool RefundMemo { get; set; }
        /// <summary>
        /// Percents of the sale's amount due net of VAT charged as its service charge (product 1)
        /// and local tax (product 2) lines; 0: none.
        /// </summary>
        [Setting(SettingType.POSSettings), DisplayName("Service Charge")]
        public static decimal ServiceCharge { get; set; }
        /// <summary>
        /// A percent like ServiceCharge. The column text is read with the invariant culture, so
        /// "5.5" gives 5.5, and empty text throws.
        /// </summary>
        [Setting(SettingType.POSSettings), DisplayName("Local Tax")]
        public static decimal LocalTax { get; set; }
        [Setting(SettingType.POSSettings), DisplayName("Has Old Data")]
        public static bool HasOldData { get; set; }
        /// <summary>
        /// An int setting. Convert.ChangeType throws on empty or non-numeric text, which stops
        /// Load, whereas an enum reads empty text as 0.
        /// </summary>
        [Setting(SettingType.POSSettings), DisplayName("CrepDsop")]
        public static int CrepDsop { get; set; }
        [Setting(SettingType.POSSettings), DisplayName("NimDsop")]
        public static int NimDsop { get; set; }
        [Setting(SettingType.POSSettings), DisplayName("XamDsop")]
        public static int XamDsop { get; set; }
        /// <summary>
        /// Marked Encrypted, so the table pass decrypts the column text with cls_encdec.Decrypt
        /// before converting it. The TestMode file pass applies no decryption, so a value from the
        /// file is taken as written.
        /// </summary>
        [Setting(SettingType.POSSettings), DisplayName("WeChat Password"), Encrypted]
        public static string WeChatPassword { get; set; } = "";
        [Setting(SettingType.POSSettings), DisplayName("WeChat Username")]
        public static string WeChatUsername { get; set; } = "";
        [Setting(SettingType.POSSettings), DisplayName("WeChat Platform")]
        public static string WeChatPlatform { get; set; } = "";
        [Setting(SettingType.POSSettings), DisplayName("WeChat Callback Url")]
        public static string WeChatCallbackUrl { get; set; } = "";
        [Setting(SettingType.POSSettings), DisplayName("WeChat Access Key")]
        public static string WeChatAccessKey { get; set; } = "";
        [Setting(SettingType.POSSettings), DisplayName("WeChat Sign Key")]
        public static string WeChatSignKey { get; set; } = "";
        [Setting(SettingType.POSSettings), DisplayName("WeChat Verify Username")]
        public static string WeChatVerifyUsername { get; set; } = "";
        /// <summary>
        /// Like the refund password below, it carries no Encrypted attribute, so Load stores the
        /// column text without decrypting it.
        /// </summary>
        [Setting(SettingType.POSSettings), DisplayName("WeChat Verify Password")]
        public static string WeChatVerifyPassword { get; set; } = "";
        [Setting(SettingType.POSSettings), DisplayName("WeChat Refund Password")]
        public static string WeChatRefundPassword { get; set; } = "";
        [Setting(SettingType.POSSettings), DisplayName("WeChat Enable Auto Refund")]
        public static bool WeChatEnableAutoRefund { get; set; }
        /// <summary>The payment gateway's base address (WeChatApiCommon.ApiUrl).</summary>
        [Setting(SettingType.POSSettings), DisplayName("WeChat Api Url")]
        public static string WeChatApiUrl { get; set; } = "https://pay.bananapay.cn/phl";
        /// <summary>The gateway login session (WeChatApi.WeChatLogin).</summary>
        public static Entities.WeChatInfo WeChatInfo { get; set; } = new Entities.WeChatInfo();
        /// <summary>
        /// A TimeSpan setting parsed with the invariant culture. For example, "08:30:00" is 8 h 30
        /// min and "1.02:00:00" is 26 h. Empty text throws.
        /// </summary>
        [Setting(SettingType.Readings), DisplayName("Allowed Reading Start Time"), ClientVisibleSetting(true)]
        public static TimeSpan AllowedReadingStartTime { get; set; }
        [Setting(SettingType.Readings), DisplayName("Allowed Reading End Time"), ClientVisibleSetting(true)]
        public static TimeSpan AllowedReadingEndTime { get; set; }

        /// <summary>The VAT rate as a fraction: prices include it.</summary>
        public static decimal vat { get; set; } = 0.12m;
        /// <summary>The printer receipts go to.</summary>
        public static string ReceiptPrinter { get; set; } = "PDF";

        /// <summary>The layout of receipts and readings.</summary>
        [Setting(SettingType.Readings), DisplayName("Print Receipt Format")]
        public static PrintFormat PrintReceiptFormat { get; set; }
        /// <summary>X- and Z-readings previewed in one design.</summary>
        [Setting(SettingType.Readings), DisplayName("XZ Design Unite")]
        public static bool XZdesignUnite { get; set; }
        /// <summary>Sales up to this date are the old data, under the old branch and terminal.</summary>
        [Setting(SettingType.POSSettings), DisplayName("Old Data Date")]
        public static DateTime OldDataDate { get; set; }
        /// <summary>
        /// Kept as text like BranchId; "0" stays when the column is NULL or absent.
        /// </summary>
        [Setting(SettingType.POSSettings), DisplayName("Old Branch Id")]
        public static string OldBranchId { get; set; } = "0";
        [Setting(SettingType.POSSettings), DisplayName("Old Terminal No")]
        public static string OldTerminalNo { get; set; } = "0";
        [Setting(SettingType.POSSettings), DisplayName("Address")]
        public static string Address { get; set; } = "";
        [Setting(SettingType.POSSettings), DisplayName("TIN")]
        public static string TIN { get; set; } = "";
        [Setting(SettingType.POSSettings), DisplayName("Serial No.")]
        public static string Serial { get; set; } = "";
        [Setting(SettingType.POSSettings), DisplayName("MIN")]
        public static string MIN { get; set; } = "";
        [Setting(SettingType.POSSettings), DisplayName("Accreditation No.")]
        public static string Acc { get; set; } = "";
        [Setting(SettingType.POSSettings), DisplayName("Permit No.")]
        public static string PermitNo { get; set; } = "";
        [Setting(SettingType.POSSettings), DisplayName("Telephone No.")]
        public static string TelNo { get; set; } = "";
        [Setting(SettingType.POSSettings), DisplayName("Owner")]
        public static string Owner { get; set; } = "";
        /// <summary>
        /// Column text is stored as it is, spaces included; only settings-file values are trimmed,
        /// at the '=' split.
        /// </summary>
        [Setting(SettingType.POSSettings), DisplayName("OR Footer 1")]
        public static string OrFooter1 { get; set; } = "";
        [Setting(SettingType.POSSettings), DisplayName("OR Footer 2")]
        public static string OrFooter2 { get; set; } = "";
        [Setting(SettingType.POSSettings), DisplayName("OR Footer 3")]
        public static string OrFooter3 { get; set; } = "";
        [Setting(SettingType.POSSettings), DisplayName("OR Footer 4")]
        public static string OrFooter4 { get; set; } = "";
        /// <summary>Dates of the accreditation and of the permit (PTU), as printed.</summary>
        [Setting(SettingType.POSSettings), DisplayName("Accreditation Date")]
        public static string AccDate { get; set; } = "";
        /// <summary>
        /// Text rather than DateTime, so Load never parses it and it prints exactly as stored.
        /// </summary>
        [Setting(SettingType.POSSettings), DisplayName("Permit Date Issued")]
        public static string ApprovalDate { get; set; } = "";
        [Setting(SettingType.POSSettings), DisplayName("POS Provider Name")]
        public static string PosProviderName { get; set; } = "";
        [Setting(SettingType.POSSettings), DisplayName("POS Provider Address")]
        public static string PosProviderAddress { get; set; } = "";
        [Setting(SettingType.POSSettings), DisplayName("POS Provider TIN")]
        public static string PosProviderTIN { get; set; } = "";
        /// <summary>
        /// Defaults to true, and a NULL column keeps it on. Any stored text other than "1" or
        /// "true" turns it off, e.g. "0" or "Y".
        /// </summary>
        [Setting(SettingType.POSSettings), DisplayName("VAT Registered")]
        public static bool IsVat { get; set; } = true;
        [Setting(SettingType.POSSettings), DisplayName("Discount Details on Receipt")]
        public static bool DiscountDetails { get; set; }
        /// <summary>The receipt printer's text widths and line spacing; 0 keeps the layout's own.</summary>
        [Setting(SettingType.Readings), DisplayName("Print Receipt Buffer")]
        public static int PrintReceiptBuffer { get; set; }
        [Setting(SettingType.Readings), DisplayName("Print Receipt Actual")]
        public static int PrintReceiptActual { get; set; }
        [Setting(SettingType.Readings), DisplayName("Print Receipt Limit")]
        public static int PrintReceiptLimit { get; set; }
        [Setting(SettingType.Readings), DisplayName("Print Receipt Line Spacing")]
        public static int PrintReceiptLinespacing { get; set; }
        /// <summary>
        /// The mall the sales files go to, and whether they hold this terminal's sales or the
        /// branch's. The mall's own settings below carry [Accreditation(mall)]: the accreditation
        /// screen edits them; each is the `possettings` column of its name in lower case.
        /// </summary>
        [Setting(SettingType.POSSettings), DisplayName("Accreditation")]
        public static MallKeyword Accreditation { get; set; }
        /// <summary>
        /// Parsed like Accreditation, by name or number, with empty text giving the value 0.
        /// </summary>
        [Setting(SettingType.POSSettings), DisplayName("Accreditation Generation Method")]
        public static GenerationMethod Accred_GenerationMethod { get; set; }
        /// <summary>
        /// Each Accreditation attribute names one mall whose screen shows the field, so one field
        /// serves every mall it lists. These mall fields carry DisplayName but no Setting
        /// attribute. SettingPropertyList still takes them, since it looks at DisplayName alone.
        /// </summary>
        [Accreditation(GALVOVEL), Accreditation(STARMALL), Accreditation(VISTAMALL), Accreditation(CATHAYLAND), Accreditation(SHANGRILA), Accreditation(SM), Accreditation(MEGAWORLD), Accreditation(LANVETOR), Accreditation(GREENFIELD), Accreditation(FESTIVALMALL), Accreditation(AYALALAND), Accreditation(EVERCOM), DisplayName("Tenant No.")]
        public static string Accred_TenantNoOrAccountNo { get; set; } = "";
        [Accreditation(FESTIVALMALL), Accreditation(AYALALAND), DisplayName("Tenant Name")]
        public static string Accred_TenantName { get; set; } = "";
        [Accreditation(MEGAWORLD), Accreditation(GREENFIELD), Accreditation(FESTIVALMALL), DisplayName("Mall Terminal No.")]
        public static string Accred_TerminalNo { get; set; } = "";
        [Accreditation(STARMALL), Accreditation(VISTAMALL), Accreditation(SHANGRILA), Accreditation(FESTIVALMALL), DisplayName("Sales Department")]
        public static string Accred_SalesDept { get; set; } = "";
        [Accreditation(CATHAYLAND), Accreditation(FARMERS), Accreditation(SM), Accreditation(MEGAWORLD), DisplayName("Sales Type")]
        public static string Accred_SalesType { get; set; } = "";
        [Accreditation(CATHAYLAND), Accreditation(FARMERS), Accreditation(SM), DisplayName("Mall Code")]
        public static string Accred_MallCode { get; set; } = "";
        [Accreditation(CATHAYLAND), Accreditation(SM), DisplayName("Class Code")]
        public static string Accred_ClassCode { get; set; } = "";
        [Accreditation(CATHAYLAND), Accreditation(SM), DisplayName("Trade Code")]
        public static string Accred_TradeCode { get; set; } = "";
        [Accreditation(CATHAYLAND), Accreditation(FARMERS), Accreditation(SM), DisplayName("Outlet No.")]
        public static string Accred_OutletNumber { get; set; } = "";
        [Accreditation(CATHAYLAND), Accreditation(SM), DisplayName("Machine No.")]
        public static string Accred_MachineNumber { get; set; } = "";
        [Accreditation(CATHAYLAND), Accreditation(SM), DisplayName("Serial Number")]
        public static string Accred_SerialNumber { get; set; } = "";
        [Accreditation(FARMERS), Accreditation(AYALALAND), DisplayName("Contract No.")]
        public static string Accred_ContractNumber { get; set; } = "";
        [Accreditation(FARMERS), DisplayName("Open Field 1")]
        public static string Accred_OpenField1 { get; set; } = "";
        [Accreditation(FARMERS), DisplayName("Open Field 2")]
        public static string Accred_OpenField2 { get; set; } = "";
        [Accreditation(EVERCOM), DisplayName("Entity Code")]
        public static string Accred_EntityCode { get; set; } = "";
        [Accreditation(EVERCOM), DisplayName("Debtor Account Code")]
        public static string Accred_DebtorAccountCode { get; set; } = "";
        [Accreditation(EVERCOM), DisplayName("Project Code")]
        public static string Accred_ProjectCode { get; set; } = "";
        [Accreditation(AYALALAND), DisplayName("3 Letters")]
        public static string Accred_3Letters { get; set; } = "";
        /// <summary>
        /// The only bool among the mall fields. The case-insensitive match lets a column named
        /// accred_consolidate fill it despite the upper-case prefix.
        /// </summary>
        [Accreditation(GALVOVEL), DisplayName("Consolidate")]
        public static bool ACCRED_Consolidate { get; set; }
        /// <summary>
        /// Lists thirteen malls, as do the network and FTP fields after it; Tenant No. lists one
        /// fewer.
        /// </summary>
        [Accreditation(GALVOVEL), Accreditation(STARMALL), Accreditation(VISTAMALL), Accreditation(CATHAYLAND), Accreditation(FARMERS), Accreditation(SHANGRILA), Accreditation(SM), Accreditation(MEGAWORLD), Accreditation(LANVETOR), Accreditation(GREENFIELD), Accreditation(FESTIVALMALL), Accreditation(AYALALAND), Accreditation(EVERCOM), DisplayName("Local Drive Path")]
        public static string Accred_LocalDrivePath { get; set; } = "";
        [Accreditation(GALVOVEL), Accreditation(STARMALL), Accreditation(VISTAMALL), Accreditation(CATHAYLAND), Accreditation(FARMERS), Accreditation(SHANGRILA), Accreditation(SM), Accreditation(MEGAWORLD), Accreditation(LANVETOR), Accreditation(GREENFIELD), Accreditation(FESTIVALMALL), Accreditation(AYALALAND), Accreditation(EVERCOM), DisplayName("Network Drive Path")]
        public static string Accred_NetworkDrivePath { get; set; } = "";
        [Accreditation(GALVOVEL), Accreditation(STARMALL), Accreditation(VISTAMALL), Accreditation(CATHAYLAND), Accreditation(FARMERS), Accreditation(SHANGRILA), Accreditation(SM), Accreditation(MEGAWORLD), Accreditation(LANVETOR), Accreditation(GREENFIELD), Accreditation(FESTIVALMALL), Accreditation(AYALALAND), Accreditation(EVERCOM), DisplayName("Network User Name")]
        public static string Accred_NetworkUserName { get; set; } = "";
        /// <summary>
        /// Neither this nor the FTP password carries Encrypted, so Load stores both as the column
        /// gives them.
        /// </summary>
        [Accreditation(GALVOVEL), Accreditation(STARMALL), Accreditation(VISTAMALL), Accreditation(CATHAYLAND), Accreditation(FARMERS), Accreditation(SHANGRILA), Accreditation(SM), Accreditation(MEGAWORLD), Accreditation(LANVETOR), Accreditation(GREENFIELD), Accreditation(FESTIVALMALL), Accreditation(AYALALAND), Accreditation(EVERCOM), DisplayName("Network Password")]
        public static string Accred_NetworkPassword { get; set; } = "";
        [Accreditation(GALVOVEL), Accreditation(STARMALL), Accreditation(VISTAMALL), Accreditation(CATHAYLAND), Accreditation(FARMERS), Accreditation(SHANGRILA), Accreditation(SM), Accreditation(MEGAWORLD), Accreditation(LANVETOR), Accreditation(GREENFIELD), Accreditation(FESTIVALMALL), Accreditation(AYALALAND), Accreditation(EVERCOM), DisplayName("FTP Address")]
        public static string Accred_FTPAddress { get; set; } = "";
        [Accreditation(GALVOVEL), Accreditation(STARMALL), Accreditation(VISTAMALL), Accreditation(CATHAYLAND), Accreditation(FARMERS), Accreditation(SHANGRILA), Accreditation(SM), Accreditation(MEGAWORLD), Accreditation(LANVETOR), Accreditation(GREENFIELD), Accreditation(FESTIVALMALL), Accreditation(AYALALAND), Accreditation(EVERCOM), DisplayName("FTP User Name")]
        public static string Accred_FTPUsername { get; set; } = "";
        [Accreditation(GALVOVEL), Accreditation(STARMALL), Accreditation(VISTAMALL), Accreditation(CATHAYLAND), Accreditation(FARMERS), Accreditation(SHANGRILA), Accreditation(SM), Accreditation(MEGAWORLD), Accreditation(LANVETOR), Accreditation(GREENFIELD), Accreditation(FESTIVALMALL), Accreditation(AYALALAND), Accreditation(EVERCOM), DisplayName("FTP Password")]
        public static string Accred_FTPPassword { get; set; } = "";
        /// <summary>The senior's and PWD's discount, a fraction.</summary>
        public static decimal senior { get; set; } = 0.20m;
        /// <summary>The `discounttype` types of the discounts on a whole sale the receipt names.</summary>
        public static int dchead_adjusttype { get; set; } = 10;
        /// <summary>
        /// Like dchead_adjusttype, it has no DisplayName, so the editors do not list it. A
        /// `possettings` column of its name still sets it, because Load matches any writable public
        /// static property.
        /// </summary>
        public static int dchead_membertype { get; set; } = 13;
        public static int dchead_pospromotype { get; set; } = 12;
        public static int dchead_customdiscounttype { get; set; } = 14;
        /// <summary>How much a preview stretches the receipt's rules (2 while one is drawn).</summary>
        public static int previewmul = 1;
        /// <summary>The folder a report preview is saved in, ending in a separator.</summary>
        public static string mydocumentpath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + Path.DirectorySeparatorChar;

        /// <summary>
        /// The settings the editors show: the properties with one display name.
        /// </summary>
        public static IEnumerable<PropertyInfo> SettingPropertyList = typeof(cls_globalvariables).GetProperties()
            .Where(p => p.GetCustomAttributes(typeof(DisplayNameAttribute), true).Length == 1).ToList();

        /// <summary>
        /// Reads the settings file, then this terminal's `possettings` row (`[Encrypted]` settings
        /// are stored encrypted).
        /// </summary>
        public static void Load()
        {
            // Keys compare without regard to case, so "Terminal=2" and "terminal=2" fill one
            // entry; when a key repeats, the later line wins.
            var file = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string line in File.ReadAllLines(settingspath))
            {
                // Splits at the first '=', so a value may itself contain '='. For example,
                // "database=a=b" gives the key database and the value "a=b". A line with no '=',
                // or beginning with one, is skipped because eq must be above 0.
                int eq = line.IndexOf('=');
                if (eq > 0)
                    file[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
            // Applies the eight connection keys; one missing from the file leaves that property's
            // default.
            foreach (var pair in new Dictionary<string, Action<string>> {
                { "terminal", v => Terminal = v }, { "branchid", v => BranchId = v },
                { "server", v => DbServer = v }, { "port", v => DbPort = v },
                { "user", v => DbUser = v }, { "password", v => DbPassword = v },
                { "database", v => DbName = v }, { "branchdatabase", v => BranchDbName = v } })
            {
                string value;
                if (file.TryGetValue(pair.Key, out value))
                    pair.Value(value);
            }

            // Uses the Terminal and BranchId just taken from the file. When no row matches, no
            // column is applied and the table settings keep their defaults.
            DataTable row = mySQLFunc.getdb("SELECT * FROM possettings WHERE terminal = @terminal AND branchid = @branchid",
                new MySql.Data.MySqlClient.MySqlParameter("@terminal", Terminal), new MySql.Data.MySqlClient.MySqlParameter("@branchid", BranchId));
            // An empty result gives an empty column array, so Rows[0] is read only when a row
            // exists. With several matching rows, only the first counts.
            foreach (DataColumn column in row.Rows.Count == 0 ? new DataColumn[0] : row.Columns.Cast<DataColumn>().ToArray())
            {
                // The name match ignores case. Fields such as settingspath are not properties and
                // never match.
                PropertyInfo property = typeof(cls_globalvariables).GetProperty(column.ColumnName, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
                object value = row.Rows[0][column];
                // Skips columns with no writable property, NULL values and the two lookup columns,
                // so the row cannot move this terminal to another number or branch.
                if (property == null || !property.CanWrite || value == DBNull.Value || column.ColumnName == "terminal" || column.ColumnName == "branchid")
                    continue;
                // Other values go through ToString first, so a true column value arrives as
                // "True", which ToSettingValue accepts.
                string text = property.IsDefined(typeof(EncryptedAttribute), true) ? cls_encdec.Decrypt(value.ToString()) : value.ToString();
                // A conversion that throws ends Load here, leaving the columns after it unapplied.
                property.SetValue(null, ToSettingValue(property.PropertyType, text));
            }
            // While the module tester is open (TestMode) a setting it writes into the file as well
            // takes the file's value; otherwise `possettings` keeps what POS Config saved.
            foreach (var pair in file)
            {
                // Matched like the columns, so the file key terminal sets Terminal again and
                // terminaldigit sets TerminalDigit. A key such as server names no property and is
                // ignored here.
                PropertyInfo property = typeof(cls_globalvariables).GetProperty(pair.Key, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
                // Outside TestMode this pass sets nothing, so only the connection keys of the file
                // take effect.
                if (TestMode && property != null && property.CanWrite)
                    property.SetValue(null, ToSettingValue(property.PropertyType, pair.Value));
            }
        }

        /// <summary>
        /// Turns a stored setting back into its property's type: enums from their number or name,
        /// bools from "True"/"False" or 1/0, TimeSpan from "hh:mm:ss".
        /// </summary>
        public static object ToSettingValue(Type type, string text)
        {
            // Strings pass through unchanged, empty text included.
            if (type == typeof(string))
                return text;
            // Ignores case. Numeric text gives the member of that value, e.g. "2" gives the member
            // whose value is 2. Empty text is read as "0", and an unknown name throws
            // ArgumentException.
            if (type.IsEnum)
                return Enum.Parse(type, text == "" ? "0" : text, true);
            // Never throws: only "1" and "true" in any case give true, and anything else, such as
            // "0" or "False", gives false.
            if (type == typeof(bool))
                return text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase);
            // Invariant culture, "hh:mm:ss" or "d.hh:mm:ss"; empty or malformed text throws
            // FormatException.
            if (type == typeof(TimeSpan))
                return TimeSpan.Parse(text, CultureInfo.InvariantCulture);
            // The remaining types here (int, long, decimal and DateTime) go through
            // Convert.ChangeType with the invariant culture. Decimals therefore take a dot, e.g.
            // "0.12" gives 0.12m, and empty text throws.
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }
}
