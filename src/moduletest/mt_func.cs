/*
 * Runs a Z-read in one of four ways: isposd chooses between the posd object and the plain Z-read
 * routines, and mt.printreceipt chooses between printing and zreadFunc's generate calls.
 */
using RetailPOS.fnc;
using System;

namespace RetailPOS.moduletest
{    
    static class mt_func
    {
        #region Z-READ

        public static void MakeZRead(bool isposd)
        {
            cls.cls_posd posd = new cls.cls_posd();

            if (isposd)
            {
                if (mt.printreceipt)
                    posd.print_reading_posd(DateTime.Now, 3, 0);
                else
                    zreadFunc.generate_posxyzread(DateTime.Now, 3, true);
            }
            else
            {
                if (mt.printreceipt)
                    fncHardware.print_zread(DateTime.Now);
                else
                    zreadFunc.generate_posxyzread_firstday(3, false);
            }
        }

        #endregion
    }
}
