/*
 * Holds one reading's terminal, branch, date, StartOR and EndOR, old and new grand totals, and
 * read count, and checks the reading against stored data. Both constructors copy the terminal and
 * branch from cls_globalvariables, and the parameterless one leaves the other strings empty and
 * ReadCount at zero. CheckDiscrepancy first compares the reading with the last stored reading. If
 * that comparison fails, it decides instead by the last generated Posd date.
 */
using System;

namespace RetailPOS.cls
{
    class ReadingInfo
    {
        public string TerminalNo;
        public string BranchID;
        public string Date;
        public string StartOR;
        public string EndOR;
        public string OldGrandtotal;
        public string NewGrandtotal;
        public int ReadCount;

        public ReadingInfo()
        {
            TerminalNo = cls_globalvariables.Terminal;
            BranchID = cls_globalvariables.BranchId;
            Date = "";
            StartOR = "";
            EndOR = "";
            OldGrandtotal = "";
            NewGrandtotal = "";
            ReadCount = 0;
        }
        public ReadingInfo(string _date, string _startOR, string _endOR, string _oldGrandTotal, string _newGrandTotal, int _readCount)
        {
            TerminalNo = cls_globalvariables.Terminal;
            BranchID = cls_globalvariables.BranchId;
            Date = _date;
            StartOR = _startOR;
            EndOR = _endOR;
            OldGrandtotal = _oldGrandTotal;
            NewGrandtotal = _newGrandTotal;
            ReadCount = _readCount;
        }

        public bool CheckDiscrepancy()
        {
            try
            {
                bool result = true;
                ReadingInfo lastReadInfo = mySQLFunc.GetLastReadingInfo();
                // An empty or unparsable Date throws here. The catch then logs the error and
                // returns false.
                DateTime currentDate = Convert.ToDateTime(this.Date);

                // The first result stays true only when the last reading's date is on or after
                // this Date and its EndOR is at least this EndOR. For example, a last reading
                // dated yesterday with EndOR 120 against today with EndOR 150 gives false.
                if (lastReadInfo.Date == "")
                    result = false;
                else
                    if (Convert.ToDateTime(lastReadInfo.Date).Date < currentDate.Date || Convert.ToInt64(lastReadInfo.EndOR) < Convert.ToInt64(this.EndOR))
                    result = false;

                if (result == false)
                {
                    DateTime latestPOSdDate = mySQLFunc.GetLastGeneratedPosdDate(Convert.ToInt16(TerminalNo));
                    // If the returned date equals 1000-01-01, the false result stands. Otherwise,
                    // the result becomes true when this Date lies between the last Posd date and
                    // today inclusive. In the example above, a last Posd date of yesterday makes
                    // the result true.
                    if (latestPOSdDate != new DateTime(1000, 1, 1))
                    {
                        result = currentDate.Date >= latestPOSdDate.Date && currentDate.Date <= DateTime.Now.Date;
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                mySQLFunc.WriteToErrorLog(ex.ToString());
                return false;
            }
        }
    }
}
