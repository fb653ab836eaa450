/*
 * Marker attributes that can only be applied to properties. One stores a SettingType, one stores a
 * client-visibility flag, and EncryptedAttribute carries no data, so its presence on a property is
 * the only signal it gives.
 */
using System;

namespace RetailPOS.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class SettingAttribute : Attribute
    {
        public SettingType Type { set; get; }

        public SettingAttribute(SettingType type)
        {
            Type = type;
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class ClientVisibleSettingAttribute : Attribute
    {
        public bool ClientVisible { set; get; }

        public ClientVisibleSettingAttribute(bool _clientVisible)
        {
            ClientVisible = _clientVisible;
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class EncryptedAttribute : Attribute
    {
    }
}
