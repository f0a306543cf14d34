/*
 * Turns short text typed into a box into a date: a keyword such as a weekday name, today,
 * yesterday, or last/next week or month; any string DateTime can parse; or a 6 or 8 digit number
 * read as slash-separated groups. A static dictionary mapping each keyword to an entry is filled
 * on the first call to GetDateValue and reused afterwards. Each entry records the kind of keyword,
 * whether it points forward or back, and for weekdays the target day number. GetDateValue looks up
 * the upper-cased text, falls back to parsing, adds additionalDays to every date it returns, and
 * returns null when nothing fits.
 */
using System;
using System.Collections.Generic;

namespace EJuiceCalculator
{
    /// <summary>
    /// this is primarily used for assisting with date calculations
    /// </summary>
    public class TextBoxShortCut
    {
        /// <summary>
        /// Chooses the case of the switch in GetDateValue; DayOfWeek has no case of its own and is
        /// handled by the default branch.
        /// </summary>
        public KeywordTypes KeyWordType { get; set; }
        /// <summary>
        /// PreviousPeriod makes the offset negative through nextMult, while NextPeriod and AsIs
        /// leave it positive; Today and Yesterday ignore it.
        /// </summary>
        public CalculationStyles CalculationStyle { get; set; }
        /// <summary>
        /// 0 = Sunday, 1=Monday, 2=Tuesday, 3=Wednesday, 4=Thursday, 5=Friday, 6=Saturday
        /// </summary>
        public int DayOfWeekValue { get; set; }

        /// <summary>
        /// A dowValue of -1 marks entries that are not weekdays; only the weekday branch reads
        /// DayOfWeekValue.
        /// </summary>
        public TextBoxShortCut(KeywordTypes kType, CalculationStyles cStyle=CalculationStyles.AsIs, int dowValue=-1)
        {
            KeyWordType = kType;
            CalculationStyle = cStyle;
            DayOfWeekValue = dowValue;
        }

        /// <summary>
        /// Keys are stored in upper case and the input is upper-cased before lookup, so matching
        /// ignores case; the table is built once and shared by all later calls.
        /// </summary>
        static Dictionary<string, TextBoxShortCut> LookupTable;

