/*
 * Downloads mail from a POP3 account into the local database, then processes the stored
 * unprocessed messages, showing progress in a small dialog. When the form is shown it first checks
 * whether the server holds any messages. If it holds none or cannot be reached, it logs, refreshes
 * the tool strip state and closes. Otherwise one background worker downloads each message, skips
 * ones already stored by Message-ID, saves the rest and deletes old ones from the server. When it
 * completes it starts a second worker, which passes each unprocessed row to
 * ClassZpracovaniObsahuMailu.ZpracujEmail. The workers share state only through the form's
 * counters and flags, which a 250 ms UI timer polls to update the progress bar and count boxes
 * and, at the end, to show the warning or close the dialog.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading;
using System.Windows.Forms;
using mirator;
using String = System.String;

namespace RalnoRia
{
    public partial class frmMailyNacteni : Form
    {
        // exceptions that can be thrown:
        // http://hpop.sourceforge.net/exceptions.php
        public frmMailyNacteni()
        {
            // InitializeComponent also enables the polling timer, so ticks begin as soon as the
            // message loop runs, before any worker has started; the early return in the tick
            // handler covers that period.
            InitializeComponent();
        }

        /// <summary>
        /// Progress counters are written by the background workers and read by the timer tick. This
        /// one counts every message the download loop handles, including ones already stored and
        /// skipped.
        /// </summary>
        public int intStazenoZpravPOP3;
        /// <summary>
        /// Message count reported by the server at the start of the download; while it is 0 the
        /// timer does nothing unless processing has already finished.
        /// </summary>
        public int intCelkemZpravKeStazeni;
        public int intZpracovanoZprav;
        /// <summary>
        /// Row count from the count query; it becomes the progress bar maximum once processing
        /// starts.
        /// </summary>
        public int intCelkemZpravProZpracovani;
        public int intHodnotaProProgressBar;
        /// <summary>
        /// Counts ticks after a successful finish; the form closes when it passes 4, that is on the
        /// fifth tick, about 1.25 s at the 250 ms interval.
        /// </summary>
        public int intCounterProZavreni;

        /// <summary>
        /// State flags shared by the workers, the cancel button and the timer; each is a plain
        /// field set on one thread and polled on another, with no locking.
        /// </summary>
        private bool bolProbihaStahovaniAUkladaniZprav;
        private bool bolVsechnyMailyStazeny;
        private bool bolProbihaZpracovaniZprav;
        private bool bolVsechnyMailyZpracovany;
        private bool bolProgressBarPOP3Nastaven;
        private bool bolProgressBarProZpracovaniNastaven;
        /// <summary>
        /// Set by the processing worker when ZpracujEmail returns 2; it decides whether the timer
        /// shows the warning or closes the dialog.
        /// </summary>
        private bool bolPriZpracovaniMailuDosloKChybe;
        /// <summary>
        /// Set by the cancel button. Both worker loops check this flag rather than
        /// CancellationPending, so this flag is what actually stops them between messages.
        /// </summary>
        private bool bolStazeniDochazkyStornovano;

        private static List<OpenPop.Mime.Message> msgList = new List<OpenPop.Mime.Message>(0);

        /// <summary>
        /// Resets the flags, then checks the server synchronously on the UI thread before the
        /// download worker is started.
        /// </summary>
        private void frmMailyNacteni_Shown(object sender, EventArgs e)
        {
            // nastaveni promennych
            intCelkemZpravKeStazeni = 0;
            intHodnotaProProgressBar = 0;
            bolProbihaStahovaniAUkladaniZprav = false;
            bolVsechnyMailyStazeny = false;
            bolProbihaZpracovaniZprav = false;
            bolVsechnyMailyZpracovany = false;
            bolProgressBarPOP3Nastaven = false;
            bolPriZpracovaniMailuDosloKChybe = false;
            // Cleared before the server check so the timer and both workers begin from a known
            // state each time the form is shown.
            bolStazeniDochazkyStornovano = false;

            // spocita kolik zprav je na serveru
            // kdyz je 0, neni potreba jeste cekat a hlas ze neni mail ke stazeni
            if (!JsouMailyNaServeru())
            {
                // neni mail, napis to log a zkus zacit zpracovavat data
                ClassZpracovaniObsahuMailu.LogStazeniMailu();
                // The tool strip state is refreshed here because this path never reaches the
                // timer's completion branch, where it is otherwise refreshed.
                ClassZpracovaniObsahuMailu.NastavStavDatK_InToolStrip();
                // ukonci rutinu
                this.Close();
                // Returning here keeps the download worker from being started after Close.
                return;
            }

            // pockej, aby se stihlo ukazat okno, nez se spusti zpracovani
            Thread.Sleep(250);

            // kopirovani mailu do tabulky
            backgroundWorkerStazeniMailuPOP3.RunWorkerAsync();
        }

        /// <summary>
        /// The log opens only if ClassSpolecneMetody.PravoUzivatele grants right 111; the button is
        /// made visible only after processing has finished with an error.
        /// </summary>
        private void btnZobrazitChyby_Click(object sender, EventArgs e)
        {
            if (ClassSpolecneMetody.PravoUzivatele(111, true))
            {
                ClassZpracovaniObsahuMailu.ZobrazLogChybyZpracovaniMailu(this);
            }
        }

        /// <summary>
        /// Targets whichever stage is current: the download until bolVsechnyMailyStazeny is set,
        /// then the processing worker until bolVsechnyMailyZpracovany is set.
        /// </summary>
        private void btnZrusitStahovani_Click(object sender, EventArgs e)
        {
            if (!bolVsechnyMailyStazeny)
            {
                backgroundWorkerStazeniMailuPOP3.CancelAsync();
            }
            else if (!bolVsechnyMailyZpracovany)
            {
                backgroundWorkerZpracovaniMailu.CancelAsync();
            }

            // nastav globalni promennou pro okno s jejimz pomoci napise chybu, zpracovani docházky bylo zrušeno
            bolStazeniDochazkyStornovano = true;
            // zavri okno
            this.Close();
        }

        /// <summary>
        /// Returns true only when the connection and login succeed and the server reports at least
        /// one message. Any exception from connect or authenticate yields false without a message,
        /// and the using block disposes the client on those early returns.
        /// </summary>
        private bool JsouMailyNaServeru()
        {
            bool bol_RetVal = false;

            // nacteni parametru pro POP3 ucet
            int intPop3Port = 0;
            bool bolPop3UseSSL = false;

            // Settings are read the same way as in the download worker; the stored password is
            // decrypted with Other.Decrypt3DES before use.
            string strPop3Server = Convert.ToString(ClassSpolecneMetody.CtiGlobalniNastaveni("POP3Server", VstupniTyp: "str"));
            string strPop3User = Convert.ToString (ClassSpolecneMetody.CtiGlobalniNastaveni("POP3User", VstupniTyp: "str"));
            string strPop3Passwd = Other.Decrypt3DES(Convert.ToString (ClassSpolecneMetody.CtiGlobalniNastaveni("POP3Passwd", VstupniTyp: "str")), ClassGlobalniPromenne.strPasswd3DES);

            try { bolPop3UseSSL = Convert.ToBoolean(ClassSpolecneMetody.CtiGlobalniNastaveni("POP3UseSSL", VstupniTyp: "bol")); }
            catch { bolPop3UseSSL = false; }

            try { intPop3Port = Convert.ToInt32(ClassSpolecneMetody.CtiGlobalniNastaveni("POP3Port", VstupniTyp: "int")); }
            catch { intPop3Port = 0; }

            // A missing or unreadable port falls back to the protocol default, 995 with SSL and
            // 110 without, while an explicit port is kept either way. Example: POP3UseSSL true
            // with POP3Port 0 connects to 995.
            if (bolPop3UseSSL)
            {
                if (intPop3Port == 0)
                    intPop3Port = 995;
                bolPop3UseSSL = true;
            }
            else
            {
                if (intPop3Port == 0)
                    intPop3Port = 110;
                bolPop3UseSSL = false;
            }

            // vytvor pripojenni k POP3 uctu
            using (OpenPop.Pop3.Pop3Client Pop3Client = new OpenPop.Pop3.Pop3Client())
            {
                // pripojeni a prihlaseni k e-mailovemu uctu                   
                try { Pop3Client.Connect(strPop3Server, intPop3Port, bolPop3UseSSL, 3000, 3000, certificateValidator); }
                catch
                {
                    // chyba pri pripojeni k POP3 uctu, vrat prazdny/(false) ret_val
                    return bol_RetVal;
                }

                // prihlasovaci udaje
                try { Pop3Client.Authenticate(strPop3User, strPop3Passwd, OpenPop.Pop3.AuthenticationMethod.UsernameAndPassword); }
                catch
                {
                    // chyba pri prihlaseni k POP3 uctu, vrat prazdny/false ret_val
                    return bol_RetVal;
                }

                // nacteni mailu z uctu ze serveru
                if ((Pop3Client.GetMessageCount() > 0))
                    bol_RetVal = true; // je nejaky mail, vrat true

                // odpoj se od POP3 uctu
                Pop3Client.Disconnect();
            }
            return bol_RetVal;
        }

        /// <summary>
        /// Runs on a worker thread; any exception that escapes the message loop reaches the
        /// completed handler as e.Error.
        /// </summary>
        private void backgroundWorkerStazeniMailuPOP3_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // bud uzivatel stazeni stornoval nebo neni nic ke stazeni - nedelej nic dale v backgroundworkerovi
            if (bolStazeniDochazkyStornovano)
            {
                return;
            }

            // Marks the download as running for the timer. It is reset only at the end, so an
            // early return below leaves it true and bolVsechnyMailyStazeny false.
            bolProbihaStahovaniAUkladaniZprav = true;

            int intPop3Port = 0;
            bool bolPop3UseSSL = false;

            string strMessageID = string.Empty;
            string strMessageFrom = string.Empty;
            string strMessageSubject = string.Empty;
            string strMessageBodyAsText = string.Empty;
            DateTime? dtDatumSestaveniZpravyNaServeru = null;
            DateTime? dtDatumStazeniZpravyZServeru = null;

            // Czech culture passed to the date conversions below.
            System.Globalization.CultureInfo czCzechLocalization = new System.Globalization.CultureInfo("cs-CZ");
            System.Text.StringBuilder stbMessageBodyAsText = new System.Text.StringBuilder();

            int intDniPONechatMaily = 0;

            try { bolPop3UseSSL = Convert.ToBoolean(ClassSpolecneMetody.CtiGlobalniNastaveni("POP3UseSSL", VstupniTyp: "bol")); }
            catch { bolPop3UseSSL = false; }

            try { intPop3Port = Convert.ToInt32(ClassSpolecneMetody.CtiGlobalniNastaveni("POP3Port", VstupniTyp: "int")); }
            catch { intPop3Port = 0; }

            if (bolPop3UseSSL)
            {
                if (intPop3Port == 0)
                    intPop3Port = 995;
                bolPop3UseSSL = true;
            }
            else
            {
                if (intPop3Port == 0)
                    intPop3Port = 110;
                bolPop3UseSSL = false;
            }

            string strPop3Server = Convert.ToString(ClassSpolecneMetody.CtiGlobalniNastaveni("POP3Server", VstupniTyp: "str"));
            string strPop3User = Convert.ToString(ClassSpolecneMetody.CtiGlobalniNastaveni("POP3User", VstupniTyp: "str"));
            string strPop3Passwd = Other.Decrypt3DES(Convert.ToString(ClassSpolecneMetody.CtiGlobalniNastaveni("POP3Passwd", VstupniTyp: "str")), ClassGlobalniPromenne.strPasswd3DES);

            try { intDniPONechatMaily = Convert.ToInt32(ClassSpolecneMetody.CtiGlobalniNastaveni("POP3KeepMails", VstupniTyp: "int")); }
            catch { intDniPONechatMaily = 30; }

            // Messages dated before now minus the kept days are deleted. With the fallback of 30,
            // a message dated 40 days ago is deleted and one dated 10 days ago is kept. A setting
            // of 0 puts the cutoff at now.
            DateTime dtDatumMazaniMailu = DateTime.Now.AddDays(-intDniPONechatMaily);

            // vytvor pripojenni k POP3 uctu
            using (OpenPop.Pop3.Pop3Client Pop3Client = new OpenPop.Pop3.Pop3Client())
            {
                // Same 3000 ms timeouts and certificate check as the pre-check. Each failure shows
                // its own message and returns, and the completed handler then still starts
                // processing of rows already in the database.
                try { Pop3Client.Connect(strPop3Server, intPop3Port, bolPop3UseSSL, 3000, 3000, certificateValidator); }
                catch (OpenPop.Pop3.Exceptions.PopServerNotFoundException)
                {
                    MessageBox.Show("POP3 server nebyl nalezen '" + strPop3Server +
                                    "'. Ověřte nastavení parametrů pro přihlášení k POP3 serveru a dostunost POP3 serveru. Pokud chyba přetrvává, kontaktujte technickou podporu.",
                                    ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    msgList.Clear();
                    return;
                }
                catch
                {
                    MessageBox.Show("Neznáma chyba při připojování k POP3 účtu. Ověřte nastavení parametrů pro přihlášení k POP3 serveru. Pokud chyba přetrvává, kontaktujte technickou podporu.",
                                    ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    msgList.Clear();
                    return;
                }

                // prihlasovaci udaje
                try { Pop3Client.Authenticate(strPop3User, strPop3Passwd, OpenPop.Pop3.AuthenticationMethod.UsernameAndPassword); }
                catch (OpenPop.Pop3.Exceptions.InvalidLoginException) //ERR-AUTH 
                {
                    MessageBox.Show("Chyba při přihlášení k POP3 účtu. Ověřte v nastavení uživatelské jméno a heslo k POP3 účtu. Pokud používáte Gmail, je možné, že nemáte povolen přístup pro méně bezpečné aplikace.",
                                    ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    msgList.Clear();
                    return;
                }
                catch (OpenPop.Pop3.Exceptions.LoginDelayException)
                {
                    MessageBox.Show("Vypršel časový limit pro přihlášení k POP3 účtu. Zkuste načtení docházky později.",
                                    ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    msgList.Clear();
                    return;
                }
                catch
                {
                    MessageBox.Show("Neznáma chyba při přihlášení k POP3 účtu. Zkuste stažení docházky později. Pokud chyba přetrvává, kontaktujte technickou podporu.",
                                    ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    msgList.Clear();
                    return;
                }

                // nacteni mailu z uctu ze serveru
                intCelkemZpravKeStazeni = Pop3Client.GetMessageCount();

                int intNumMessage;

                // POP3 message numbers start at 1; the loop also stops before the next message
                // once the cancel flag is set.
                for (intNumMessage = 1; intNumMessage <= intCelkemZpravKeStazeni && !bolStazeniDochazkyStornovano; intNumMessage++)
                {
                    // nacteni celeho mailu
                    OpenPop.Mime.Message message = Pop3Client.GetMessage(intNumMessage);
                    strMessageID = message.Headers.MessageId;
                    // Taken from the sent date header; this value is what the deletion check
                    // compares when the message is already stored and skipped.
                    dtDatumStazeniZpravyZServeru = Convert.ToDateTime(message.Headers.DateSent, czCzechLocalization);

                    // pokud je tam message uz ulozena, nepridavej ji jeste jednou
                    if (!ClassZpracovaniObsahuMailu.SearchMessageIDinLocalDB(strMessageID))
                    {
                        // Cleared for each new message so nothing carries over from the previous
                        // one.
                        strMessageFrom = string.Empty;
                        strMessageSubject = string.Empty;
                        strMessageBodyAsText = string.Empty;

                        dtDatumSestaveniZpravyNaServeru = null;
                        // Reset and then recomputed below from the first Received header, so for
                        // newly saved messages the deletion check uses that time converted to
                        // local time, not the sent date.
                        dtDatumStazeniZpravyZServeru = null;

                        stbMessageBodyAsText.Clear();

                        // odesilatel
                        strMessageFrom = message.Headers.From.MailAddress.Address;

                        // predmet
                        strMessageSubject = message.Headers.Subject;

                        // datum prijeti na server, pokud neni k dispozici, pouzije se aktualni cas
                        try { dtDatumSestaveniZpravyNaServeru = Convert.ToDateTime(message.Headers.Received[0].Date, czCzechLocalization); }
                        catch { dtDatumSestaveniZpravyNaServeru = DateTime.Now; }
                        // first step, need to convert recieved date to local to make matching between all recieved messages and sent messages
                        dtDatumStazeniZpravyZServeru = dtDatumSestaveniZpravyNaServeru.Value.ToLocalTime();

                        // nacitani textu mailu - nejdrive plain text, pokud neni, pouzije se html cast
                        OpenPop.Mime.MessagePart Czech_MessagePart;

                        // opravena chyba, pokud preposilam email z outlooku, je text v HTML a ne jako plain text, takze to hledani plain textu nic nenajde
                        // v tomto pripade muzu jen vzit html text (nemelo by dojit k tomu, ze by nasel plain i html cast mailu, protoze pokud je to plain, tak nemuze prijit html)
                        Czech_MessagePart = message.FindFirstPlainTextVersion();

                        // Plain text is preferred. If there is none, the HTML part is taken as
                        // text, and if neither exists the body is saved as an empty string.
                        if (Czech_MessagePart != null)
                        {
                            stbMessageBodyAsText.Append(Czech_MessagePart.GetBodyAsText());
                        }
                        else
                        {
                            Czech_MessagePart = message.FindFirstHtmlVersion();

                            if (Czech_MessagePart != null)
                            {
                                stbMessageBodyAsText.Append(Czech_MessagePart.GetBodyAsText());
                            }
                        }

                        strMessageBodyAsText = stbMessageBodyAsText.ToString();

                        // Both dates are non-null here: the first falls back to DateTime.Now and
                        // the second is derived from it.
                        ClassZpracovaniObsahuMailu.SaveMessageToDB(strMessageID, strMessageFrom, strMessageSubject, strMessageBodyAsText, dtDatumSestaveniZpravyNaServeru.Value, dtDatumStazeniZpravyZServeru.Value);
                    }

                    // smazani mailu ze serveru, pokud je pozadovano
                    if (dtDatumStazeniZpravyZServeru < dtDatumMazaniMailu)
                        try { Pop3Client.DeleteMessage(intNumMessage); } catch { }

                    // Deletion just above applies to saved and skipped messages alike when their
                    // date is before the cutoff, and a failed delete is ignored. This counter
                    // likewise includes skipped messages, so it tracks position in the loop.
                    intStazenoZpravPOP3++;
                }

                // odpoj se od POP3 uctu
                Pop3Client.Disconnect();
            }


            // Under POP3, messages marked for deletion are removed when the session ends, so the
            // Disconnect above commits the deletions. Reaching this point sets
            // bolVsechnyMailyStazeny, after which the cancel button targets the processing worker.
            ClassZpracovaniObsahuMailu.LogStazeniMailu();
            bolProbihaStahovaniAUkladaniZprav = false;
            bolVsechnyMailyStazeny = true;
        }

        /// <summary>
        /// Accepts the server certificate only when SslPolicyErrors reports no error at all.
        /// </summary>
        private static bool certificateValidator(object Sender, System.Security.Cryptography.X509Certificates.X509Certificate Certificate,
                                                 System.Security.Cryptography.X509Certificates.X509Chain Chain, System.Net.Security.SslPolicyErrors SslPolicyErrors)
        {
            return SslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }

        /// <summary>
        /// Runs on the UI thread after the download worker, and starts processing in every case,
        /// whether the download finished, returned early or threw.
        /// </summary>
        private void backgroundWorkerStazeniMailuPOP3_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                MessageBox.Show("Chyba při stahování zpráv z POP3 účtu, některé zprávy nebyly staženy. Zkuste stažení docházky později. Pokud chyba přetrvává, kontaktujte technickou podporu.",
                                ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            backgroundWorkerZpracovaniMailu.RunWorkerAsync();
        }

        /// <summary>
        /// Selects unprocessed rows from tblMailyPrijate, oldest DateSentLocalTime first, and
        /// passes each one to ClassZpracovaniObsahuMailu.ZpracujEmail.
        /// </summary>
        private void backgroundWorkerZpracovaniMailu_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // bylo stazeni dochazky stornovano nebo prisla zprava, ze ke stazeni neni nic - nedelej nic dale v backgroundworkerovi
            if (bolStazeniDochazkyStornovano)
            {
                return;
            }

            // nastav globalni promennou, ze zrovna proste probiha zpracovavani zprav/mailu
            bolProbihaZpracovaniZprav = true;

            int intEmailID = 0;

            string strOrgSelect = string.Empty;
            string strOrgSelectCntFiltered = string.Empty;

            bool bolLimitByCisloveVadyPred20240701 = false;

            DateTime dt20240701 = new DateTime(2024, 07, 01);
            DateTime dtDatumZpracovaniOd = new DateTime(2024, 04, 28);

            // While today is before dt20240701, both queries are widened to also pick rows dated
            // after dtDatumZpracovaniOd whose StavZpracovani is 2, so those rows are processed
            // again.
            if (DateTime.Today < dt20240701)
            {
                bolLimitByCisloveVadyPred20240701 = true;
            }

            strOrgSelect = "SELECT EmailID " +
                           " FROM tblMailyPrijate " +
                           " WHERE (CasZpracovani IS NULL ) " +
                           " ORDER BY DateSentLocalTime";

            strOrgSelectCntFiltered = "SELECT COUNT(EmailID) " +
                                      " FROM tblMailyPrijate " +
                                      " WHERE (CasZpracovani IS NULL )";


            if (bolLimitByCisloveVadyPred20240701 == true)
            {
                strOrgSelect = "SELECT EmailID " +
                               " FROM tblMailyPrijate " +
                               " WHERE (CasZpracovani IS NULL) OR (DateSentLocalTime > @DatumZpracovaniOd AND StavZpracovani = 2) " +
                               " ORDER BY DateSentLocalTime";

                strOrgSelectCntFiltered = "SELECT COUNT(EmailID) " +
                                          " FROM tblMailyPrijate " +
                                          " WHERE (CasZpracovani IS NULL) OR (DateSentLocalTime > @DatumZpracovaniOd AND StavZpracovani = 2) ";
            }

            // The count becomes the progress maximum; when it is 0 no reader is opened and the
            // worker finishes at once.
            intCelkemZpravProZpracovani = ClassSpolecneMetody.ExecuteScalarInt(strOrgSelectCntFiltered);
            if (intCelkemZpravProZpracovani > 0)
            {
                Dictionary<string, object> slParams = new Dictionary<string, object>();

                // Added in both cases; the unwidened selection query simply does not refer to it.
                slParams.Add("@DatumZpracovaniOd", dtDatumZpracovaniOd);

                var sqlconnectionOrgSelect = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
                SqlDataReader filterReader = ClassSpolecneMetody.UnivesalSqlDataReader(sqlconnectionOrgSelect, strOrgSelect, slParams);

                Cursor.Current = Cursors.WaitCursor;
                try
                {
                // The cancel flag is checked before each row, so cancelling takes effect after the
                // current message.
                while (!bolStazeniDochazkyStornovano && filterReader.Read())
                {
                    intEmailID = Convert.ToInt32(filterReader["EmailID"]);

                    ClassZpracovaniObsahuMailu.PrijatyMail EmailToProcess = new ClassZpracovaniObsahuMailu.PrijatyMail(intEmailID);
                    // A return value of 2 is the only result treated as an error; the row stays in
                    // the table and its details remain in the log.
                    if (ClassZpracovaniObsahuMailu.ZpracujEmail(new ClassZpracovaniObsahuMailu.PrijatyMailClass
                    {
                        intEmailID = EmailToProcess.intEmailID,
                        strMessageSubject = EmailToProcess.strMessageSubject,
                        strMessageBodyAsText = EmailToProcess.strMessageBodyAsText,
                    }) == 2)
                    {
                        // nastav globalni promennou, ze doslo k chybe pri zpracovani a chci, aby to zobrazil uzivateli
                        bolPriZpracovaniMailuDosloKChybe = true;
                        // nemazat chybny mail, pri mazani je to komplikovane, nicmene informace v logu jsou k dispozici a
                        // v nastaveni je mozno predat uzivateli pravo k zobrazeni logu, pokud nechce/nemuze to resit s administratorem/poskytovatelem
                    }

                    // Counted for every row read, whether it failed or not.
                    intZpracovanoZprav++;
                }
                }
                finally
                {
                    // Reader, connection and cursor are restored even if processing a row throws.
                    filterReader.Close();
                    sqlconnectionOrgSelect.Close();
                    Cursor.Current = Cursors.Default;
                }
            }

            // nastav globalni promennou, ze zrovna proste NEprobiha zpracovavani zprav/mailu
            bolProbihaZpracovaniZprav = false;
        }

        /// <summary>
        /// Also set after a cancelled or failed run, which lets the timer finish the dialog.
        /// </summary>
        private void backgroundWorkerZpracovaniMailu_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            bolVsechnyMailyZpracovany = true;
        }

        /// <summary>
        /// Polls the shared counters on the UI thread. The progress bar first follows the download
        /// and, once processing begins, is reset once to follow processing instead.
        /// </summary>
        private void timerSynchronizaceStahovaniMailu_Tick(object sender, EventArgs e)
        {
            int intHodnotaProLabel = 0;

            // Until the server count is known there is no maximum to set. The exception for a
            // finished run still lets the timer close the dialog when the server reported no
            // messages.
            if (intCelkemZpravKeStazeni == 0 && !bolVsechnyMailyZpracovany)
            {
                // pokud je 0, progresbar nemuze nabyt hodnoty 0, protoze uz na zacatku se spusti a strhne maximum
                return;
            }

            if (! bolProgressBarPOP3Nastaven)
            {
                progressBar.Value = 0;
                progressBar.Maximum = intCelkemZpravKeStazeni;
                progressBar.Step = 1;

                bolProgressBarPOP3Nastaven = true;
            }
            else
            {
                // During processing this still runs every tick but is overwritten below by the
                // processed count. Math.Min keeps Value within Maximum: 40 downloaded against a
                // maximum of 12 gives 12.
                intHodnotaProLabel = intStazenoZpravPOP3;
                progressBar.Value = Math.Min(intHodnotaProLabel, progressBar.Maximum);
            }

            if (bolProbihaZpracovaniZprav)
            {
                if (!bolProgressBarProZpracovaniNastaven)
                {
                    progressBar.Value = 0;
                    // Switched only once; with zero rows both Maximum and Value become 0.
                    progressBar.Maximum = intCelkemZpravProZpracovani;
                    progressBar.Step = 1;

                    bolProgressBarProZpracovaniNastaven = true;
                }
                else
                {
                    intHodnotaProLabel = intZpracovanoZprav;
                    progressBar.Value = Math.Min(intHodnotaProLabel, progressBar.Maximum);
                }
            }

            if (bolProbihaStahovaniAUkladaniZprav)
            {
            // Shown as done/total using N0 grouping of the current culture.
            txtNactenoAUlozenoZpravPOP3.Text = String.Format("{0:N0}", intStazenoZpravPOP3) + "/" + String.Format("{0:N0}", intCelkemZpravKeStazeni);
            }
            else
            {
            txtNactenoAUlozenoZpravPOP3.Text = String.Format("{0:N0}", intStazenoZpravPOP3) + "/" + String.Format("{0:N0}", intCelkemZpravKeStazeni);
            }

            if (bolProbihaZpracovaniZprav)
            {
                // Shown while processing runs, and again once downloading has finished, so the
                // final count stays visible.
                txtZpracovanoZprav.Text = String.Format("{0:N0}", intZpracovanoZprav) + "/" + String.Format("{0:N0}", intCelkemZpravProZpracovani);
            }
            else if (bolVsechnyMailyStazeny && ! bolProbihaZpracovaniZprav)
            {
                // po stazeni vsech mailu se zobrazi i stav zpracovani
                txtZpracovanoZprav.Text = String.Format("{0:N0}", intZpracovanoZprav) + "/" + String.Format("{0:N0}", intCelkemZpravProZpracovani);
            }

            // From here on this block runs on every tick until the form closes, so the tool strip
            // refresh repeats.
            if (bolVsechnyMailyZpracovany)
            {
                // nehledne na nic, vzdy nastaveni
                ClassZpracovaniObsahuMailu.NastavStavDatK_InToolStrip();

                // With errors the dialog stays open, swapping the status text for the warning and
                // the cancel button for the error-log button.
                if (bolPriZpracovaniMailuDosloKChybe)
                {
                    // napis uzivateli, ze nektere maily byly vyhozeny a dej mu moznost je zobrazit
                    txtProbihaStahovani.Visible = false;
                    pictureBox_Warning.Visible = true;
                    lblWarning.Visible = true;
                    // zobrazit chyby zpracovani pro uzivatele
                    btnZrusitStahovani.Visible = false;
                    btnZobrazitChyby.Visible = true;
                }
                else
                {
                    // idealni varianta
                    intCounterProZavreni++;
                    // Closes only on the fifth tick after completion, leaving the final counts
                    // visible briefly.
                    if (intCounterProZavreni > 4)
                    {
                        this.Close();
                    }
                }
            }
        }
    }
}
