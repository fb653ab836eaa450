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
}