        public static DateTime? GetDateValue(string keyword, int additionalDays)
        {
            // Dictionary.Add throws ArgumentException on a repeated key, so any alias added here
            // must be unique or the first call fails.
            if (LookupTable == null)
            {
                LookupTable = new Dictionary<string, TextBoxShortCut>();
                LookupTable.Add("T", new TextBoxShortCut(KeywordTypes.Today));
                LookupTable.Add("TODAY", new TextBoxShortCut(KeywordTypes.Today));
                LookupTable.Add("Y", new TextBoxShortCut(KeywordTypes.Yesterday));
                LookupTable.Add("YESTERDAY", new TextBoxShortCut(KeywordTypes.Yesterday));
                LookupTable.Add("LW", new TextBoxShortCut(KeywordTypes.Week, CalculationStyles.PreviousPeriod));
                LookupTable.Add("LASTWEEK", new TextBoxShortCut(KeywordTypes.Week, CalculationStyles.PreviousPeriod));
                LookupTable.Add("NW", new TextBoxShortCut(KeywordTypes.Week, CalculationStyles.NextPeriod));
                LookupTable.Add("NEXTWEEK", new TextBoxShortCut(KeywordTypes.Week, CalculationStyles.NextPeriod));
                LookupTable.Add("LM", new TextBoxShortCut(KeywordTypes.Month, CalculationStyles.PreviousPeriod));
                LookupTable.Add("LASTMONTH", new TextBoxShortCut(KeywordTypes.Month, CalculationStyles.PreviousPeriod));
                LookupTable.Add("NM", new TextBoxShortCut(KeywordTypes.Month, CalculationStyles.NextPeriod));
                LookupTable.Add("NEXTMONTH", new TextBoxShortCut(KeywordTypes.Month, CalculationStyles.NextPeriod));

                // Weekday names with no prefix point forward: they carry NextPeriod and the day
                // number that the default branch compares with today.
                LookupTable.Add("SU", new TextBoxShortCut(KeywordTypes.DayOfWeek,CalculationStyles.NextPeriod, 0));
                LookupTable.Add("SUN", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.NextPeriod, 0));
                LookupTable.Add("SUNDAY", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.NextPeriod, 0));
                LookupTable.Add("M", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.NextPeriod, 1));
                LookupTable.Add("MO", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.NextPeriod, 1));
                LookupTable.Add("MON", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.NextPeriod, 1));
                LookupTable.Add("MONDAY", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.NextPeriod, 1));
                LookupTable.Add("TU", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.NextPeriod, 2));
                LookupTable.Add("TUE", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.NextPeriod, 2));
                LookupTable.Add("TUESDAY", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.NextPeriod, 2));
                LookupTable.Add("W", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.NextPeriod, 3));
                LookupTable.Add("WE", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.NextPeriod, 3));
                LookupTable.Add("WED", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.NextPeriod, 3));
                LookupTable.Add("WEDNESDAY", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.NextPeriod, 3));
                LookupTable.Add("TH", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.NextPeriod, 4));
                LookupTable.Add("THU", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.NextPeriod, 4));
                LookupTable.Add("THURSDAY", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.NextPeriod, 4));
                LookupTable.Add("F", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.NextPeriod, 5));
                LookupTable.Add("FR", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.NextPeriod, 5));
                LookupTable.Add("FRI", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.NextPeriod, 5));
                LookupTable.Add("FRIDAY", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.NextPeriod, 5));
                LookupTable.Add("SA", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.NextPeriod, 6));
                LookupTable.Add("SAT", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.NextPeriod, 6));
                LookupTable.Add("SATURDAY", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.NextPeriod, 6));
                // Names prefixed with L or LAST point backward (PreviousPeriod) to an earlier
                // weekday; the LS and LASTS entries carry day 6.
                LookupTable.Add("LS", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 6));
                LookupTable.Add("LSU", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 0));
                LookupTable.Add("LSUN", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 0));
                LookupTable.Add("LSUNDAY", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 0));
                LookupTable.Add("LMO", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 1));
                LookupTable.Add("LMON", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 1));
                LookupTable.Add("LMONDAY", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 1));
                LookupTable.Add("LTU", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 2));
                LookupTable.Add("LTUE", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 2));
                LookupTable.Add("LTUESDAY", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 2));
                LookupTable.Add("LWE", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 3));
                LookupTable.Add("LWED", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 3));
                LookupTable.Add("LWEDNESDAY", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 3));
                LookupTable.Add("LTH", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 4));
                LookupTable.Add("LTHU", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 4));
                LookupTable.Add("LTHURSDAY", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 4));
                LookupTable.Add("LF", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 5));
                LookupTable.Add("LFR", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 5));
                LookupTable.Add("LFRI", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 5));
                LookupTable.Add("LFRIDAY", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 5));
                LookupTable.Add("LSA", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 6));
                LookupTable.Add("LSAT", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 6));
                LookupTable.Add("LSATURDAY", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 6));
                LookupTable.Add("LASTS", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 6));
                LookupTable.Add("LASTSU", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 0));
                LookupTable.Add("LASTSUN", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 0));
                LookupTable.Add("LASTSUNDAY", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 0));
                LookupTable.Add("LASTMO", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 1));
                LookupTable.Add("LASTMON", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 1));
                LookupTable.Add("LASTMONDAY", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 1));
                LookupTable.Add("LASTTU", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 2));
                LookupTable.Add("LASTTUE", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 2));
                LookupTable.Add("LASTTUESDAY", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 2));
                LookupTable.Add("LASTWE", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 3));
                LookupTable.Add("LASTWED", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 3));
                LookupTable.Add("LASTWEDNESDAY", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 3));
                LookupTable.Add("LASTTH", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 4));
                LookupTable.Add("LASTTHU", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 4));
                LookupTable.Add("LASTTHURSDAY", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 4));
                LookupTable.Add("LASTF", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 5));
                LookupTable.Add("LASTFR", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 5));
                LookupTable.Add("LASTFRI", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 5));
                LookupTable.Add("LASTFRIDAY", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 5));
                LookupTable.Add("LASTSA", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 6));
                LookupTable.Add("LASTSAT", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 6));
                LookupTable.Add("LASTSATURDAY", new TextBoxShortCut(KeywordTypes.DayOfWeek, CalculationStyles.PreviousPeriod, 6));
            }
           // keyword must not be null, since ToUpper is called on it before any check; tbsc stays
           // null when the lookup misses, which sends control to the parsing fallbacks.
           TextBoxShortCut tbsc=null;

            //see if it's a day of the week
            if (!LookupTable.TryGetValue(keyword.ToUpper(), out tbsc))
            {
                // First fallback: any text DateTime.TryParse accepts under the current culture is
                // used directly, with additionalDays added.
                DateTime testDate;
                if (DateTime.TryParse(keyword, out testDate))
                {
                    return testDate.AddDays(additionalDays);
                }

                //no day of the week stuff and can't be parsed as a date - it's techincally possible that this could come in as an int
                decimal testdec;
                // Second fallback is only for numeric text; anything that is neither a parseable
                // date nor a decimal number gives null.
                if (!(decimal.TryParse(keyword, out testdec)))
                {
                    return null;
                }
                //it's a number, but not 6 or 8 charaters long??
                if (keyword.Length != 6 && keyword.Length != 8)
                {
                    // Only 6 or 8 characters split into two two-digit groups followed by a two- or
                    // four-digit tail.
                    return null;
                }



                // Inserts slashes after the first and second pairs, e.g. 123124 becomes 12/31/24
                // and 12312024 becomes 12/31/2024; the current culture decides which pair is the
                // month, and a date that cannot exist returns null.
                if (!DateTime.TryParse(keyword.Substring(0, 2) + "/" + keyword.Substring(2, 2) + "/" + keyword.Substring(4), out testDate))
                {
                    return null;
                }
                else
                {
                    return testDate.AddDays(additionalDays);
                }
            }
            else
            {
                //positive of nagative side of calculation
                int nextMult = 1;
                // nextMult becomes -1 for PreviousPeriod and stays +1 otherwise, which flips the
                // week, month and same-weekday offsets backward.
                if (tbsc.CalculationStyle == CalculationStyles.PreviousPeriod)
                {
                    nextMult = -1;
                }

                switch (tbsc.KeyWordType)
                {
                    case KeywordTypes.Today:
                        // Keyword results start from DateTime.Now, so they keep the current time
                        // of day, unlike a parsed date that has no time part.
                        return DateTime.Now.AddDays(additionalDays);
                    case KeywordTypes.Yesterday:
                        // Yesterday subtracts one day before additionalDays is applied, e.g. Y
                        // with additionalDays 3 gives two days from now.
                        return DateTime.Now.AddDays(additionalDays - 1);
                    case KeywordTypes.Week:
                        // Week moves exactly seven days, e.g. LW with additionalDays 1 gives Now
                        // minus 6 days.
                        return DateTime.Now.AddDays(additionalDays + (7 * nextMult));
                    case KeywordTypes.Month:
                        // AddMonths clamps to the last valid day, so NM on January 31 lands at the
                        // end of February; additionalDays is added after that clamp.
                        DateTime monthAddition=DateTime.Now.AddMonths(nextMult);
                        return monthAddition.AddDays(additionalDays);
                    //something else - day of week keywords
                    default:
                        //Day it already is
                        if ((int)DateTime.Now.DayOfWeek == tbsc.DayOfWeekValue)
                        {
                            // When today is already the target weekday the result is a full week
                            // away and never today: WED on a Wednesday gives +7 and LWED gives -7.
                            return DateTime.Now.AddDays(7 * nextMult + additionalDays);
                        }

                        // Signed gap from today to the target weekday, between -6 and 6; e.g. on a
                        // Wednesday (3), FRI (5) gives 2 and MON (1) gives -2.
                        int diffDays = tbsc.DayOfWeekValue - (int)DateTime.Now.DayOfWeek;
                        if (tbsc.CalculationStyle == CalculationStyles.NextPeriod)
                        {
                            // Forward case: a positive gap is used as it is (Wednesday to FRI is
                            // +2), and a zero-or-negative gap wraps by adding 7 (Wednesday to MON
                            // is 7-2 = +5), so results are 1 to 7 days ahead.
                            if (diffDays > 0)
                            {
                                return DateTime.Now.AddDays(diffDays + additionalDays);
                            }
                            return DateTime.Now.AddDays(7 + diffDays + additionalDays);
                        }
                        // Any style other than NextPeriod lands here and goes backward: a positive
                        // gap wraps by subtracting 7 (Wednesday to LFRI is 2-7 = -5), and a
                        // negative gap is already in the past (Wednesday to LMON is -2).
                        if (diffDays > 0)
                        {
                            return DateTime.Now.AddDays(diffDays - 7 + additionalDays);
                        }
                        return DateTime.Now.AddDays(diffDays + additionalDays);
                }
               

            }




        }




        /// <summary>
        /// Keyword kinds; each has its own switch case except DayOfWeek, which falls to the default
        /// case.
        /// </summary>
        public enum KeywordTypes { Today, Yesterday, Week, Month, DayOfWeek }
        /// <summary>
        /// AsIs is the constructor default; the code tests only for PreviousPeriod to set the sign
        /// and only for NextPeriod to choose the weekday direction.
        /// </summary>
        public enum CalculationStyles { AsIs, NextPeriod, PreviousPeriod }





    }
}
