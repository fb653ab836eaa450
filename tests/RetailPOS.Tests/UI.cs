using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RetailPOS.Tests
{
    /// <summary>
    /// Reaches a form's controls by name, and answers a dialog that the code under test opens
    /// modally, as the person at the till would.
    /// </summary>
    static class UI
    {
        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// A key pressed on the control (a form with KeyPreview gets its children's keys): its
        /// KeyDown, then for Enter its KeyPress.
        /// </summary>
        public static void Press(Control control, Keys key)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new KeyEventArgs(key) });
            if (key == Keys.Enter)
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new KeyPressEventArgs('\r') });
        }

        /// <summary>
        /// The lines print sends to the printer, as the PDFs CUPS writes under ~/PDF meanwhile hold
        /// them (each line trimmed, its runs of spaces made one), once count of them are written.
        /// </summary>
        public static string Printed(Action print, int count = 1)
        {
            string folder = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            Directory.CreateDirectory(folder);
            // Printouts of earlier steps still in the print queue are not this one's.
            for (int i = 0; i < 120 && Process.Start(new ProcessStartInfo("lpstat", "-o") { UseShellExecute = false, RedirectStandardOutput = true }).StandardOutput.ReadToEnd() != ""; i++)
                System.Threading.Thread.Sleep(250);
            string[] before = Directory.GetFiles(folder);
            print();
            Encoding latin1 = Encoding.GetEncoding(28591);
            string[] files = { };
            for (int i = 0; i < 60 && (files.Length < count || !files.All(f => File.ReadAllText(f, latin1).TrimEnd().EndsWith("%%EOF"))); i++)
            {
                System.Threading.Thread.Sleep(250);
                files = Directory.GetFiles(folder).Except(before).ToArray();
            }
            // The page's strings in order; a new line at each move down (T*, Td or TD with a y, Tm).
            var text = new StringBuilder();
            foreach (string file in files)
                foreach (Match stream in Regex.Matches(File.ReadAllText(file, latin1), "stream\r?\n(.*?)endstream", RegexOptions.Singleline))
                {
                    byte[] data = latin1.GetBytes(stream.Groups[1].Value);
                    try
                    {
                        using (var page = new StreamReader(new DeflateStream(new MemoryStream(data, 2, data.Length - 2), CompressionMode.Decompress), latin1))
                            foreach (Match op in Regex.Matches(page.ReadToEnd(), @"\[(.*?)\]\s*TJ|(\((?:\\.|[^\\)])*\))\s*Tj|(-?[\d.]+) T[dD]|T\*|Tm", RegexOptions.Singleline))
                                text.Append(op.Groups[3].Success ? (decimal.Parse(op.Groups[3].Value, CultureInfo.InvariantCulture) == 0 ? "" : "\n") : op.Value.StartsWith("T") ? "\n"
                                    : string.Concat(Regex.Matches(op.Groups[1].Value + op.Groups[2].Value, @"\(((?:\\.|[^\\)])*)\)").Cast<Match>().Select(run => Regex.Replace(run.Groups[1].Value, @"\\(.)", "$1"))));
                    }
                    catch (IOException) { }
                    text.Append("\n");
                }
            return string.Concat(text.ToString().Split('\n').Select(line => Regex.Replace(line, " +", " ").Trim()).Where(line => line != "").Select(line => line + "\n"));
        }

        public static void OnNextDialog<T>(Action<T> answer) where T : Form
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                timer.Dispose();
                answer(form);
            };
            timer.Start();
        }
    }
}
