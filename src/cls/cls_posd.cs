using RetailPOS.fnc;
using System;
using System.Drawing.Printing;

namespace RetailPOS.cls
{
    /// <summary>
    /// The POSD readings: kept in posxyzread_posd beside the terminal's own.
    /// </summary>
    public class cls_posd
    {
        /// <summary>
        /// Generates the POSD reading of readtype (1 X, 3 Z) of the business day date falls in and
        /// prints it.
        /// </summary>
        public bool print_reading_posd(DateTime date, int readtype, int userwid)
        {
            zreadFunc.generate_posxyzread(date, readtype, true);
            DateTime day = cls_cutoffdata.GetCutOffByDateTime(date).Date;
            var doc = new PrintDocument();
            doc.DocumentName = "POSD Reading";
            doc.PrintPage += (sender, e) => fncHardware.printpage_read(sender, e, null, readtype, day, day, true, userwid);
            return fncHardware.start_print(doc);
        }
    }
}
