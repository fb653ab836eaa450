/*
 * Shows a toolbar of pickers and buttons above a preview box, all built in code. Print and Preview
 * pass the chosen dates, report type, hour window and copy count to GenerateTerminalReport, along
 * with a print flag and the preview box. The X- and Z-Reading buttons call Reading with type 1 or
 * 3, which works on the business day given by the cut-off rather than the calendar date.
 */
using RetailPOS.cls;
using RetailPOS.Enums;
using RetailPOS.fnc;
using RetailPOS.Reports.Services;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RetailPOS.Reports
{
    /// <summary>
    /// Readings and reports (menu F3): the X- and Z-reading of the current business day, and the
    /// terminal reports (GenerateTerminalReport) of a date range, printed or previewed.
    /// </summary>
    public class frmGenerateReadings : BaseForm
    {
        public DateTimePicker dtpFrom = new DateTimePicker { Format = DateTimePickerFormat.Short };
        public DateTimePicker dtpTo = new DateTimePicker { Format = DateTimePickerFormat.Short };
        public ComboBox cbReportType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 220 };
        /// <summary>
        /// Both hour pickers run from 0 to 23, and by default they select 0 through 23, so a report
        /// covers every hour of each day.
        /// </summary>
        public NumericUpDown nudHourFrom = new NumericUpDown { Maximum = 23, Width = 50 };
        public NumericUpDown nudHourTo = new NumericUpDown { Maximum = 23, Value = 23, Width = 50 };
        /// <summary>
        /// Allows 1 to 10 copies, starting at 1.
        /// </summary>
        public NumericUpDown nudPrintCount = new NumericUpDown { Minimum = 1, Maximum = 10, Value = 1, Width = 50 };
        public PictureBox pbPreview = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.White };
        public Button btnPrint = new Button { Text = "Print", AutoSize = true };
        public Button btnPreview = new Button { Text = "Preview", AutoSize = true };
        public Button btnXReading = new Button { Text = "X-Reading", AutoSize = true };
        public Button btnZReading = new Button { Text = "Z-Reading", AutoSize = true };

        public frmGenerateReadings()
        {
            Name = "frmGenerateReadings";
            Text = "Readings and Reports";
            KeyPreview = true;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(640, 600);
            fncFilter.set_theme_color(this);
            // Every ReportType value is listed, so the cast of SelectedItem in Report always gets
            // a ReportType.
            cbReportType.DataSource = Enum.GetValues(typeof(ReportType));
            var bar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            Func<string, Label> label = text => new Label { Text = text, AutoSize = true, ForeColor = cls_uidesign.RegularForeColor };
            foreach (Control control in new Control[] { label("From"), dtpFrom, label("To"), dtpTo,
                cbReportType, label("Hours"), nudHourFrom, nudHourTo, label("Copies"), nudPrintCount,
                btnPreview, btnPrint, btnXReading, btnZReading })
                bar.Controls.Add(control);
            // The Fill box is added before the Top bar so that the bar takes its strip first and
            // the preview fills only the space left below it.
            Controls.Add(pbPreview);
            Controls.Add(bar);
            btnPrint.Click += (s, e) => Report(true);
            btnPreview.Click += (s, e) => Report(false);
            btnXReading.Click += (s, e) => Reading(1);
            btnZReading.Click += (s, e) => Reading(3);
            // Escape reaches this handler even when a child control has focus, because KeyPreview
            // is set above.
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) Close(); };
        }

        private void Report(bool print)
        {
            // Both dates lose their time of day here, so the hour limits come only from the two
            // hour pickers.
            new GenerateTerminalReport(dtpFrom.Value.Date, dtpTo.Value.Date, print, (ReportType)cbReportType.SelectedItem, pbPreview,
                (int)nudHourFrom.Value, (int)nudHourTo.Value, (int)nudPrintCount.Value).Run();
        }

        /// <summary>
        /// Generates and prints the reading of readtype (1 X, 3 Z) of the current business day. It
        /// first catches up the Z-readings of the days missed, and a day has one Z-reading only.
        /// </summary>
        private void Reading(int readtype)
        {
            // The day comes from the cut-off for the current time. It is used for the duplicate
            // check, the log entry and the print range.
            DateTime day = cls_cutoffdata.GetCutOffByDateTime(DateTime.Now).Date;
            // Only Z-readings are checked, so an X-reading can be generated any number of times a
            // day.
            if (readtype == 3 && zreadFunc.Zread_exist(day, 3))
            {
                fncFilter.alert("Z-reading for " + day.ToString("yyyy-MM-dd") + " is already generated!");
                return;
            }
            // The catch-up runs for both X and Z, and it runs before the current reading is
            // generated.
            zreadFunc.generate_ungenerated_readings(3);
            zreadFunc.generate_posxyzread(DateTime.Now, readtype, false);
            LOGS.LOG_PRINT((readtype == 1 ? "X" : "Z") + "-reading generated for " + day.ToString("yyyy-MM-dd"));
            // The start and end of the printed range are the same business day.
            fncHardware.print_read(readtype, day, day);
            // This step runs only for a Z-reading, and only after the reading has printed.
            if (readtype == 3)
                zreadFunc.After_Reading_Process(DateTime.Now, 3);
        }
    }
}
