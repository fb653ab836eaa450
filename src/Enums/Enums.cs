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
}
