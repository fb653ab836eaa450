/*
 * Maps a description string back to a PrintFormat member by reading each member's Description
 * attribute through reflection.
 */
using System;
using System.ComponentModel;

namespace RetailPOS.Enums
{
    public static class PrintFormatHelper
    {
        public static PrintFormat getByDescription(string printReceiptFormat)
        {
            foreach (PrintFormat pf in Enum.GetValues(typeof(PrintFormat)))
            {
                System.Reflection.FieldInfo fi = pf.GetType().GetField(pf.ToString());
                DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
                // Members without a Description are skipped; matching is exact and case-sensitive,
                // and the first matching member in enum order wins.
                if (attributes.Length > 0 && attributes[0].Description == printReceiptFormat)
                {
                    return pf;
                }
            }
            // Input that matches no member's description yields PrintFormat.None.
            return PrintFormat.None;
        }
    }
}
