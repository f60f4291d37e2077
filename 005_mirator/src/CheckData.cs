/*
 * Validates and normalizes the text of a WinForms TextBox during a cancelable event. Each method
 * casts sender to TextBox, clears its mark on the ErrorProvider, parses the text as a date, time,
 * double or int, and on success writes the value back in a chosen display format. On a parse
 * failure or a broken rule it sets an error message on the box and sets e.Cancel to true, which
 * stops the caller's event from completing. The date check can also compare the value with a
 * reference date, and either warn through a second provider or reject it. The time check formats
 * through DateTimeTools.TimeSpanToString, and the MinMax variants check their bounds only after
 * the text has been reformatted.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace mirator
{
    /// <summary>
    /// Holds only static methods and no fields, so calls share no state beyond the TextBox and
    /// providers passed in.
    /// </summary>
    public class CheckData
    {
        /// <summary>
        /// Returns true when the text parses as a date and either passes every enabled range check
        /// or falls outside one while bolExactly is false; the box then shows the date in
        /// strDateFormat. With bolExactly set, an out-of-range date or an empty box becomes an
        /// error and e.Cancel is set; without it, an out-of-range date only gets a warning on
        /// ctlWarningProvider. Empty text returns false in both modes, so false alone does not mean
        /// an error was shown.
        /// </summary>
        public static bool DateField(System.DateTime datDatumKeKteremuSeTestuje, string strDateFormat, bool bolCheckDaysBefore, int intDaysBefore, bool bolCheckDaysAfter, int intDaysAfter, bool bolExactly, System.Windows.Forms.ErrorProvider ctlErrorProvider, System.Windows.Forms.ErrorProvider ctlWarningProvider, object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A sender that is not a TextBox throws InvalidCastException here, before any provider
            // is touched.
            var txtMoje = (TextBox)sender;

            string strNewDate = null;
            DateTime dtmDate;
            TimeSpan ts = TimeSpan.Zero;
            // Parsing with the cs-CZ culture reads the day before the month, so input is read the
            // same way whatever the machine's culture is.
            var czechculture = new System.Globalization.CultureInfo("cs-CZ");

            bool bolSmallerThanDate = false;
            bool bolBiggerThanDate = false;

            string strWarningText = null;

            // Clearing both marks first means a corrected value drops the message left by an
            // earlier failed check; ctlWarningProvider may be null and is then skipped here and at
            // the end.
            ctlErrorProvider.SetError(txtMoje, "");

            if (ctlWarningProvider != null)
                ctlWarningProvider.SetError(txtMoje, "");

            if (!string.IsNullOrEmpty(txtMoje.Text))
            {
                try
                {
                    dtmDate = DateTime.Parse(txtMoje.Text, czechculture);

                    // Known patterns are applied as written, and a null or unrecognized pattern
                    // falls back to dd.MM.yyyy. The "d" pattern uses the current culture's short
                    // date, because string.Format is given no culture.
                    switch (strDateFormat ?? "")
                    {
                        case "dd.MM.yyyy":
                            {
                                strNewDate = string.Format("{0:dd.MM.yyyy}", dtmDate);
                                break;
                            }

                        case "dd. MM. yyyy":
                            {
                                strNewDate = string.Format("{0:dd. MM. yyyy}", dtmDate);
                                break;
                            }

                        case "d.M.yy":
                            {
                                strNewDate = string.Format("{0:d.M.yy}", dtmDate);
                                break;
                            }

                        case "d. M. yy":
                            {
                                strNewDate = string.Format("{0:d. M. yy}", dtmDate);
                                break;
                            }

                        case "dd.MM.yyyy HH:mm:ss":
                            {
                                strNewDate = string.Format("{0:dd.MM.yyyy HH:mm:ss}", dtmDate);
                                break;
                            }

                        case "dd. MM. yyyy HH:mm:ss":
                            {
                                strNewDate = string.Format("{0:dd. MM. yyyy HH:mm:ss}", dtmDate);
                                break;
                            }

                        case "d":
                            {
                                strNewDate = string.Format("{0:d}", dtmDate);
                                break;
                            }

                        default:
                            {
                                strNewDate = string.Format("{0:dd.MM.yyyy}", dtmDate);
                                break;
                            }
                    }
                }
                catch
                {
                    // Any exception from the parse or formatting lands here: the text is left as
                    // typed, the event is cancelled and false is returned before any range check
                    // runs.
                    ctlErrorProvider.SetError(txtMoje, "Datum zadáno ve špatném formátu.");
                    e.Cancel = true;
                    return false;
                }

                if (bolCheckDaysBefore | bolCheckDaysAfter)
                {
                    // ts.Days truncates toward zero and includes the time of day, so an input 1.5
                    // days before the reference counts as -1, not -2.
                    ts = dtmDate - datDatumKeKteremuSeTestuje;

                    var diny = ts.Days;

                    // intDaysBefore is a lower bound on the signed day difference, so a limit of
                    // three days back is passed as -3; an input four days earlier then gives -4 <
                    // -3 and is flagged. intDaysAfter is the matching upper bound, so with 5 a
                    // date six days later gives 6 > 5.
                    if (bolCheckDaysBefore && diny < intDaysBefore)
                        bolSmallerThanDate = true;

                    if (bolCheckDaysAfter && diny > intDaysAfter)
                        bolBiggerThanDate = true;

                    // The two flags are set only by enabled checks, so this branch runs only when
                    // at least one enabled limit is broken.
                    if (bolSmallerThanDate | bolBiggerThanDate)
                    {
                        if (bolExactly == false)
                        {
                            // When both limits are enabled, the message always quotes the full
                            // range, whichever side was broken; the single-limit messages are used
                            // only when one check is enabled.
                            if ((bolCheckDaysBefore==true) & (bolCheckDaysAfter == true))
                                strWarningText = "POZOR!" + "\r\n" + "Zadané datum je mimo stanovený rozsah " + intDaysBefore.ToString() + " až +" + intDaysAfter.ToString() + " den (dnů) od referenčního data.";
                            else if ((bolCheckDaysBefore == true) & (bolSmallerThanDate == true))
                                strWarningText = "POZOR!" + "\r\n" + "Zadané datum je mimo stanovený rozsah " + intDaysBefore.ToString() + " den (dnů) od referenčního data.";
                            else if ((bolCheckDaysAfter == true) & (bolBiggerThanDate == true))
                                strWarningText = "POZOR!" + "\r\n" + "Zadané datum je mimo stanovený rozsah +" + intDaysAfter.ToString() + " den (dnů) od referenčního data.";
                        }
                        else
                        {
                            // In exact mode the same message becomes an error, the event is
                            // cancelled and false is returned with the text left unformatted.
                            if ((bolCheckDaysBefore == true) & (bolCheckDaysAfter == true))
                                ctlErrorProvider.SetError(txtMoje, "POZOR!" + "\r\n" + "Zadané datum je mimo stanovený rozsah " + intDaysBefore.ToString() + " až +" + intDaysAfter.ToString() + " den (dnů) od referenčního data.");
                            else if ((bolCheckDaysBefore == true) & (bolSmallerThanDate == true))
                                ctlErrorProvider.SetError(txtMoje, "POZOR!" + "\r\n" + "Zadané datum je mimo stanovený rozsah " + intDaysBefore.ToString() + " den (dnů) od referenčního data.");
                            else if ((bolCheckDaysAfter == true) & (bolBiggerThanDate == true))
                                ctlErrorProvider.SetError(txtMoje, "POZOR!" + "\r\n" + "Zadané datum je mimo stanovený rozsah +" + intDaysAfter.ToString() + " den (dnů) od referenčního data.");
                            e.Cancel = true;
                            return false;
                        }

                        // In non-exact mode the warning appears only if a warning provider was
                        // passed, and the date is still accepted and reformatted below.
                        if (ctlWarningProvider != null)
                            ctlWarningProvider.SetError(txtMoje, strWarningText);
                    }

                    txtMoje.Text = strNewDate;

                    return true;
                }
                else
                {
                    // Without range checks the date is reformatted and accepted whatever
                    // bolExactly is.
                    if (bolExactly == false)
                    {
                        txtMoje.Text = strNewDate;
                        return true;
                    }
                    else
                    {
                        txtMoje.Text = strNewDate;
                        return true;
                    }
                }
            }
            else
            {
                // For empty text only exact mode reports a missing-date error and cancels;
                // otherwise false is returned with no message.
                if (bolExactly == true)
                {
                    ctlErrorProvider.SetError(txtMoje, "Datum musí být zadáno");
                    e.Cancel = true;
                }

                return false;
            }
        }


        /// <summary>
        /// Accepts either text with a colon, parsed by TimeSpan.Parse, or bare digits whose last
        /// two are the minutes, so "930" becomes 9 h 30 min. The result is written back through
        /// DateTimeTools.TimeSpanToString in strTimeSpanFormat. Empty text sets the box to an empty
        /// string and returns true, and any parse failure sets an error, cancels the event and
        /// returns false.
        /// </summary>
        public static bool TimeSpanField(string strTimeSpanFormat, System.Windows.Forms.ErrorProvider ctlErrorProvider, object sender, System.ComponentModel.CancelEventArgs e)
        {
            var txtMoje = (TextBox)sender;

            TimeSpan? tsCas;

            tsCas = null;

            string strCas = string.Empty;

            // The trimmed copy drives the colon test and the digit split.
            string strCasKontrola = txtMoje.Text.Trim();

            ctlErrorProvider.SetError(txtMoje, "");

            if (!string.IsNullOrEmpty(txtMoje.Text))
            {
                try
                {

                    if (strCasKontrola.Contains(":")) // Je znak :
                        tsCas = TimeSpan.Parse(txtMoje.Text);
                    else
                    {
                        Int32 intHodiny = 0;
                        string strMinuty = string.Empty;
                        Int32 intMinuty = 0;
                        string strCasNew = string.Empty;

                        // The value from String.Right with 2 is read as the minutes and the value
                        // from String.Left with the remaining length as the hours. A failure in
                        // this split or in Convert.ToInt16 is caught by the handler below and
                        // reported as a format error.
                        strMinuty = String.Right(strCasKontrola, 2);

                        intHodiny = Convert.ToInt16(String.Left(strCasKontrola, strCasKontrola.Length - 2));
                        intMinuty = Convert.ToInt16(strMinuty);

                        // Only 0 to 23 hours and 0 to 59 minutes pass, so "2475" is rejected here
                        // with the same message the catch uses.
                        if ((intHodiny >= 0 && intHodiny < 24) && (intMinuty >= 0 && intMinuty < 60))
                        {
                            // Minutes are joined without padding, so "905" yields "9:5", which
                            // TimeSpan.Parse reads as 9 h 5 min.
                            strCasNew = intHodiny.ToString() + ":" + intMinuty.ToString();
                            tsCas = TimeSpan.Parse(strCasNew);
                        }
                        else
                        {
                            ctlErrorProvider.SetError(txtMoje, "Čas je zadán ve špatném formátu.");
                            e.Cancel = true;
                            return false;
                        }
                    }

                    // The default case passes strTimeSpanFormat through unchanged. A null format
                    // reaches TimeSpanToString's fallback and gives the TimeSpan's own text, for
                    // example 09:30:00.
                    switch (strTimeSpanFormat ?? "")
                    {
                        case "HH:mm":
                            {
                                strCas = DateTimeTools.TimeSpanToString(tsCas, "HH:mm");
                                break;
                            }

                        case "H:mm":
                            {
                                strCas = DateTimeTools.TimeSpanToString(tsCas, "H:mm");
                                break;
                            }

                        case "HH:mm:ss":
                            {
                                strCas = DateTimeTools.TimeSpanToString(tsCas, "HH:mm:ss");
                                break;
                            }

                        case "H:mm:ss":
                            {
                                strCas = DateTimeTools.TimeSpanToString(tsCas, "H:mm:ss");
                                break;
                            }

                        default:
                            {
                                strCas = DateTimeTools.TimeSpanToString(tsCas, strTimeSpanFormat);
                                break;
                            }
                    }
                }
                catch
                {
                    ctlErrorProvider.SetError(txtMoje, "Čas je zadán ve špatném formátu.");
                    e.Cancel = true;
                    return false;
                }
            }

            // Reached only after success or with empty input; in the empty case strCas is still
            // empty and clears the box.
            txtMoje.Text = strCas;

            return true;
        }


        /// <summary>
        /// Parses the box as a double after passing its text through
        /// String.NumberAsStringFromString, writes it back in strReturnedFormat and returns true.
        /// Empty text returns false with no error, and a parse failure sets the error, cancels the
        /// event and returns false.
        /// </summary>
        public static bool DoubleField(string strReturnedFormat, System.Windows.Forms.ErrorProvider ctlErrorProvider, object sender, System.ComponentModel.CancelEventArgs e)
        {
            var txtMoje = (TextBox)sender;

            double dblCislo;
            string strCislo = null;
            bool bolAnswer = false;

            ctlErrorProvider.SetError(txtMoje, "");

            if (!string.IsNullOrEmpty(txtMoje.Text))
            {
                try
                {
                    dblCislo = double.Parse(String.NumberAsStringFromString(txtMoje.Text));

                    // Unrecognized or null formats fall back to two decimals with group
                    // separators; every pattern takes its separators from the current culture.
                    switch (strReturnedFormat ?? "")
                    {
                        case "{0:#,##0.00}":
                            {
                                strCislo = string.Format("{0:#,##0.00}", dblCislo);
                                break;
                            }

                        case "{0:#,##0.000}":
                            {
                                strCislo = string.Format("{0:#,##0.000}", dblCislo);
                                break;
                            }

                        case "{0:N0}":
                            {
                                strCislo = string.Format("{0:N0}", dblCislo);
                                break;
                            }

                        case "{0:N1}":
                            {
                                strCislo = string.Format("{0:N1}", dblCislo);
                                break;
                            }

                        case "{0:N2}":
                            {
                                strCislo = string.Format("{0:N2}", dblCislo);
                                break;
                            }

                        case "{0:N3}":
                            {
                                strCislo = string.Format("{0:N3}", dblCislo);
                                break;
                            }

                        // Keeps as many decimals as the value's default text shows. For 12.345
                        // that text has its decimal separator turned into a comma, dex becomes 3,
                        // strPome is "345" and the format becomes {0:N3}. For a whole number
                        // IndexOf returns -1, dex is 0 and the format stays {0:N0}.
                        case "{0:NX}":
                            {
                                var format = "{0:N0}";
                                var doubleAsString = dblCislo.ToString();
                                doubleAsString = doubleAsString.Replace(".", ",");
                                int dex = doubleAsString.IndexOf(",", 0) + 1;

                                string strPome = doubleAsString.Substring(dex, doubleAsString.Length - dex);

                                if (dex > 0)
                                    format = "{0:N" + strPome.Length.ToString() + "}";

                                strCislo = string.Format(format, dblCislo);
                                break;
                            }

                        // Formats as currency with the current culture's symbol and decimals.
                        case "{0:c}":
                            {
                                strCislo = string.Format("{0:c}", dblCislo);
                                break;
                            }

                        default:
                            {
                                strCislo = string.Format("{0:#,##0.00}", dblCislo);
                                break;
                            }
                    }

                    txtMoje.Text = strCislo;

                    bolAnswer = true;
                }
                catch
                {
                    // bolAnswer is still false here, so the method returns false after marking the
                    // error.
                    ctlErrorProvider.SetError(txtMoje, "Číslo je zadáno ve špatném formátu.");
                    e.Cancel = true;
                }
            }

            return bolAnswer;
        }

        /// <summary>
        /// Parses and formats exactly as DoubleField does, then checks the optional bounds,
        /// skipping a bound that is null. The text is already reformatted when a bound fails, so
        /// the box shows the out-of-range value in the new format next to the error.
        /// </summary>
        public static bool DoubleFieldMinMax(string strReturnedFormat, double? dblMinValue, double? dblMaxValue, System.Windows.Forms.ErrorProvider ctlErrorProvider, object sender, System.ComponentModel.CancelEventArgs e)
        {
            var txtMoje = (TextBox)sender;

            double dblCislo = 0;
            string strCislo = null;
            bool bolAnswer = false;

            ctlErrorProvider.SetError(txtMoje, "");

            if (!string.IsNullOrEmpty(txtMoje.Text))
            {
                try
                {
                    dblCislo = double.Parse(String.NumberAsStringFromString(txtMoje.Text));

                    switch (strReturnedFormat ?? "")
                    {
                        case "{0:#,##0.00}":
                            {
                                strCislo = string.Format("{0:#,##0.00}", dblCislo);
                                break;
                            }

                        case "{0:#,##0.000}":
                            {
                                strCislo = string.Format("{0:#,##0.000}", dblCislo);
                                break;
                            }

                        case "{0:N0}":
                            {
                                strCislo = string.Format("{0:N0}", dblCislo);
                                break;
                            }

                        case "{0:N1}":
                            {
                                strCislo = string.Format("{0:N1}", dblCislo);
                                break;
                            }

                        case "{0:N2}":
                            {
                                strCislo = string.Format("{0:N2}", dblCislo);
                                break;
                            }

                        case "{0:N3}":
                            {
                                strCislo = string.Format("{0:N3}", dblCislo);
                                break;
                            }

                        case "{0:NX}":
                            {
                                var format = "{0:N0}";
                                var doubleAsString = dblCislo.ToString();
                                doubleAsString = doubleAsString.Replace(".", ",");
                                int dex = doubleAsString.IndexOf(",", 0) + 1;

                                string strPome = doubleAsString.Substring(dex, doubleAsString.Length - dex);

                                if (dex > 0)
                                    format = "{0:N" + strPome.Length.ToString() + "}";

                                strCislo = string.Format(format, dblCislo);
                                break;
                            }

                        case "{0:c}":
                            {
                                strCislo = string.Format("{0:c}", dblCislo);
                                break;
                            }

                        default:
                            {
                                strCislo = string.Format("{0:#,##0.00}", dblCislo);
                                break;
                            }
                    }

                    txtMoje.Text = strCislo;

                    bolAnswer = true;
                }
                catch
                {
                    ctlErrorProvider.SetError(txtMoje, "Číslo je zadáno ve špatném formátu.");
                    e.Cancel = true;
                    return false;
                }

                // Both bound checks run one after the other, so when both fail the maximum message
                // replaces the minimum one.
                if (dblMinValue != null && dblCislo < dblMinValue)
                {
                    ctlErrorProvider.SetError(txtMoje, "Zadané číslo nesmí být menší než " + dblMinValue.ToString());
                    e.Cancel = true;
                    bolAnswer = false;
                }

                if (dblMaxValue != null && dblCislo > dblMaxValue)
                {
                    ctlErrorProvider.SetError(txtMoje, "Zadané číslo nesmí být větší než " + dblMaxValue.ToString());
                    e.Cancel = true;
                    bolAnswer = false;
                }
            }

            return bolAnswer;
        }


        /// <summary>
        /// Parses the box as an int after String.NumberAsStringFromString and writes it back:
        /// "{0:#,##0}" and "{0:N0}" add group separators, and any other format gives the plain
        /// number. Empty text returns false without an error. A failure, including a value outside
        /// the int range, sets the error and cancels the event.
        /// </summary>
        public static bool IntField(string strReturnedFormat, System.Windows.Forms.ErrorProvider ctlErrorProvider, object sender, System.ComponentModel.CancelEventArgs e)
        {
            var txtMoje = (TextBox)sender;

            int intCislo;
            string strCislo = null;
            bool bolAnswer = false;

            ctlErrorProvider.SetError(txtMoje, "");

            if (!string.IsNullOrEmpty(txtMoje.Text))
            {
                try
                {
                    intCislo = int.Parse(String.NumberAsStringFromString(txtMoje.Text));

                    switch (strReturnedFormat ?? "")
                    {
                        case "{0:#,##0}":
                            {
                                strCislo = string.Format("{0:#,##0}", intCislo);
                                break;
                            }

                        case "{0:N0}":
                            {
                                strCislo = string.Format("{0:N0}", intCislo);
                                break;
                            }

                        default:
                            {
                                strCislo = intCislo.ToString();
                                break;
                            }
                    }

                    txtMoje.Text = strCislo;

                    bolAnswer = true;
                }
                catch
                {
                    ctlErrorProvider.SetError(txtMoje, "Číslo je zadáno ve špatném formátu.");
                    e.Cancel = true;
                }
            }

            return bolAnswer;
        }

        /// <summary>
        /// Works like IntField plus inclusive bounds: with intMinValue 1 and intMaxValue 10, the
        /// values 0 and 11 fail while 1 and 10 pass. The catch returns before the bounds run, and
        /// when a bound fails the box keeps the reformatted number.
        /// </summary>
        public static bool IntFieldMinMax(string strReturnedFormat, int? intMinValue, int? intMaxValue, System.Windows.Forms.ErrorProvider ctlErrorProvider, object sender, System.ComponentModel.CancelEventArgs e)
        {
            var txtMoje = (TextBox)sender;

            int intCislo = 0;
            string strCislo = null;
            bool bolAnswer = false;

            ctlErrorProvider.SetError(txtMoje, "");

            if (!string.IsNullOrEmpty(txtMoje.Text))
            {
                try
                {
                    intCislo = int.Parse(String.NumberAsStringFromString(txtMoje.Text));

                    switch (strReturnedFormat ?? "")
                    {
                        case "{0:#,##0}":
                            {
                                strCislo = string.Format("{0:#,##0}", intCislo);
                                break;
                            }

                        case "{0:N0}":
                            {
                                strCislo = string.Format("{0:N0}", intCislo);
                                break;
                            }

                        default:
                            {
                                strCislo = intCislo.ToString();
                                break;
                            }
                    }

                    txtMoje.Text = strCislo;

                    bolAnswer = true;
                }
                catch
                {
                    ctlErrorProvider.SetError(txtMoje, "Číslo je zadáno ve špatném formátu.");
                    e.Cancel = true;
                    return false;
                }

                if (intMinValue != null && intCislo < intMinValue)
                {
                    ctlErrorProvider.SetError(txtMoje, "Zadané číslo nesmí být menší než " + intMinValue.ToString());
                    e.Cancel = true;
                    bolAnswer = false;
                }

                // This check runs after the minimum, so a value that fails both shows the maximum
                // message.
                if (intMaxValue != null && intCislo > intMaxValue)
                {
                    ctlErrorProvider.SetError(txtMoje, "Zadané číslo nesmí být větší než " + intMaxValue.ToString());
                    e.Cancel = true;
                    bolAnswer = false;
                }
            }

            return bolAnswer;
        }
    }
}
