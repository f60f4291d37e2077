/*
 * Date and time helpers: they find the Monday of a week, read a date from the leading digits of a
 * string, give Czech (or English and Slovak) day and month names, turn decimal hours into hh:mm,
 * build quoted time text or Null for a statement, give the year's bounds, and format and parse
 * TimeSpan values. TimeSpanToString is the shared formatter, and both TimeAsStringToTimeSQL and
 * CheckData.TimeSpanField send their parsed TimeSpan through it. Several helpers catch their own
 * exceptions and return an empty string or DateTime.MinValue, while StringToTimeSpan and the year
 * helpers let exceptions escape. The only shared state is the read-only regex used by
 * StringToTimeSpan.
 */
using System;
using System.Text.RegularExpressions;

namespace mirator
{
    public class DateTimeTools
    {

        /// <summary>
        /// Steps back one day at a time until it reaches Monday and drops the time of day, so a
        /// Wednesday afternoon maps to midnight two days earlier and a Monday maps to its own
        /// midnight. Weeks are therefore taken as Monday to Sunday, and a Sunday goes back six
        /// days.
        /// </summary>
        public static System.DateTime FirstDayOfWeek(System.DateTime datDatum)
        {
            System.DateTime datDatumBezCasu;
            System.DayOfWeek testDayOfWeek = System.DayOfWeek.Monday;


            if (datDatum.DayOfWeek != testDayOfWeek)
            {

                DateTime tempDate;
                // The loop body is empty because all the work is in the step, which runs at most
                // six times.
                for (tempDate = datDatum; tempDate.DayOfWeek != testDayOfWeek; tempDate = tempDate.AddDays(-1))
                { }

                datDatumBezCasu = tempDate;
            }
            else
            {
                datDatumBezCasu = datDatum;
            }

            // .Date applies to both branches, so the time part is always removed.
            return datDatumBezCasu.Date;

        }


        /// <summary>
        /// Reads the first six characters of strRC as a two-digit year, month and day. Null, short
        /// or non-numeric input, or an impossible date, returns DateTime.MinValue instead of
        /// throwing, so callers must compare the result with that value.
        /// </summary>
        public static System.DateTime DatumNarozeniZRC(string strRC)
        {
            int intDen;
            string strMesic;
            int intRok;
            int intRokKonec;
            int intRokTest;
            int intMesic;
            DateTime datDatumNarozeni;
            DateTime datTemp = System.DateTime.MinValue;


            try
            {
                intDen = 0;
                strMesic = string.Empty;
                intRok = 0;
                intRokKonec = 0;
                intRokTest = 0;
                intMesic = 0;

                string strRok = strRC.Substring(0, 2);
                strMesic = strRC.Substring(2, 2);
                intDen = int.Parse(strRC.Substring(4, 2));

                intRokKonec = int.Parse(strRok);

                datTemp = System.DateTime.Now;
                // The last two digits of the current year set the century pivot. A two-digit year
                // up to that value goes into the 2000s and a larger one into the 1900s, so with a
                // current two-digit year of 30, 25 gives 2025 and 45 gives 1945; the pivot is read
                // from the clock on each call.
                intRokTest = int.Parse(datTemp.Year.ToString().Substring(2, 2));

                if (intRokKonec <= intRokTest)
                    intRok = 2000 + intRokKonec;
                else
                    intRok = 1900 + intRokKonec;

                intMesic = int.Parse(strMesic);

                // Month values above 70, above 50 or above 12 are lowered by 70, 50 or 20
                // respectively, so 3, 23, 53 and 73 all give month 3. The order matters: testing
                // 50 first would turn 73 into 23.
                if (intMesic > 70)
                    intMesic = intMesic - 70;
                else if (intMesic > 50)
                    intMesic = intMesic - 50;
                else if (intMesic > 12)
                    intMesic = intMesic - 20;

                // A month or day still invalid after the shifts, for example a month field of 35
                // that becomes 15, makes the constructor throw, and the catch returns MinValue.
                datDatumNarozeni = new DateTime(intRok, intMesic, intDen);


                return datDatumNarozeni;
            }
            catch
            {
                return System.DateTime.MinValue;
            }
        }


