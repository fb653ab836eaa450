/*
 * Holds one day's sales-report figures as plain settable properties with no validation; the empty
 * constructor leaves the strings null and every number zero.
 */
using System;

namespace RetailPOS.Entities
{
    public class BIRReport
    {
        public DateTime Date { get; set; }
        public decimal NetSales { get; set; }
        /// <summary>
        /// Receipt numbers are kept as strings, so nothing here compares or orders them
        /// numerically.
        /// </summary>
        public string BeginningOR { get; set; }
        public string EndingOR { get; set; }
        public int ReadCount { get; set; }
        public decimal OldGrandTotal { get; set; }
        public decimal NewGrandTotal { get; set; }
        public decimal SalesOverRun { get; set; }
        public decimal SalesOverFlow { get; set; }
        public decimal VATableSales { get; set; }
        public decimal NonVatSales { get; set; }
        public decimal VATExemptSales { get; set; }

        public BIRReport()
        {
            
        }
    }
}
