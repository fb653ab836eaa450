using RetailPOS.cls;
using RetailPOS.fnc;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;

namespace RetailPOS
{
    /// <summary>
    /// Text for the receipt printer, a line at a time, StringWidth characters wide (set by the
    /// paper: 40, 42 or 64). Print sends the lines written so far to the paper and ActivateCutter
    /// cuts it off: the receipt goes as one document to the printer the setting ReceiptPrinter
    /// names.
    /// </summary>
    public class ReceiptPrinterHelper
    {
        public int StringBufferWidth { get; set; }
        public int StringFullWidth { get; set; }
        public int StringWidth { get; set; }
        public int LineSpacing { get; set; }

        private bool large;
        private List<KeyValuePair<string, bool>> lines = new List<KeyValuePair<string, bool>>();
        private List<KeyValuePair<string, bool>> paper = new List<KeyValuePair<string, bool>>();

        public ReceiptPrinterHelper(int widthChars)
        {
            StringFullWidth = widthChars;
            StringWidth = widthChars;
        }

        public void LargeFont() { large = true; }
        public void NormalFont() { large = false; }
        /// <summary>12 characters an inch: the normal pitch these lines are drawn in.</summary>
        public void CPI12() { }

        public void WriteLines(string text)
        {
            WriteLines(text, StringAlignment.Near);
        }

        public void WriteLines(string text, StringAlignment alignment)
        {
            foreach (string line in (text ?? "").Split('\n'))
                lines.Add(new KeyValuePair<string, bool>(new string(' ', StringBufferWidth) + Align(line.TrimEnd('\r'), StringWidth, alignment), large));
        }

        public void WriteRepeatingCharacterLine(char c)
        {
            WriteLines(new string(c, StringWidth));
        }

        /// <summary>
        /// One line a row, the cells side by side in columns of the widths given.
        /// </summary>
        public void WriteTable(DataTable table, StringAlignment[] alignments, int[] widths)
        {
            foreach (DataRow row in table.Rows)
            {
                string line = "";
                for (int i = 0; i < widths.Length && i < table.Columns.Count; i++)
                    line += Align(row[i].ToString(), widths[i], i < alignments.Length ? alignments[i] : StringAlignment.Near);
                WriteLines(line);
            }
        }

        private static string Align(string text, int width, StringAlignment alignment)
        {
            if (text.Length >= width)
                return text.Substring(0, width);
            if (alignment == StringAlignment.Far)
                return text.PadLeft(width);
            if (alignment == StringAlignment.Center)
                return text.PadLeft((width + text.Length) / 2).PadRight(width);
            return text.PadRight(width);
        }

        public void Print()
        {
            paper.AddRange(lines);
            lines.Clear();
        }

        public void ActivateCutter()
        {
            var doc = new PrintDocument();
            doc.DocumentName = "Receipt";
            doc.PrintPage += (sender, e) => Draw(e.Graphics);
            fncHardware.start_print(doc);
            paper.Clear();
        }

        /// <summary>
        /// Draws the lines written so far (printed or not) from the top of g; returns the height.
        /// </summary>
        public int Draw(Graphics g)
        {
            float y = 5;
            using (var bold = new Font(fncHardware.font_Content, FontStyle.Bold))
            {
                var all = new List<KeyValuePair<string, bool>>(paper);
                all.AddRange(lines);
                foreach (var line in all)
                {
                    Font font = line.Value ? bold : fncHardware.font_Content;
                    g.DrawString(line.Key, font, Brushes.Black, 5, y);
                    y += font.GetHeight(g) + LineSpacing;
                }
            }
            return (int)Math.Ceiling(y);
        }
    }
}
