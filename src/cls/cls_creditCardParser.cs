/*
 * Extracts the cardholder name, card number and expiry from raw magnetic-stripe text. It first
 * tries a pattern made of an optional track 1 followed by track 2. If that fails, it tries a bare
 * "digits=YYMM" pattern, and when neither matches it throws NullReferenceException. Expiry is
 * built as the first of the month, with the year taken as 2000 plus YY and month 00 read as
 * December. Track 2 values override track 1 values.
 */
using System;
using System.Text.RegularExpressions;

namespace RetailPOS.cls
{
    public class cls_creditCardParser
    {
        public string Name { get; private set; }
        public string Number { get; private set; }
        public DateTime ExpirationDate { get; private set; }

        /// <summary>
        /// Parses magnetic stripe track 1 and/or track 2 data.
        /// </summary>
        /// <param name="input">Raw swiped card data</param>
        public cls_creditCardParser(string input)
        {
            // Groups 2 to 5 hold the track 1 number, name, YY and MM. Groups 6, 8 and 9 hold the
            // track 2 number, YY and MM.
            Regex format = new Regex(@"([%]B(\d+)[>^]([\w/\s.]+)[.\s>^]*(\d{2})(\d{2})\d*[?][\n\r])?[;](\d+)([=](\d{2})(\d{2})(\d+)?)?([=](\d+))?[?]");
            // CRLF becomes LF, so the single [\n\r] between the track 1 '?' and ';' can match.
            input = input.Replace("\r\n", "\n");

            var matches = format.Matches(input);

            if (matches == null || matches.Count == 0)
            {
                format = new Regex(@"(\d+)[=](\d{2})(\d{2})(\d+)?");

                matches = format.Matches(input);

                if (matches == null || matches.Count == 0)
                {
                    throw new NullReferenceException();
                }

                Name = "";
                Number = matches[0].Groups[1].ToString();
                int month;
                month = int.TryParse(matches[0].Groups[3].ToString(), out month) ? month : 0;
                // Input "1234=2703" gives number 1234 and expiry 2027-03-01. A month above 12
                // throws ArgumentOutOfRangeException here because this path has no catch.
                ExpirationDate = new DateTime(int.Parse(matches[0].Groups[2].ToString()) + 2000, (month == 0) ? 12 : month, 1);

                return;
            }

          

            try
            {
                Number = matches[0].Groups[2].ToString();

                // "DOE/JOHN" becomes "JOHN DOE". A name without a slash is kept as it is, after
                // trimming.
                string[] nameParts = matches[0].Groups[3].ToString().Split('/');

                Name = nameParts[0].Trim();
                if (nameParts.Length > 1)
                {
                    Name = nameParts[1].Trim() + " " + Name;
                }

                int month;
                month = int.TryParse(matches[0].Groups[5].ToString(), out month) ? month : 0;

                ExpirationDate = new DateTime(int.Parse(matches[0].Groups[4].ToString()) + 2000, (month == 0) ? 12 : month, 1);
            }
            catch
            {

            }

            // When track 2 carries no expiry, the date construction throws and the catch keeps the
            // track 1 expiry.
            try
            {
                int month;
                month = int.TryParse(matches[0].Groups[9].ToString(), out month) ? month : 0;
                ExpirationDate = new DateTime(int.Parse(matches[0].Groups[8].ToString()) + 2000, (month == 0) ? 12 : month, 1);
            }
            catch
            {

            }

            // The track 2 number always replaces the track 1 number.
            Number = matches[0].Groups[6].ToString();
        }
    }
}
