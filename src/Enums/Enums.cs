namespace RetailPOS.Enums
{
    /// <summary>
    /// How the business day moves when a new cut-off time takes effect: IdleTime when the new
    /// cut-off is later than the current one, BackwardTime when it is earlier.
    /// </summary>
    public enum CutoffTransitionType
    {
        NormalTime,
        IdleTime,
        BackwardTime
    }

    /// <summary>
    /// Where the terminal keeps its data: its own database, or the branch server's.
    /// </summary>
    public enum PosSyncMode
    {
        PosOwnDb,
        BranchDb
    }

    /// <summary>
    /// Payment methods by their `paymentmethod.wid` (and `collectiondetail.method`). The mobile
    /// methods are 200 and up; ALIPAY and WECHATPAY are the manual ones whose `apiwid` points at
    /// their online (API) method.
    /// </summary>
    public enum PaymentCode
    {
        ALIPAY = 201,
        WECHATPAY = 202,
        ALIPAYPAPI = 203,
        WECHATPAYAPI = 204
    }

    /// <summary>
    /// Outcome of a gateway call. Values above 1 are failures that WeChatApi.IsWeChatErrorDisplayed
    /// shows.
    /// </summary>
    public enum ResponseStatus
    {
        OK = 0,
        Nothing = 1,
        NoInternet = 2,
        Error = 3
    }

    /// <summary>
    /// The buttons an alert shows.
    /// </summary>
    public enum ErrorFormButtonType
    {
        Escape
    }

    /// <summary>
    /// The terminal reports of the readings screen; the description is the report's title.
    /// </summary>
    public enum ReportType
    {
        [System.ComponentModel.Description("Z-READING")]
        ZReading,
        [System.ComponentModel.Description("CASHIER ACCOUNTABILITY")]
        CashierAccountability,
        [System.ComponentModel.Description("TERMINAL ACCOUNTABILITY")]
        TerminalAccountability,
        [System.ComponentModel.Description("HOURLY SALES")]
        HourlySales,
        [System.ComponentModel.Description("DAILY SALES")]
        DailySales,
        [System.ComponentModel.Description("DEPARTMENT SALES")]
        DepartmentSales,
        [System.ComponentModel.Description("VAT SALES")]
        VatSales,
        [System.ComponentModel.Description("NON-VAT SALES")]
        NONVatSales,
        [System.ComponentModel.Description("SENIOR/PWD SALES")]
        SeniorPWDSales,
        [System.ComponentModel.Description("BIR DAILY Z-READING")]
        BIRDetailed,
        [System.ComponentModel.Description("BIR MONTHLY Z-READING")]
        BIRSummary
    }

    /// <summary>
    /// The receipt and reading layout (setting PrintReceiptFormat): None is the till's own.
    /// </summary>
    public enum PrintFormat
    {
        [System.ComponentModel.Description("Default")]
        None,
        [System.ComponentModel.Description("Custom 76mm journal")]
        Custom_76mm_journal,
        [System.ComponentModel.Description("Custom JNF 57mm")]
        Custom_JNF_57mm
    }

    /// <summary>
    /// The mall the terminal sends its sales files to (setting Accreditation); None sends nothing.
    /// </summary>
    public enum MallKeyword
    {
        [System.ComponentModel.Description("None")]
        None,
        [System.ComponentModel.Description("Galvovel")]
        GALVOVEL,
        [System.ComponentModel.Description("Star Mall")]
        STARMALL,
        [System.ComponentModel.Description("Vista Mall")]
        VISTAMALL,
        [System.ComponentModel.Description("Cathay Land")]
        CATHAYLAND,
        [System.ComponentModel.Description("Farmers")]
        FARMERS,
        [System.ComponentModel.Description("Shangri-La")]
        SHANGRILA,
        [System.ComponentModel.Description("SM")]
        SM,
        [System.ComponentModel.Description("Megaworld")]
        MEGAWORLD,
        [System.ComponentModel.Description("Lanvetor")]
        LANVETOR,
        [System.ComponentModel.Description("Greenfield")]
        GREENFIELD,
        [System.ComponentModel.Description("Festival Mall")]
        FESTIVALMALL,
        [System.ComponentModel.Description("Ayala Land")]
        AYALALAND,
        [System.ComponentModel.Description("Ever Commonwealth")]
        EVERCOM
    }

    /// <summary>
    /// Where the accreditation files go; AllAvailable is every place set for the mall.
    /// </summary>
    public enum GenerationMode
    {
        [System.ComponentModel.Description("None")]
        None,
        [System.ComponentModel.Description("Local")]
        Local,
        [System.ComponentModel.Description("Network")]
        Network,
        [System.ComponentModel.Description("FTP")]
        FTP,
        [System.ComponentModel.Description("All Available")]
        AllAvailable
    }

    /// <summary>
    /// The mall files of a day.
    /// </summary>
    public enum AccredReportType
    {
        [System.ComponentModel.Description("Daily")]
        Daily,
        [System.ComponentModel.Description("Hourly")]
        Hourly,
        [System.ComponentModel.Description("Discount")]
        Discount
    }

    /// <summary>
    /// GenerateAccredReport's modes: a preview, one day (with eod: the unsent days), a range.
    /// </summary>
    public enum ReportMode
    {
        PREVIEW,
        SINGLE_DAY,
        MULTIPLE_DAY
    }

    /// <summary>
    /// Accred_GenerationMethod: this terminal's sales, or the branch's terminals together.
    /// </summary>
    public enum GenerationMethod
    {
        [System.ComponentModel.Description("Per Terminal")]
        PerTerminal,
        [System.ComponentModel.Description("Consolidated")]
        Consolidated
    }
}
