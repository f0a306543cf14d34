namespace SelroFen
{
    using System;
    using System.Globalization;

    /// <summary>
    /// Constants common to many classes
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Custom numeric formats always keep one integer digit and the fixed decimals, e.g. 3.456
        /// shows as "3.46" and 0.5 with "###0.000" as "0.500"; the labels are appended after the
        /// number.
        /// </summary>
        public const string NicotineFormat = "#0.00";
        public const string NicotineLabel = " mg";

        public const string PercentageFormat = "#0.00";
        public const string PercentageLabel = "%";

        public const string DropsFormat = "###0.0";
        public const string DropsLabel = " Drops";

        public const string GramsFormat = "###0.000";
        public const string GramsLabel = " g";

        public const string MLFormat = "###0.000";
        public const string MLLabel = " ml";

        /// <summary>
        /// "C" takes the symbol and decimals from the current culture.
        /// </summary>
        public const string MoneyFormat = "C";  // Localized currency format

        public const decimal DefaultPGWeight = 1.038M;
        public const decimal DefaultVGWeight = 1.26M;
        public const decimal DefaultNicWeight = 1.01M;
        public const decimal DefaultWeight = 1.0M;

        /// <summary>
        /// Analyzes a string and returns a date based on the value of the string. Options include:
        /// T                Today
        /// Y                Yesterday
        /// LW               Last Week
        /// LM               Last Month
        /// Each keyword may be followed by +NUMBER or -NUMBER to add or subtract that many days
        /// Anything Else    Assume the string is a valid Date description, parses and returns the result if valid
        /// </summary>
        /// <param name="dateString">The string to be analyzed</param>
        /// <returns>The Date interpretation of the string, or null if it can't be interpreted</returns>
        public static DateTime? GetDateValue(string dateString)
        {
            // Some date strings are keywords.  Evaluate these first
            // The keywords accept additional parameters in the form of +/-nbr which changes the result
            // by that number of days
            dateString = dateString.Trim().ToUpper().Replace(" ", string.Empty);

            // The input is already trimmed, upper-cased and stripped of spaces, so "t + 3" arrives
            // as "T+3"; null input throws at Trim. Keywords match by prefix, so any text starting
            // with T or Y never reaches DateTime.TryParse and returns null unless its remainder is
            // empty, a sign or an integer.
            DateTime newTime = DateTime.Now;
            // Keyword results keep the current time of day.
            if (dateString.StartsWith("T"))
            {
                newTime = DateTime.Now;
                dateString = dateString.Substring(1);
            }
            else if (dateString.StartsWith("Y"))
            {
                newTime = DateTime.Now.AddDays(-1);
                dateString = dateString.Substring(1);
            }
            else if (dateString.StartsWith("LW"))
            {
                newTime = DateTime.Now.AddDays(-7);
                dateString = dateString.Substring(2);
            }
            else if (dateString.StartsWith("LM"))
            {
                // AddMonths clamps to the shorter month, so the 31st moves to the last day of the
                // previous month.
                newTime = DateTime.Now.AddMonths(-1);
                dateString = dateString.Substring(2);
            }
            else
            {
                // Not a special case, parse the date as usual
                CultureInfo currInfo = CultureInfo.CurrentCulture;
                // Day/month order in numeric dates follows the current culture; plain dates take
                // no offset.
                if (!DateTime.TryParse(dateString, currInfo, System.Globalization.DateTimeStyles.None, out newTime))
                {
                    // Can't create a valid date, return invalid
                    return null;
                }

                return newTime;
            }

            // Else false, we know the first chars were a keyword (T, Y, LW, or LM). Did
            // we get any parameters for +/- a number of days?
            if (dateString == "")
            {
                // No, we got something like 'T' or 'Y', return the calculated result
                return newTime;
            }

            // No sign means add, so "T5" is five days from now.
            int sign = 1;
            if (dateString.StartsWith("-"))
            {
                sign = -1;
                dateString = dateString.Substring(1);
            }
            else if (dateString.StartsWith("+"))
            {
                sign = 1;
                dateString = dateString.Substring(1);
            }

            // A lone sign returns the base date, e.g. "Y-" is yesterday.
            if (dateString == "")
            {
                // No, we got something like 'T' or 'Y-'
                return newTime;
            }

            // The remaining string should parse into a number of days to add or subtract
            int offset;
            // int.TryParse accepts its own sign, so "T--3" gives +3 days; non-digits or values
            // outside int give null.
            if (!int.TryParse(dateString, out offset))
            {
                // Unable to parse it, return an invalid date
                return null;
            }

            // Date is calculated, just return it
            newTime = newTime.AddDays(sign * offset);
            return newTime;
        }

        /// <summary>
        /// Compares two values and returns 1 if value1 is greater, -1 if it is smaller, or 0 if they are the same
        /// </summary>
        /// <param name="value1">The first value</param>
        /// <param name="value2">The second</param>
        /// <returns>1 if value1 is Greater, -1 if value1 is less, 0 if they differ only by rounding</returns>
        public static int TestAndIgnoreRounding(decimal value1, decimal value2)
        {
            if (value1 == value2)
            {
                // exact same, so no funny business
                return 0;
            }

            // These values might be rounded, double check and ignore any rounding errors
            decimal test = value1 - value2;
            if (test < 0)
            {
                if (test < -.000001m)
                {
                    return -1;
                }
                else
                {
                    return 0;
                }
            }
            else // Else false, test Greater than Zero
            {
                if (test > .000001m)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
        }
    }
}
