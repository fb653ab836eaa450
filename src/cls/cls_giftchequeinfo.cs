/*
 * Holds one gift cheque's id, number, barcode, amount, validity dates, branch and status.
 * Newtonsoft attributes bind the private fields to JSON keys, and callers read the values through
 * getters. An instance is filled from a gift cheque payment row, copied from another instance, or
 * given all eight values at once.
 */
using System;

namespace RetailPOS.cls
{
    public class cls_giftchequeinfo
    {
        [Newtonsoft.Json.JsonProperty("branchid")]
        private int BranchId;

        [Newtonsoft.Json.JsonProperty("wid")]
        private long wid;

        [Newtonsoft.Json.JsonProperty("chequebarcode")]
        private string chequebarcode;

        /// <summary>
        /// Serialized under the key chequeno, not under the field's own name.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("chequeno")]
        private string giftchequeno;

        [Newtonsoft.Json.JsonProperty("amount")]
        private decimal amount;

        [Newtonsoft.Json.JsonProperty("validdatefrom")]
        private DateTime validFrom;

        [Newtonsoft.Json.JsonProperty("validdateto")]
        private DateTime validTo;

        [Newtonsoft.Json.JsonProperty("status")]
        private int Status;

        /// <summary>
        /// The validity dates are not set here, so they keep DateTime.MinValue.
        /// </summary>
        public cls_giftchequeinfo()
        {
            this.BranchId = 0;
            this.wid = 0;
            this.chequebarcode = "";
            this.giftchequeno = "";
            this.amount = 0;
            this.Status = 0;
        }

        /// <summary>
        /// Reads only wid, cheque number and amount from the first payment row whose
        /// collectiondetailid equals wid_d. The barcode stays null, the dates stay at MinValue, and
        /// branch and status stay zero. If no row matches, wid and amount stay 0 and the number
        /// stays empty.
        /// </summary>
        public cls_giftchequeinfo(long wid_d, bool isposd,bool isOldData = false)
        {
            this.wid = 0;
            this.giftchequeno = "";
            this.amount = 0;

            // isposd switches the query to the _posd table; isOldData is handed to getdb
            // unchanged.
            System.Data.DataTable dt = mySQLFunc.getdb(string.Format(@"SELECT * FROM `posgiftchequepayment`" + (isposd ? "_posd" : "") + @"
                            WHERE `collectiondetailid` = " + wid_d + @" LIMIT 1"),isOldData);
            if (dt.Rows.Count > 0)
            {
                System.Data.DataRow dr = dt.Rows[0];
                this.wid = Convert.ToInt64(dr["wid"]);
                this.giftchequeno = dr["giftchequeno"].ToString();
                this.amount = Convert.ToDecimal(dr["amount"]);
            }
        }

        public long GetWid()
        {
            return wid;
        }

        public string GetChequeNo()
        {
            return giftchequeno;
        }

        public decimal GetAmount()
        {
            return amount;
        }

        public string GetChequeBarcode()
        {
            return chequebarcode;
        }

        public DateTime GetValidDateFrom()
        {
            return validFrom;
        }

        public DateTime GetValidDateTo()
        {
            return validTo;
        }

        public int GetStatus(){
            return Status;
        }

        public int GetBranchId()
        {
            return BranchId;
        }


        /// <summary>
        /// Copies all eight fields from the given instance into this one.
        /// </summary>
        public void SetGiftCheque(cls_giftchequeinfo giftchequeinfo)
        {
            SetGiftChequeInfo(giftchequeinfo.wid, giftchequeinfo.giftchequeno, giftchequeinfo.chequebarcode, giftchequeinfo.amount,giftchequeinfo.validFrom, giftchequeinfo.validTo, giftchequeinfo.BranchId, giftchequeinfo.Status);
        }


        public void SetGiftChequeInfo(long wid, string chequeNo, string barcode, decimal amount, DateTime validFrom, DateTime validTo, int branchId, int status)
        {
            this.wid = wid;
            this.giftchequeno = chequeNo;
            this.chequebarcode = barcode;
            this.amount = amount;
            this.validFrom = validFrom;
            this.validTo = validTo;
            this.BranchId = branchId;
            this.Status = status;
        }

        /// <summary>
        /// MemberwiseClone copies every field. All fields are value types or immutable strings, so
        /// a later setter call on either object leaves the other unchanged.
        /// </summary>
        public cls_giftchequeinfo ShallowCopy()
        {
            return (cls_giftchequeinfo)this.MemberwiseClone();
        }
    }
}
