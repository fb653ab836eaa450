using System.ComponentModel;

namespace RetailPOS
{
    /// <summary>
    /// The tabs of POS Config: each setting carries one. Encrypted marks no tab of its own.
    /// </summary>
    public enum SettingType
    {
        [Description("POS Settings")]
        POSSettings,
        [Description("Readings")]
        Readings,
        Encrypted
    }
}