        /// <summary>
        /// Parses strDatum with Convert.ToDateTime under the current culture and returns the Czech
        /// day name, abbreviated when bolKratkyNazev is true. Text that cannot be parsed gives an
        /// empty string. A null string does not fail: Convert.ToDateTime reads it as
        /// DateTime.MinValue, which is a Monday.
        /// </summary>
        public static string DenTydne1(string strDatum, bool bolKratkyNazev)
        {
            string strDenTydne = string.Empty;
            int intDenTydne = 0;

            try
            {
                intDenTydne = (int)Convert.ToDateTime(strDatum).DayOfWeek;

                // DayOfWeek numbers Sunday as 0 through Saturday as 6, so the seven cases cover
                // every parsed date.
                switch (intDenTydne)
                {
                    case 0:
                        {
                            if (bolKratkyNazev)
                                strDenTydne = "Ne";
                            else
                                strDenTydne = "Neděle";
                            break;
                        }

                    case 1:
                        {
                            if (bolKratkyNazev)
                                strDenTydne = "Po";
                            else
                                strDenTydne = "Pondělí";
                            break;
                        }

                    case 2:
                        {
                            if (bolKratkyNazev)
                                strDenTydne = "Út";
                            else
                                strDenTydne = "Úterý";
                            break;
                        }

                    case 3:
                        {
                            if (bolKratkyNazev)
                                strDenTydne = "St";
                            else
                                strDenTydne = "Středa";
                            break;
                        }

                    case 4:
                        {
                            if (bolKratkyNazev)
                                strDenTydne = "Čt";
                            else
                                strDenTydne = "Čtvrtek";
                            break;
                        }

                    case 5:
                        {
                            if (bolKratkyNazev)
                                strDenTydne = "Pá";
                            else
                                strDenTydne = "Pátek";
                            break;
                        }

                    case 6:
                        {
                            if (bolKratkyNazev)
                                strDenTydne = "So";
                            else
                                strDenTydne = "Sobota";
                            break;
                        }
                }

                return strDenTydne;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Gives the same names as DenTydne1 but takes a DateTime directly, so no parsing or
        /// culture is involved.
        /// </summary>
        public static string DenTydne2(System.DateTime datDatum, bool bolKratkyNazev)
        {
            string strDenTydne = string.Empty;
            int intDenTydne = 0;

            try
            {
                intDenTydne = (int)datDatum.DayOfWeek;

                switch (intDenTydne)
                {
                    case 0:
                        {
                            if (bolKratkyNazev)
                                strDenTydne = "Ne";
                            else
                                strDenTydne = "Neděle";
                            break;
                        }

                    case 1:
                        {
                            if (bolKratkyNazev)
                                strDenTydne = "Po";
                            else
                                strDenTydne = "Pondělí";
                            break;
                        }

                    case 2:
                        {
                            if (bolKratkyNazev)
                                strDenTydne = "Út";
                            else
                                strDenTydne = "Úterý";
                            break;
                        }

                    case 3:
                        {
                            if (bolKratkyNazev)
                                strDenTydne = "St";
                            else
                                strDenTydne = "Středa";
                            break;
                        }

                    case 4:
                        {
                            if (bolKratkyNazev)
                                strDenTydne = "Čt";
                            else
                                strDenTydne = "Čtvrtek";
                            break;
                        }

                    case 5:
                        {
                            if (bolKratkyNazev)
                                strDenTydne = "Pá";
                            else
                                strDenTydne = "Pátek";
                            break;
                        }

                    case 6:
                        {
                            if (bolKratkyNazev)
                                strDenTydne = "So";
                            else
                                strDenTydne = "Sobota";
                            break;
                        }
                }

                return strDenTydne;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Převod DateTime na textovou proměnnou
        /// </summary>
        /// <param name="datDatum">Proměnná datového typu DateTime</param>
        /// <param name="bolKratkyNazev">True = krátký název dne</param>
        /// <param name="strJazyk">cs-CZ, EN, SK</param>
        public static string DenTydne(System.DateTime datDatum, bool bolKratkyNazev, string strJazyk)
        {
            string strDenTydne = string.Empty;
            int intDenTydne = 0;

            try
            {
                intDenTydne = (int)datDatum.DayOfWeek;

                // Language matching is exact and case-sensitive: only "EN" and "SK" select English
                // and Slovak, and any other value, including "cs-CZ", "en" or null, gives Czech.
                switch (strJazyk)
                {
                    case "EN":
                        {
                            // English full names, or three-letter abbreviations when
                            // bolKratkyNazev is true.
                            switch (intDenTydne)
                            {
                                case 0:
                                    {
                                        if (bolKratkyNazev) { strDenTydne = "Sun"; }
                                        else { strDenTydne = "Sunday"; }

                                        break;
                                    }

                                case 1:
                                    {
                                        if (bolKratkyNazev) { strDenTydne = "Mon"; }
                                        else { strDenTydne = "Monday"; }

                                        break;
                                    }

                                case 2:
                                    {
                                        if (bolKratkyNazev) { strDenTydne = "Tue"; }
                                        else { strDenTydne = "Tuesday"; }

                                        break;
                                    }

                                case 3:
                                    {
                                        if (bolKratkyNazev) { strDenTydne = "Wed"; }
                                        else { strDenTydne = "Wednesday"; }

                                        break;
                                    }

                                case 4:
                                    {
                                        if (bolKratkyNazev) { strDenTydne = "Thu"; }
                                        else { strDenTydne = "Thursday"; }

                                        break;
                                    }

                                case 5:
                                    {
                                        if (bolKratkyNazev) { strDenTydne = "Fri"; }
                                        else { strDenTydne = "Friday"; }

                                        break;
                                    }

                                case 6:
                                    {
                                        if (bolKratkyNazev) { strDenTydne = "Sat"; }
                                        else { strDenTydne = "Saturday"; }

                                        break;
                                    }
                            }

                            break;
                        }

                    case "SK":
                        {
                            switch (intDenTydne)
                            {
                                case 0:
                                    {
                                        if (bolKratkyNazev) { strDenTydne = "Ne"; }
                                        else { strDenTydne = "Nedeľa"; }
                                        break;
                                    }

                                case 1:
                                    {
                                        if (bolKratkyNazev) { strDenTydne = "Po"; }
                                        else { strDenTydne = "Pondelok"; }
                                        break;
                                    }

                                case 2:
                                    {
                                        if (bolKratkyNazev) { strDenTydne = "Ut"; }
                                        else { strDenTydne = "Utorok"; }
                                        break;
                                    }

                                case 3:
                                    {
                                        if (bolKratkyNazev) { strDenTydne = "St"; }
                                        else { strDenTydne = "Streda"; }
                                        break;
                                    }

                                case 4:
                                    {
                                        if (bolKratkyNazev) { strDenTydne = "Št"; }
                                        else { strDenTydne = "Štvrtok"; }
                                        break;
                                    }

                                case 5:
                                    {
                                        if (bolKratkyNazev) { strDenTydne = "Pi"; }
                                        else { strDenTydne = "Piatok"; }
                                        break;
                                    }

                                case 6:
                                    {
                                        if (bolKratkyNazev) { strDenTydne = "So"; }
                                        else { strDenTydne = "Sobota"; }
                                        break;
                                    }
                            }

                            break;
                        }

                    default:
                        {
                            switch (intDenTydne)
                            {
                                case 0:
                                    {
                                        if (bolKratkyNazev) { strDenTydne = "Ne"; }
                                        else { strDenTydne = "Neděle"; }
                                        break;
                                    }

                                case 1:
                                    {
                                        if (bolKratkyNazev) { strDenTydne = "Po"; }
                                        else { strDenTydne = "Pondělí"; }
                                        break;
                                    }

                                case 2:
                                    {
                                        if (bolKratkyNazev) { strDenTydne = "Út"; }
                                        else { strDenTydne = "Úterý"; }
                                        break;
                                    }

                                case 3:
                                    {
                                        if (bolKratkyNazev) { strDenTydne = "St"; }
                                        else { strDenTydne = "Středa"; }
                                        break;
                                    }

                                case 4:
                                    {
                                        if (bolKratkyNazev) { strDenTydne = "Čt"; }
                                        else { strDenTydne = "Čtvrtek"; }
                                        break;
                                    }

                                case 5:
                                    {
                                        if (bolKratkyNazev) { strDenTydne = "Pá"; }
                                        else { strDenTydne = "Pátek"; }
                                        break;
                                    }

                                case 6:
                                    {
                                        if (bolKratkyNazev) { strDenTydne = "So"; }
                                        else { strDenTydne = "Sobota"; }
                                        break;
                                    }
                            }

                            break;
                        }
                }

                return strDenTydne;
            }
            catch
            {
                return string.Empty;
            }
        }


        /// <summary>
        /// Returns the lower-case Czech month name; Month is always 1 to 12, so one case always
        /// matches.
        /// </summary>
        public static string MesicZData(System.DateTime datDatum)
        {

            string strMesic = string.Empty;
            int intMesic = 0;

            try
            {
                intMesic = datDatum.Month;

                switch (intMesic)
                {
                    case 1:
                        {
                            strMesic = "leden";
                            break;
                        }

                    case 2:
                        {
                            strMesic = "únor";
                            break;
                        }

                    case 3:
                        {
                            strMesic = "březen";
                            break;
                        }

                    case 4:
                        {
                            strMesic = "duben";
                            break;
                        }

                    case 5:
                        {
                            strMesic = "květen";
                            break;
                        }

                    case 6:
                        {
                            strMesic = "červen";
                            break;
                        }

                    case 7:
                        {
                            strMesic = "červenec";
                            break;
                        }

                    case 8:
                        {
                            strMesic = "srpen";
                            break;
                        }

                    case 9:
                        {
                            strMesic = "září";
                            break;
                        }

                    case 10:
                        {
                            strMesic = "říjen";
                            break;
                        }

                    case 11:
                        {
                            strMesic = "listopad";
                            break;
                        }

                    case 12:
                        {
                            strMesic = "prosinec";
                            break;
                        }
                }

                return strMesic;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Splits decimal hours into whole hours and rounded minutes, each printed with at least
        /// two digits: 1.5 gives "01:30" and 2.25 gives "02:15". Convert.ToDecimal throws for NaN
        /// or infinity, and that exception is not caught here.
        /// </summary>
        public static string StringTimeHHmmFromDouble(double dblCasVHodinach, string strReturnedFormat)
        {

            string strAnswer = string.Empty;

            decimal decHours = Convert.ToDecimal(dblCasVHodinach);


            decimal decCelaHodina;
            decCelaHodina = 0;
            decimal decZbytekDoCelehoCasu;
            decZbytekDoCelehoCasu = 0;

            decCelaHodina = Math.Truncate(decHours);

            // Rounding goes half away from zero, so half a minute rounds up, and a fraction close
            // to a whole hour can round to 60.
            decZbytekDoCelehoCasu = Math.Round((decHours - decCelaHodina) * 60, 0, MidpointRounding.AwayFromZero);

            // Carries a rounded 60 into the hour: 1.999 gives 59.94, which rounds to 60, so the
            // result is "02:00" rather than "01:60". Math.Sign moves the carry the right way for
            // negative input.
            if (Math.Abs(decZbytekDoCelehoCasu) == 60)
            {
                decCelaHodina = decCelaHodina + Math.Sign(decZbytekDoCelehoCasu);
                decZbytekDoCelehoCasu = 0;
            }

            if (strReturnedFormat == "HH:mm:ss")
                strAnswer = string.Format("{0:00}", decCelaHodina) + ":" + string.Format("{0:00}", decZbytekDoCelehoCasu);
            else
                strAnswer = string.Format("{0:00}", decCelaHodina) + ":" + string.Format("{0:00}", decZbytekDoCelehoCasu);

            return strAnswer;

        }

        /// <summary>
        /// Returns a single-quoted 24-hour time taken from the DateTime, with the date part
        /// dropped. A null value becomes the word Null when bolAllowNull is true, and otherwise the
        /// quoted zero time. bolPridejCarkuZa appends ", " so several values can be chained into a
        /// list.
        /// </summary>
        public static string DateTimeToStringTimeHHmmssToSQL(System.Nullable<System.DateTime> datTime, bool bolAllowNull, bool bolPridejCarkuZa)
        {

            // Never reassigned, so every fallback literal in this method is the zero time.
            TimeSpan tsDatTime = TimeSpan.Zero;
            string strAnswer = string.Empty;

            if (datTime != null)
            {
                try
                {
                    strAnswer = string.Format("{0:HH:mm:ss}", datTime);
                    strAnswer = "'" + strAnswer + "'";
                }
                catch
                {
                    if (bolAllowNull == true)
                        strAnswer = "Null";
                    else
                        strAnswer = "'" + string.Format(@"{0:hh\:mm\:ss}", tsDatTime) + "'";
                }
            }
            else
            {
                if (bolAllowNull == true)
                    strAnswer = "Null";
                else
                    strAnswer = "'" + string.Format(@"{0:hh\:mm\:ss}", tsDatTime) + "'";
            }

            if (bolPridejCarkuZa == true)
                strAnswer = strAnswer + ", ";

            return strAnswer;
        }


        /// <summary>
        /// Parses strTime with TimeSpan.Parse and quotes it as HH:mm:ss through TimeSpanToString.
        /// Empty or unparsable text becomes Null or the quoted zero time, depending on
        /// bolAllowNull, and ", " is appended when bolPridejCarkuZa is set.
        /// </summary>
        public static string TimeAsStringToTimeSQL(string strTime, bool bolAllowNull, bool bolPridejCarkuZa)
        {

            TimeSpan tsDatTime = TimeSpan.Zero;
            string strAnswer = string.Empty;




            if (!string.IsNullOrEmpty(strTime))
            {
                try
                {
                    // TimeSpanToString prints the hours component, so days are dropped:
                    // "1.02:03:04" gives '02:03:04'. A negative time keeps its leading minus
                    // inside the quotes.
                    strAnswer = mirator.DateTimeTools.TimeSpanToString(TimeSpan.Parse(strTime), "HH:mm:ss");
                    strAnswer = "'" + strAnswer + "'";
                }
                catch
                {
                    if (bolAllowNull == true)
                        strAnswer = "Null";
                    else
                        strAnswer = "'" + string.Format(@"{0:hh\:mm\:ss}", tsDatTime) + "'";
                }
            }
            else
            {
                if (bolAllowNull == true)
                    strAnswer = "Null";
                else
                    strAnswer = "'" + string.Format(@"{0:hh\:mm\:ss}", tsDatTime) + "'";
            }

            if (bolPridejCarkuZa == true)
                strAnswer = strAnswer + ", ";

            return strAnswer;
        }


        /// <summary>
        /// Returns January 1 of the current year shifted by intPosunRoku years, for example -1 for
        /// the previous year; a shift that leaves the years 1 to 9999 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static System.DateTime PrvniDenRoku(int intPosunRoku)
        {
            System.DateTime datDatum;

            datDatum = new DateTime(DateTime.Today.Year + intPosunRoku, 1, 1);

            return datDatum;
        }

        /// <summary>
        /// December 31 of the same shifted year at midnight, so later times on that day fall after
        /// the returned value.
        /// </summary>
        public static System.DateTime PosledniDenRoku(int intPosunRoku)
        {
            System.DateTime datDatum;

            datDatum = new DateTime(DateTime.Today.Year + intPosunRoku, 12, 31);

            return datDatum;
        }

        /// <summary>
        /// Formats a possibly negative TimeSpan: null gives an empty string, the sign is written
        /// once at the front, and every component is printed as an absolute value, so -1 h 30 min
        /// in "HH:mm" gives "-01:30". The "H" formats leave the hours unpadded and the "t" formats
        /// count whole days into the hours. Any other format, including null, falls back to the
        /// TimeSpan's own ToString.
        /// </summary>
        public static string TimeSpanToString(TimeSpan? timCas, string strFormat)
        {
            string strAnswer = string.Empty;

            string aaStrHodiny = string.Empty;
            string bbStrMinuty = string.Empty;
            string cc5sOsekundy = string.Empty;
            string strZamporneCislo = string.Empty;

            if (timCas == null)
                return strAnswer;

            if (timCas.Value.Ticks < 0) strZamporneCislo = "-";

            switch (strFormat ?? "")
            {
                case "H:mm":
                    {
                        // Hours is the part within a day, so 1 day 2 h 5 min prints "2:05" here;
                        // only the "t" formats include the days.
                        aaStrHodiny = string.Format("{0:0}", Math.Abs(timCas.Value.Hours));
                        bbStrMinuty = string.Format("{0:00}", Math.Abs(timCas.Value.Minutes));
                        strAnswer = strZamporneCislo + aaStrHodiny + ":" + bbStrMinuty;
                        break;
                    }

                case "HH:mm":
                    {
                        aaStrHodiny = string.Format("{0:00}", Math.Abs(timCas.Value.Hours));
                        bbStrMinuty = string.Format("{0:00}", Math.Abs(timCas.Value.Minutes));
                        strAnswer = strZamporneCislo + aaStrHodiny + ":" + bbStrMinuty;
                        break;
                    }

                case "H:mm:ss":
                    {
                        aaStrHodiny = string.Format("{0:0}", Math.Abs(timCas.Value.Hours));
                        bbStrMinuty = string.Format("{0:00}", Math.Abs(timCas.Value.Minutes));
                        cc5sOsekundy = string.Format("{0:00}", Math.Abs(timCas.Value.Seconds));
                        strAnswer = strZamporneCislo + aaStrHodiny + ":" + bbStrMinuty + ":" + cc5sOsekundy;
                        break;
                    }

                case "HH:mm:ss":
                    {
                        aaStrHodiny = string.Format("{0:00}", Math.Abs(timCas.Value.Hours));
                        bbStrMinuty = string.Format("{0:00}", Math.Abs(timCas.Value.Minutes));
                        cc5sOsekundy = string.Format("{0:00}", Math.Abs(timCas.Value.Seconds));

                        strAnswer = strZamporneCislo + aaStrHodiny + ":" + bbStrMinuty + ":" + cc5sOsekundy;

                        break;
                    }

                case "tH:mm":
                    {
                        // TotalHours is made positive and then truncated, so 1 day 2 h 5 min gives
                        // "26:05" and -1.5 h gives "-1:30".
                        aaStrHodiny = string.Format("{0:0}", Math.Truncate(Math.Abs(timCas.Value.TotalHours)));
                        bbStrMinuty = string.Format("{0:00}", Math.Abs(timCas.Value.Minutes));
                        strAnswer = strZamporneCislo + aaStrHodiny + ":" + bbStrMinuty;
                        break;
                    }

                case "tHH:mm":
                    {
                        aaStrHodiny = string.Format("{0:00}", Math.Truncate(Math.Abs(timCas.Value.TotalHours)));
                        bbStrMinuty = string.Format("{0:00}", Math.Abs(timCas.Value.Minutes));
                        strAnswer = strZamporneCislo + aaStrHodiny + ":" + bbStrMinuty;
                        break;
                    }

                default:
                    {
                        // Uses the default TimeSpan text, for example "1.02:05:00" for 1 day 2 h 5
                        // min.
                        strAnswer = timCas.ToString();
                        break;
                    }
            }

            return strAnswer;
        }


        /// <summary>
        /// Must match the whole string: digits, optionally followed by a colon and more digits. "7"
        /// and "7:30" match, while "7:30:00", spaces or a sign do not; group 1 holds the hours and
        /// group 3 the minutes.
        /// </summary>
        static readonly Regex myTimePattern = new Regex(@"^(\d+)(\:(\d+))?$");

        /// <summary>
        /// Parses hours and optional minutes into a TimeSpan with no 24-hour limit, so "30:15"
        /// gives 1 day 6 h 15 min. Null input, text that does not match and minutes above 59 throw
        /// rather than return null. A digit run too long for an int makes int.Parse throw
        /// OverflowException.
        /// </summary>
        public static TimeSpan? StringToTimeSpan(string strCas)
        {
            if (strCas == null)
                throw new ArgumentNullException("s");

            Match match = myTimePattern.Match(strCas);

            if (!match.Success)
                throw new ArgumentOutOfRangeException("s");

            string hours = match.Groups[1].Value;
            // A missing minutes group becomes "00", so "7" gives 7:00. A single minute digit is
            // padded on the right, so "1:5" gives 1 h 50 min.
            string minutes = match.Groups[3].Value.PadRight(2, '0');

            int h = int.Parse(hours);
            int m = int.Parse(minutes);

            // Minutes above 59, such as in "1:75", throw here.
            if (m < 0 || m > 59)
                throw new ArgumentOutOfRangeException("s");

            return new System.TimeSpan(h, m, 0);
        }
    }
}
