namespace RetailPOS.cls
{
    /// <summary>
    /// The printer's shared names, imported with `using static` by the report services.
    /// </summary>
    public static class cls_hardware
    {
    }
}
