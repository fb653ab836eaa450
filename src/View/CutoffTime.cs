/*
 * Shows a dialog for picking the next cutoff time and its effective date, and hands both back
 * through public fields. On load it shows the current cutoff and sets the earliest allowed
 * effective date, which depends on whether sales exist. It closes at once as cancelled when a
 * pending cutoff takes effect today, or when the user declines to replace a pending one. Proceed
 * formats both pickers as strings, shows a notice comparing the new time with the current one, and
 * closes with cancelFlag false. The caller reads effectiveDate, newCutoffTime and cancelFlag after
 * ShowDialog returns.
 */
using System;
using System.Windows.Forms;
using RetailPOS.fnc;
using RetailPOS.cls;

namespace RetailPOS.View
{
    public partial class CutoffTime : BaseForm
    {
        /// <summary>
        /// Set by Proceed in yyyy-MM-dd form from the effective date picker; it stays null until
        /// Proceed runs.
        /// </summary>
        public string effectiveDate;
        /// <summary>
        /// Set by Proceed in 12-hour hh:mm:ss tt form, for example 10:30:00 PM.
        /// </summary>
        public string newCutoffTime;
        /// <summary>
        /// Starts true, so every way of closing reports a cancel except Proceed, the only path that
        /// calls Close(false).
        /// </summary>
        public bool cancelFlag = true;
        /// <summary>
        /// Current cutoff in the same hh:mm:ss tt form as newCutoffTime, so Proceed can compare the
        /// two as plain strings.
        /// </summary>
        string currentCutoffTime;

        public CutoffTime()
        {
            InitializeComponent();
            fncFilter.set_theme_color(this);
            cls.cls_globalfunc.formaddkbkpevent(this);
            // Removes the title-bar buttons, leaving the Close button and Escape as the ways to
            // cancel.
            this.ControlBox = false;
        }

        private void CutoffTime_Load(object sender, EventArgs e)
        {

            // Midnight of today, the base for the earliest effective date: today when no sales
            // exist, tomorrow when they do.
            DateTime todayDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
            string newCutoff = "";
            // Local variable; the public field of the same name is set only by Proceed.
            string effectiveDate = "";
            currentCutoffTime = cls_cutoffdata.GetCurrentCutoff().ToString("hh:mm:ss tt");
            currentTimeLabel.Text = currentCutoffTime;
            // An empty string means no pending cutoff is stored; otherwise it is a date string
            // that Convert.ToDateTime parses.
            effectiveDate = cls_cutoffdata.GetNewCutoffEffectiveDate();
            if (mySQLFunc.CheckSalesIfExist())
            {
                // Value is set before MinDate, so a stored date earlier than tomorrow is then
                // raised to MinDate by the picker.
                effectiveDateTimePicker.Value = Convert.ToDateTime(effectiveDate == "" ? todayDate.AddDays(1).ToString() : effectiveDate);
                effectiveDateTimePicker.MinDate = todayDate.AddDays(1);
            } else
            {
                effectiveDateTimePicker.MinDate = todayDate;
                effectiveDateTimePicker.Value = todayDate;
            }
            if (effectiveDate != "")
            {
                effectiveDate = Convert.ToDateTime(effectiveDate).ToString("yyyy-MM-dd");
                newCutoff = cls_cutoffdata.GetNewCutoffTime();
                // A pending cutoff that takes effect today can't be changed here, so the dialog
                // closes as cancelled and Load stops.
                if (Convert.ToDateTime(effectiveDate).Date == DateTime.Now.Date)
                {
                    fncFilter.alert("There's a new cutoff that will implement today!");
                    Close(true);
                    return;
                }
                // Declining closes the dialog as cancelled. Accepting keeps the pending time in
                // newCutoff, so the time picker starts from it.
                if (!fncFilter.ConfirmYesNo("NEW CUTOFF: " + newCutoff + "\t EFFECTIVE DATE: " + effectiveDate + "\n\nThere's an existing new cutoff, do you want to change it?"))
                {
                    Close(true);
                    return;
                }

            }

            // A time-only string converts to that time on today's date; with no pending cutoff the
            // picker starts at 12:00:00 AM.
            cutoffDateTimePicker.Value = Convert.ToDateTime(newCutoff == "" ? "00:00:00" : newCutoff);



        }



        private void Proceed()
        {
            // The 12-hour format matches currentCutoffTime, so the equality check below works on
            // strings.
            this.newCutoffTime = cutoffDateTimePicker.Value.ToString("hh:mm:ss tt");
            this.effectiveDate = effectiveDateTimePicker.Value.ToString("yyyy-MM-dd");

            // Choosing the current time again returns without closing, so the dialog stays open
            // and cancelFlag stays true.
            if (this.currentCutoffTime == this.newCutoffTime)
            {
                return; //no changes sa cutofftime
            }

            string newCutoffFromDate = this.effectiveDate + " " + this.newCutoffTime;
            string currentCutoffFromDate = this.effectiveDate + " " + this.currentCutoffTime;

            string message = "";
            DateTime start, end;

            // Parsing time-only strings puts both on the same day, so only TimeOfDay is compared.
            // Example: current 10:00:00 PM and new 11:00:00 PM give res 1 and the gap message; new
            // 09:00:00 PM gives res -1.
            DateTime.TryParse(this.newCutoffTime, out end); //change
            DateTime.TryParse(this.currentCutoffTime, out start); //current

            int res = TimeSpan.Compare(end.TimeOfDay, start.TimeOfDay);
            if (res == 1)
            {
                message = "POS can't use between " + currentCutoffFromDate + " and " + newCutoffFromDate + ". \n\nNew cutoff time will take effect on " + newCutoffFromDate +
                    ". \n\nPlease inform to client that they need to z-read before " + currentCutoffFromDate + ".";
            }
            else if (res == -1)
            {
                message = "New cutoff time will take effect on " + newCutoffFromDate + ". \n\nPlease inform to client that they need to z-read before " + newCutoffFromDate + ".";
            }

            // An effective date of today replaces either message above. It is only possible when
            // Load set MinDate to today, that is, when no sales exist.
            if (effectiveDate == DateTime.Now.Date.ToString("yyyy-MM-dd"))
            {
                message = "New cutoff time will take effect today!\n" + newCutoffFromDate + "";
            }


            fncFilter.alert(message);
            // Closing with false is the signal the caller uses to save the new cutoff.
            this.Close(false);
        }

        private void CutoffTime_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on in the designer, so these keys reach the form even while a picker
            // has focus.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.F1)
            {
                this.Proceed();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close(true);
            }
        }

        /// <summary>
        /// Overload of Close that records the outcome first, so the caller can read cancelFlag
        /// after ShowDialog returns.
        /// </summary>
        private void Close(bool cancelled)
        {
            this.cancelFlag = cancelled;
            this.Close();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close(true);
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            this.Proceed();
        }

        /// <summary>
        /// Disposes the designer components together with the form.
        /// </summary>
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
