using RetailPOS.accreditation;
using RetailPOS.cls;
using RetailPOS.Enums;
using RetailPOS.fnc;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace RetailPOS.accreditation
{
    public partial class AccreditationSalesReport : BaseForm
    {
        /// <summary>
        /// Checks every terminal for an EOD on each day, then writes the mall files for days where
        /// all terminals have one.
        /// </summary>
        private bool Generate_Consolidated(DateTime dtFrom, DateTime dtTo)
        {
            //START NOTIFICATION
            DataTable _tNote = new DataTable();
            _tNote.Columns.Add("Date");
            _tNote.Columns.Add("Status");
            _tNote.Columns.Add("Note");
            //END NOTIFCATION

            //Check if settings is complete
            if (!checkIfCompleteAccredDetails(cls_globalvariables.Accreditation))
            {
                fncFilter.alert(cls_globalvariables.warning_missing_accred_setting);
                return false;
            }
            // Terminal number 0 is left out of the EOD check.
            var terminals = mySQLFunc.getdb_branch("SELECT `terminalno` FROM `terminal` WHERE `terminalno` <> 0");
            if (terminals.Rows.Count == 0)
            {
                fncFilter.alert("No Terminal Available");
                return false;
            }

            string terminal = "";
            List<string> nonGeneratedTerminals = new List<string>();

            var mall = Enum.GetName(typeof(MallKeyword), cls_globalvariables.Accreditation);

            if (dtFrom <= dtTo)
            {
                try
                {
                    foreach (DateTime day in EachDay(dtFrom, dtTo))
                    {
                        //Check every terminal for this day
                        string notgeneratedterminalnos = "";
                        foreach (DataRow row in terminals.Rows)
                        {
                            terminal = row["terminalno"].ToString();
                            //Check if terminal has an EOD for this day
                            if (!zreadFunc.Zread_exist_accred(day, terminal))
                            {
                                // A terminal is recorded once, on the first day it lacks an EOD,
                                // and listed on each day it lacks one.
                                if (!nonGeneratedTerminals.Contains(terminal))
                                    nonGeneratedTerminals.Add(terminal);
                                notgeneratedterminalnos += "[" + terminal + "]";
                            }
                        }

                        if (notgeneratedterminalnos != "")
                        {
                            notgeneratedterminalnos = "No EOD on ff terminal(s)." + notgeneratedterminalnos;
                            _tNote.Rows.Add("[" + day.Date.ToString("yyyy-MM-dd") + "]", "FAILED", notgeneratedterminalnos);
                        }
                        else
                        {
                            _tNote.Rows.Add("[" + day.Date.ToString("yyyy-MM-dd") + "]", "SUCCESS", "");
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Days left unchecked have no FAILED row, so nothing is generated after an
                    // error.
                    MessageBox.Show(ex.Message);
                    return false;
                }

            }
            else
            {
                // When dtFrom is after dtTo, no day is checked and "All" is recorded instead of
                // terminal numbers.
                nonGeneratedTerminals.Add("All");
            }



            if (mall == MallKeyword.AYALALAND.ToString())
            {
                // Each day is written under the folder of its own year.
                string DrivePath = cls_globalvariables.Accred_LocalDrivePath + dtFrom.ToString("yyyy") + "/";

                foreach (DateTime day in EachDay(dtFrom, dtTo))
                {
                    DrivePath = cls_globalvariables.Accred_LocalDrivePath + day.ToString("yyyy") + "/";
                    // The bracketed text must match the Date values written to _tNote in the loop
                    // above, or the FAILED lookup below never finds a match.
                    var date = day.Date.ToString("[yyyy-MM-dd]");

                    //Check if there is no FAILED status
                    if (!_tNote.AsEnumerable().Any(row
                        => date == row.Field<String>("Date")
                        && row.Field<String>("Status") == "FAILED"))
                    {
                        // The batch number is advanced before the daily and hourly files for this
                        // day are sent.
                        incrementBatchNumber(day);
                        SendToPath(DrivePath, day, accredFunc.Type.Daily, true);
                        SendToPath(DrivePath, day, accredFunc.Type.Hourly, true);

                        if (chckBoxWConsolidated.Checked)
                        {
                            fncHardware.printpage_AccredSummary(null, null, null, day, true);
                        }
                    }
                }
            }
            else
            {
                fncFilter.alert("No branch consolidator for this accreditation");
            }

            // The result box is shown only when at least one day was checked.
            if (_tNote.Rows.Count > 0)
            {
                fncFilter.resultbox(_tNote);
            }

            // Failed days do not make this return false; only missing accreditation settings, an
            // empty terminal list or an error while checking the EODs do.
            return true;
        }


        private DataTable GetBranchTerminals(DateTime dateTime)
        {
            return mySQLFunc.getdb_branch("SELECT `terminalno` FROM `terminal`");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
