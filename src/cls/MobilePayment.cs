/*
 * Models mobile payments as two linked objects. MobilePaymentMethod describes a payment method,
 * and MobilePayment holds one method together with an amount and six captured text values. The
 * loading constructor reads one collection-detail row by wid and fills both objects from a single
 * joined query. The Method* properties read and write straight through to the held method object.
 * ShallowCopy duplicates a payment but leaves the original and the copy holding the same method
 * instance.
 */
using RetailPOS.Enums;
using System;
using System.Data;

namespace RetailPOS.cls
{
    public class MobilePaymentMethod
    {
#pragma warning disable
        private PaymentCode _wid;
        private string _name;
        private string _field1Label;
        private string _field2Label;
        private string _field3Label;
        private string _field4Label;
        private string _field5Label;
        private string _field6Label;
        /// <summary>
        /// The apiwid column of this method's paymentmethod row, 0 when that column is null.
        /// </summary>
        private long _apiWid;
        /// <summary>
        /// Set by the loading query when some other paymentmethod row has this method's wid in its
        /// apiwid column.
        /// </summary>
        private bool _isApi;
#pragma warning restore
        public MobilePaymentMethod()
        {
            // Zero is cast to PaymentCode whether or not the enum declares a member with that
            // value.
            _wid = (PaymentCode)0;
            _name = "";
            _field1Label = "";
            _field2Label = "";
            _field3Label = "";
            _field4Label = "";
            _field5Label = "";
            _field6Label = "";
            _apiWid = 0;
            _isApi = false;
        }

        public PaymentCode Wid
        {
            get { return _wid; }
            set { _wid = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Field1Label
        {
            get { return _field1Label; }
            set { _field1Label = value; }
        }

        public string Field2Label
        {
            get { return _field2Label; }
            set { _field2Label = value; }
        }

        public string Field3Label
        {
            get { return _field3Label; }
            set { _field3Label = value; }
        }

        public string Field4Label
        {
            get { return _field4Label; }
            set { _field4Label = value; }
        }

        public string Field5Label
        {
            get { return _field5Label; }
            set { _field5Label = value; }
        }

        public string Field6Label
        {
            get { return _field6Label; }
            set { _field6Label = value; }
        }

        public long ApiWid
        {
            get { return _apiWid; }
            set { _apiWid = value; }
        }

        public bool IsApi
        {
            get { return _isApi; }
            set { _isApi = value; }
        }
    }

    public class MobilePayment
    {
#pragma warning disable
        private MobilePaymentMethod _method;
        private decimal _amount;
        private string _field1Value;
        private string _field2Value;
        private string _field3Value;
        private string _field4Value;
        private string _field5Value;
        private string _field6Value;
#pragma warning restore

        /// <summary>
        /// Resets every field to zero or empty and creates a fresh method object, so a failed
        /// lookup leaves defaults instead of nulls. Calling it on an existing payment also replaces
        /// _method, which detaches it from any ShallowCopy made earlier.
        /// </summary>
        public void init() {
            _method = new MobilePaymentMethod();
            _amount = 0;
            _field1Value = "";
            _field2Value = "";
            _field3Value = "";
            _field4Value = "";
            _field5Value = "";
            _field6Value = "";
        }

        public MobilePayment()
        {
            init();
        }

        public MobilePayment(long wid, bool isPosd, bool isOldData = false)
        {
            init();
            // When isPosd is true, the suffix is spliced into the table name, so the query reads
            // collectiondetail_posd instead of collectiondetail.
            string posdTable = isPosd ? "_posd" : "";
            // P is tied to the detail row D through D.method. The self-join P2 flags isapi when
            // another method lists P as its apiwid. posmobilepayments is left-joined, so a detail
            // without captured values still returns a row with empty fields through COALESCE. wid
            // is concatenated into the text in two places, and isOldData is passed to getdb
            // unchanged.
            DataTable dt = mySQLFunc.getdb(@"
                SELECT COALESCE(D.`method`,200) as `method`, 
	                COALESCE(D.`amount`,0) as `amount`, 
	                COALESCE(P.`name`,'') as `paymentname`, 
	                COALESCE(C.`field1`,'') as `field1`, 
	                COALESCE(C.`field2`,'') as `field2`, 
	                COALESCE(C.`field3`,'') as `field3`, 
	                COALESCE(C.`field4`,'') as `field4`, 
	                COALESCE(C.`field5`,'') as `field5`, 
	                COALESCE(C.`field6`,'') as `field6`,
                    COALESCE(P.`apiwid`,0) as `apiwid`, 
                    IF(P2.`apiwid` IS NULL, 0,1) AS 'isapi'
                FROM  
                    `paymentmethod` as P 
                LEFT JOIN
	                `paymentmethod` P2 
                ON
	                P.`wid` = P2.`apiwid`, 
                    `collectiondetail" + posdTable + @"` as D 
                LEFT JOIN 
                    `posmobilepayments` as C 
                ON 
                    C.`detailid` = D.`wid` AND 
                    C.`detailid` = " + wid + @" 
                WHERE 
                    P.`wid`=D.`method` AND 
                    D.`wid` = " + wid, isOldData);

            // Only the first row is used. The P2 join returns one row per method that names P as
            // its apiwid. With no rows, every field keeps its init value.
            if (dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];
                // The object initializer runs the parameterless constructor first. Because of
                // that, the six labels stay empty, and only the code, name, apiwid and isapi come
                // from the database.
                _method = new MobilePaymentMethod()
                {
                    Wid = (PaymentCode)Convert.ToInt32(row["method"]),
                    Name = row["paymentname"].ToString(),
                    ApiWid = Convert.ToInt32(row["apiwid"]),
                    IsApi = Convert.ToBoolean(row["isapi"])
                };
                _amount = Convert.ToDecimal(row["amount"]);
                _field1Value = row["field1"].ToString();
                _field2Value = row["field2"].ToString();
                _field3Value = row["field3"].ToString();
                _field4Value = row["field4"].ToString();
                _field5Value = row["field5"].ToString();
                _field6Value = row["field6"].ToString();
            }


        }

        /// <summary>
        /// These setters change the held method object. That object is shared with shallow copies,
        /// so a change here also shows up in every copy.
        /// </summary>
        public PaymentCode MethodWid
        {
            get { return _method.Wid; }
            set { _method.Wid = value; }
        }

        public string MethodName
        {
            get { return _method.Name; }
            set { _method.Name = value; }
        }

        public long MethodApiWid
        {
            get { return _method.ApiWid; }
            set { _method.ApiWid = value; }

        }

        public bool MethodIsApi
        {
            get { return _method.IsApi; }
            set { _method.IsApi = value; }
        }

        public decimal Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }

        public string Field1Value
        {
            get { return _field1Value; }
            set { _field1Value = value; }
        }

        public string Field2Value
        {
            get { return _field2Value; }
            set { _field2Value = value; }
        }

        public string Field3Value
        {
            get { return _field3Value; }
            set { _field3Value = value; }
        }

        public string Field4Value
        {
            get { return _field4Value; }
            set { _field4Value = value; }
        }

        public string Field5Value
        {
            get { return _field5Value; }
            set { _field5Value = value; }
        }

        public string Field6Value
        {
            get { return _field6Value; }
            set { _field6Value = value; }
        }

        /// <summary>
        /// MemberwiseClone copies the amount and the value strings, but the copy holds the same
        /// MobilePaymentMethod reference. Setting MethodName on the copy therefore also changes the
        /// original.
        /// </summary>
        public MobilePayment ShallowCopy()
        {
            return (MobilePayment)this.MemberwiseClone();
        }
    }
}
