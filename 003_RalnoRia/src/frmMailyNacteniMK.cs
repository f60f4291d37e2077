/*
 * Downloads mail over POP3 or IMAP into a local database table, processes the unprocessed rows,
 * and shows progress in a small dialog. Showing the form starts the download worker. When that
 * worker completes, its completion handler starts the processing worker. The two workers and a 250
 * ms UI timer share only the counters and flags declared below: the workers write them and the
 * timer reads them to update the progress bar and text boxes. The timer also closes the dialog, or
 * shows a warning when processing reported an error.
 */
using MailKit;
using MailKit.Net.Imap;
using MailKit.Net.Pop3;
using MailKit.Security;
using MailKit.Search;
using MimeKit;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using mirator;

namespace RalnoRia
{
    /// <summary>
    /// Dialog that runs the two-phase download-then-process job and closes itself when it finishes,
    /// unless processing reported an error outside terminal mode.
    /// </summary>
    public class frmMailyNacteniMK : Form
    {
        /// <summary>
        /// Celkový počet zpráv na server, které jsou ve vybraném adresáři k zpracování
        /// </summary>
        public static int intCelkemZpravMailServer = 0;
        /// <summary>
        /// Celkový počet zpráv k zpracování
        /// </summary>
        public static int intCelkemZpravProZpracovani = 0;
        /// <summary>
        /// Aktuální počet stažených zpráv k progressBar
        /// </summary>
        int intStazenoZpravProProgressBar = 0;
        /// <summary>
        /// Aktuálně zpracovávané
        /// </summary>
        int intZpracovanoZpravProProgressBar = 0; // aktuální počet zpracovaných zpráv k progressBar
        /// <summary>
        /// These flags are written by the worker threads and read by the timer on the UI thread.
        /// They are the only channel between the phases.
        /// </summary>
        bool bolProbihaStahovaniZprav = false;
        bool bolVsechnyMailyStazeny = false;
        bool bolProbihaZpracovaniZprav = false;
        bool bolVsechnyMailyZpracovany = false;
        bool bolProbihaMazaniZprav = false;
        bool bolVsechnyMailySmazany = false;
        bool bolProgressBarNastaven = false;
        bool bolPriZpracovaniMailuDosloKChybe = false;
        bool bolStazeniDochazkyStornovano = false;
        /// <summary>
        /// Counts timer ticks spent waiting while the server count is still 0 and processing has
        /// neither started nor finished.
        /// </summary>
        int int4xTik = 0; 

        /// <summary>
        /// Holds the timer so that Dispose releases it together with the form.
        /// </summary>
        private IContainer components;
        internal TextBox txtPocetSmazanychZpravPOP3;
        private Label lblPocetSmazanychZpravPOP3;
        internal TextBox txtPocetZpracovanychZprav;
        private Label lblPocetZpracovanychZprav;
        internal TextBox txtNactenoZprav;
        internal ProgressBar progressBar;
        private Panel panelStahovani;
        private Label lblWarning;
        private PictureBox pictureBox_Warning;
        private TextBox txtProbihaStahovani;
        private Label lblNactenoZprav;
        internal Panel PanelBtn;
        internal Button btnZrusitStahovani;
        internal Button btnZobrazitChyby;
        /// <summary>
        /// Polls the shared counters every 250 ms; it is enabled from construction.
        /// </summary>
        private System.Windows.Forms.Timer timerSynchronizaceStahovaniMailu;
        /// <summary>
        /// Phase one: fetch from the server and save new messages; its completion handler chains
        /// into phase two.
        /// </summary>
        private BackgroundWorker backgroundWorkerStazeniMailu;
        /// <summary>
        /// Phase two: process the rows saved in the database; it has no completion handler.
        /// </summary>
        private BackgroundWorker backgroundWorkerZpracovaniMailu;

        public frmMailyNacteniMK()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resets every flag and the shared server count, so a dialog shown again starts from a
        /// clean state. Then it launches the download worker from the UI thread, so that its
        /// completion handler also runs on the UI thread.
        /// </summary>
        private void frmMailyNacteniMK_Shown(object sender, EventArgs e)
        {
            intCelkemZpravMailServer = 0;
            intStazenoZpravProProgressBar = 0;
            intZpracovanoZpravProProgressBar = 0;
            bolProbihaStahovaniZprav = false;
            bolVsechnyMailyStazeny = false;
            bolProbihaZpracovaniZprav = false;
            bolVsechnyMailyZpracovany = false;
            bolProbihaMazaniZprav = false;
            bolVsechnyMailySmazany = false;
            bolProgressBarNastaven = false;
            bolPriZpracovaniMailuDosloKChybe = false;
            bolStazeniDochazkyStornovano = false;
            Thread.Sleep(250);
            backgroundWorkerStazeniMailu.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a worker thread. Every connect or login failure returns silently, and the
        /// completion handler still starts processing of whatever the database already holds.
        /// </summary>
        private void backgroundWorkerStazeniMailu_DoWork(object sender, DoWorkEventArgs e)
        {
            if (bolStazeniDochazkyStornovano) return;

            bolProbihaStahovaniZprav = true;

            string strProtokol = string.Empty;
            int intPort = 0;
            string strMailServer = string.Empty;
            string strMailUser = string.Empty;
            string strMailPasswd = string.Empty;
            string strMailSecureSocketOptions = string.Empty;

            SecureSocketOptions enmSecureSocketOptions = SecureSocketOptions.Auto;

            string strMessageId = string.Empty;
            string strMessageFRom = string.Empty;
            string strMessageSubject = string.Empty;
            string strMessageBody = string.Empty;

            int intPom = 0;
            DateTime dtmDateSentUTC;
            DateTime dtmDateSentLocalTime;
            DateTime dtmKeepUntil;

            CultureInfo czCulture = new CultureInfo("cs-CZ");

            strProtokol = ClassSpolecneMetody.CtiGlobalniNastaveni("MailServerProtokol", "str").ToString();
            // Any value other than "POP3" or "IMAP" matches neither branch below, so nothing is
            // downloaded.
            if (string.IsNullOrEmpty(strProtokol)) strProtokol = "POP3"; // pokud nenalezen protokol, nastavit na POP3

            try
            {
                // An unreadable setting gives port 0, which MailKit treats as "use the default
                // port for the chosen protocol and socket options".
                intPort = Convert.ToInt32(ClassSpolecneMetody.CtiGlobalniNastaveni("POP3Port", "int"));
            }
            catch
            {
                intPort = 0;
            }

            try
            {
                intPom = Convert.ToInt32(ClassSpolecneMetody.CtiGlobalniNastaveni("POP3KeepMails", "int"));
            }
            catch
            {
                // The default of 30 days applies only when the setting cannot be converted.
                intPom = 30;
            }

            // Cutoff for server cleanup: with 30 days, a message sent 31 days ago falls before the
            // cutoff and is removed, while one sent 29 days ago stays.
            dtmKeepUntil = DateTime.Now.AddDays(-intPom); // Datum, po kterém se smazou maily ze serveru

            // The server, user, password and port are read from the POP3-named settings for both
            // protocols.
            strMailServer = Convert.ToString(ClassSpolecneMetody.CtiGlobalniNastaveni("POP3Server", "str"));
            strMailUser = Convert.ToString(ClassSpolecneMetody.CtiGlobalniNastaveni("POP3User", "str"));
            strMailPasswd = Other.Decrypt3DES(Convert.ToString(ClassSpolecneMetody.CtiGlobalniNastaveni("POP3Passwd", "str")), ClassGlobalniPromenne.strPasswd3DES);


            strMailSecureSocketOptions = Convert.ToString(ClassSpolecneMetody.CtiGlobalniNastaveni("MailSecureSocketOptions", "str"));
            // An empty or unknown value falls to Auto, which lets MailKit pick TLS by port.
            switch (strMailSecureSocketOptions)
            {
                case "None":
                    enmSecureSocketOptions = SecureSocketOptions.None;
                    break;
                case "SslOnConnect":
                    enmSecureSocketOptions = SecureSocketOptions.SslOnConnect;
                    break;
                case "StartTls":
                    enmSecureSocketOptions = SecureSocketOptions.StartTls;
                    break;
                default:
                    enmSecureSocketOptions = SecureSocketOptions.Auto;
                    break;
            }


            if (strProtokol == "POP3")
            {
                using (Pop3Client clientPop3 = new Pop3Client())
                {
                    try
                    {
                        clientPop3.Connect(strMailServer, intPort, enmSecureSocketOptions);
                    }
                    catch
                    {
                        return;
                    }

                    try
                    {
                        clientPop3.Authenticate(strMailUser, strMailPasswd);
                    }
                    catch
                    {
                        return;
                    }

                    // Published before the loop so the timer can size the progress bar while
                    // messages are still downloading.
                    intCelkemZpravMailServer = clientPop3.Count;

                    // POP3 deletions only mark messages until QUIT, so the index i keeps pointing
                    // at the same message while the loop deletes.
                    for (int i = 0; i < clientPop3.Count; i++)
                    {
                        // A cancel break still reaches Disconnect(true), so messages already
                        // marked for deletion are removed.
                        if (bolStazeniDochazkyStornovano) break;
                        MimeMessage message = clientPop3.GetMessage(i);

                        strMessageId = message.MessageId;
                        dtmDateSentLocalTime = Convert.ToDateTime(message.Date.LocalDateTime, czCulture); // datum z atributu Date zprávy MIMEObsahuje datum,kdy byly maily přeneseny na nějaký místní uzel celé sítě, ale to místní nemusí být stejné jako na uživatelově serveru

                        // Deduplicates by Message-ID: only messages not yet in the local table are
                        // saved. The age check below applies to every message, saved now or
                        // earlier.
                        if (!(ClassZpracovaniObsahuMailu.SearchMessageIDinLocalDB(strMessageId)))
                        {
                            strMessageFRom = Convert.ToString(message.From);
                            strMessageSubject = Convert.ToString(message.Subject);

                            // The HTML body is preferred; the plain-text body is used when there
                            // is no HTML part.
                            strMessageBody = Convert.ToString(message.HtmlBody);
                            if (string.IsNullOrEmpty(strMessageBody)) strMessageBody = Convert.ToString(message.TextBody);

                            dtmDateSentUTC = Convert.ToDateTime(message.Date.UtcDateTime, czCulture);

                            ClassZpracovaniObsahuMailu.SaveMessageToDB(strMessageId, strMessageFRom, strMessageSubject, strMessageBody, dtmDateSentUTC, dtmDateSentLocalTime);
                        }

                        // The comparison uses local sent time against local now, so both sides are
                        // in the same time zone.
                        if (dtmDateSentLocalTime < dtmKeepUntil) // když je maily starší než datum dtmKeepUntil
                        {
                            try
                            {
                                // Delete errors are ignored, so a message that cannot be marked is
                                // simply retried on the next run.
                                clientPop3.DeleteMessage(i); // bude smazán ze serveru
                            }
                            catch
                            {
                            }
                        }

                        // Counts every message examined, new or already stored, so the counter can
                        // reach the server total.
                        intStazenoZpravProProgressBar++; // inkrement počtu stažených mailů
                    } // for pro všechny maily ve Spoolu
                    // Passing true sends QUIT, which is the step that actually removes the marked
                    // messages on a POP3 server.
                    clientPop3.Disconnect(true);
                } // using clientPop3
            } // if pro POP3
            else if (strProtokol == "IMAP")
            {
                using (ImapClient clientImap = new ImapClient())
                {
                    try
                    {
                        clientImap.Connect(strMailServer, intPort, enmSecureSocketOptions);
                    }
                    catch
                    {
                        return;
                    }

                    try
                    {
                        clientImap.Authenticate(strMailUser, strMailPasswd);
                    }
                    catch
                    {
                        return;
                    }

                    // Read-write access is needed for MoveTo below.
                    clientImap.Inbox.Open(FolderAccess.ReadWrite);

                    // Uses UIDs rather than indexes, so moving messages out of the inbox does not
                    // shift the remaining entries.
                    IList<UniqueId> uids = clientImap.Inbox.Search(SearchQuery.All);

                    intCelkemZpravMailServer = uids.Count;

                    foreach (UniqueId uid in uids)
                    {
                        if (bolStazeniDochazkyStornovano) break;
                        // Opening the Trash folder below deselects the inbox, so after each
                        // deletion the inbox must be reopened before the next fetch.
                        if (!clientImap.Inbox.IsOpen) clientImap.Inbox.Open(FolderAccess.ReadWrite);
                        MimeMessage message = clientImap.Inbox.GetMessage(uid);

                        strMessageId = message.MessageId;
                        dtmDateSentLocalTime = Convert.ToDateTime(message.Date.LocalDateTime, czCulture); // datum z atributu Date zprávy MIMEObsahuje datum,kdy byly maily přeneseny na nějaký místní uzel celé sítě, ale to místní nemusí být stejné jako na uživatelově serveru
                        
                        if (!(ClassZpracovaniObsahuMailu.SearchMessageIDinLocalDB(strMessageId)))
                        {
                            strMessageFRom = message.From.ToString();
                            strMessageSubject = Convert.ToString(message.Subject);
                            strMessageBody = Convert.ToString(message.HtmlBody); // maily posílané Galsanixem jsou posílány jako HTML, jinak se uloží textová část
                            if (string.IsNullOrEmpty(strMessageBody)) strMessageBody = Convert.ToString(message.TextBody);

                            dtmDateSentUTC = Convert.ToDateTime(message.Date.UtcDateTime, czCulture);

                            ClassZpracovaniObsahuMailu.SaveMessageToDB(strMessageId, strMessageFRom, strMessageSubject, strMessageBody, dtmDateSentUTC, dtmDateSentLocalTime);
                        }
                        if (dtmDateSentLocalTime < dtmKeepUntil)
                        {
                            try
                            {
                                // MailKit neumí klasické DeleteMessage. Přesouvá mail do složky Trash a pak v ní dělá expunge,takže je smazaný - viz https://github.com/jstedfast/MailKit/issues/113

                                IMailFolder imapfolderTrash = clientImap.GetFolder(SpecialFolder.Trash);
                                // MoveTo returns null when the server does not report the new UID;
                                // the message then stays in Trash and is not expunged.
                                UniqueId? uidMoved = clientImap.Inbox.MoveTo(uid, imapfolderTrash);
                                if (uidMoved != null)
                                {
                                    imapfolderTrash.Open(FolderAccess.ReadWrite);
                                    // Passing true for silent asks the server not to send back the
                                    // updated flags.
                                    imapfolderTrash.AddFlags((UniqueId)uidMoved, MessageFlags.Deleted, true);
                                    // Expunging by UID removes only this message from Trash,
                                    // leaving other deleted items there alone.
                                    imapfolderTrash.Expunge(new UniqueId[] { (UniqueId)uidMoved });
                                }
                            }
                            catch
                            {
                            }
                        }

                        intStazenoZpravProProgressBar++; // inkrement počtu stažených mailů
                    }

                    // Passing true logs out cleanly before closing the connection.
                    clientImap.Disconnect(true);
                } // using clientImap
            } // if pro IMAP

            // Reached only when the protocol branch runs to its end or neither branch matches; the
            // early returns above leave the flag set.
            bolProbihaStahovaniZprav = false;
        }
        /// <summary>
        /// Runs on the UI thread and drives both the display and the closing of the dialog.
        /// </summary>
        private void timerSynchronizaceStahovaniMailu_Tick(object sender, EventArgs e)
        {
            int intProgressBar = 0;
            
            // Covers a mailbox that is empty but reachable: after more than four waiting ticks,
            // once processing has also finished without error, the dialog closes.
            if (intCelkemZpravMailServer == 0 && int4xTik > 4 && bolVsechnyMailyZpracovany && !bolPriZpracovaniMailuDosloKChybe) { Close(); return; } // pokud na serveru nejsou žádné zprávy, dialog se po několika ticích zavře
            // kontrola v samostatném ifu, aby nedocházelo k nekonečnému čekání, pokud by server nic pro uživatle neměl k dispozici
            if (intCelkemZpravMailServer == 0 && !bolProbihaZpracovaniZprav && !bolVsechnyMailyZpracovany)
            {
                int4xTik++;
                return;
            }

            #region Nastavení progressBar
            // The maximum is set once per phase. If neither phase is running yet, the flag stays
            // false and the next tick tries again.
            if (!bolProgressBarNastaven)
            {
                this.progressBar.Value = 0;
                this.progressBar.Step = 1;
                if (bolProbihaStahovaniZprav) { this.progressBar.Maximum = intCelkemZpravMailServer; bolProgressBarNastaven = true; }  // v prvním kroku se stahuje všechno z poštovního serveru, takže nastavím Maximum na celkem zpráv
                else if (bolProbihaZpracovaniZprav) { this.progressBar.Maximum = intCelkemZpravProZpracovani; bolProgressBarNastaven = true; } // až zacne zpracování, nastavím maximum na počet zpráv ke zpracování
            }
            #endregion

            // The bar follows the download counter during phase one and the processing counter
            // otherwise.
            intProgressBar = bolProbihaStahovaniZprav ? intStazenoZpravProProgressBar : intZpracovanoZpravProProgressBar;
            // Clamping prevents an ArgumentOutOfRangeException from ProgressBar.Value; for
            // example, a maximum of 40 with a counter of 42 shows 40.
            if (intProgressBar > this.progressBar.Maximum) intProgressBar = this.progressBar.Maximum;
            this.progressBar.Value = intProgressBar;

            // N0 adds digit grouping in the current culture, so 1234 is shown with a thousands
            // separator, for example "1 234/1 500".
            txtNactenoZprav.Text = string.Format("{0:N0}", intStazenoZpravProProgressBar) + "/" + string.Format("{0:N0}", intCelkemZpravMailServer);
            txtPocetZpracovanychZprav.Text = string.Format("{0:N0}", intZpracovanoZpravProProgressBar) + "/" + string.Format("{0:N0}", intCelkemZpravProZpracovani);

            if (bolVsechnyMailyZpracovany)
            {
                // Runs on every tick after processing ends, until the timer is stopped or the form
                // closes.
                ClassZpracovaniObsahuMailu.NastavStavDatK_InToolStrip(); 

                if(bolPriZpracovaniMailuDosloKChybe)
                {
                    // Stopping the timer first keeps this error branch from running again on the
                    // next tick.
                    timerSynchronizaceStahovaniMailu.Stop();
                    txtProbihaStahovani.Visible = false;
                    pictureBox_Warning.Visible = true;
                    lblWarning.Visible = true;

                    // Forces the warning to paint now, because the Sleep below blocks the UI
                    // thread and no paint messages are handled during it.
                    this.Refresh(); // nutno doplnit z důvodů, že tyto UI změny probíhají v metodě, která je vyvolaná eventeme ve stejném dialogu, takže již nelze poslat Invoke na tento dialog
                    Thread.Sleep(TimeSpan.FromMilliseconds(500));


                    btnZrusitStahovani.Visible = false;

                    // Outside terminal mode the form stays open, and the error button takes the
                    // place of the cancel button at the same location.
                    if (!ClassGlobalniPromenne.bolTerminalMode)btnZobrazitChyby.Visible = true;

                    if (ClassGlobalniPromenne.bolTerminalMode)
                    {
                        Thread.Sleep(TimeSpan.FromSeconds(3));
                        Close();
                        return;
                    }
                }
                else
                {
                    // Blocks the UI thread for one second so that the last counts stay visible
                    // before the form closes.
                    Thread.Sleep(TimeSpan.FromSeconds(1)); // pauza, aby byl vidět progresbar do 100%
                    Close();
                }

            }
        }

        /// <summary>
        /// The processing phase starts here whatever the outcome of the download. Clearing the flag
        /// makes the timer set a new maximum from the processing count.
        /// </summary>
        private void backgroundWorkerStazeniMailu_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bolProgressBarNastaven = false; // reset progressBar na nové hodnoty
            backgroundWorkerZpracovaniMailu.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a worker thread. It counts the eligible rows, then processes them oldest first,
        /// reporting progress through the shared counters.
        /// </summary>
        private void backgroundWorkerZpracovaniMailu_DoWork(object sender, DoWorkEventArgs e)
        {
            if (bolStazeniDochazkyStornovano) return;

            bolProbihaZpracovaniZprav = true;

            int intEmailID = 0;
            string strMessageID = string.Empty;
            string strSelect = string.Empty;
            string strSelectCount = string.Empty;

            bool bolStazeniDochazkyUzSeProvedlo = false;
            DateTime dtmPravidlaGalsanix = new DateTime(2024, 7, 1); // do tohoto data se znovu zpracovávají i maily se StavZpracovani = 2
            DateTime dtmDochazkaOd = new DateTime(2024, 4, 29); // datum, od kterého se znovu zpracovávají maily se StavZpracovani = 2

            // Before dtmPravidlaGalsanix the flag is true, which selects the wider queries below
            // that also reprocess rows with StavZpracovani = 2 sent after dtmDochazkaOd.
            if (DateTime.Today < dtmPravidlaGalsanix) bolStazeniDochazkyUzSeProvedlo = true;

            // Default selection: rows that have a MessageID and have not been processed
            // (CasZpracovani is null). The count query uses the same WHERE clause, so the progress
            // maximum matches the rows read.
            strSelect = "SELECT EmailID, MessageID\r\n                       FROM tblMailyPrijate\r\n                       WHERE (CasZpracovani IS NULL AND MessageID IS NOT NULL)\r\n                       ORDER BY DateSentLocalTime";
            strSelectCount = "SELECT COUNT(MessageID ) AS PocetNezpracovanychZprav\r\n                            FROM tblMailyPrijate\r\n                            WHERE (CasZpracovani IS NULL AND MessageID IS NOT NULL )";

            if (bolStazeniDochazkyUzSeProvedlo)
            {
                strSelect = "SELECT EmailID, MessageID\r\n                       FROM tblMailyPrijate\r\n                       WHERE (CasZpracovani IS NULL AND MessageID IS NOT NULL) OR (DateSentLocalTime > @DatumZpracovaniOd AND StavZpracovani = 2) \r\n                       ORDER BY DateSentLocalTime";
                strSelectCount = "SELECT COUNT(MessageID ) AS PocetNezpracovanychZprav\r\n                            FROM tblMailyPrijate\r\n                            WHERE (CasZpracovani IS NULL AND MessageID IS NOT NULL) OR (DateSentLocalTime > @DatumZpracovaniOd AND StavZpracovani = 2)";
            }

            // One parameter dictionary serves both the count query and the reader query.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("@DatumZpracovaniOd", dtmDochazkaOd);
            object intResult = ClassSpolecneMetody.ExecuteScalar2(strSelectCount, parameters, false);
            try
            {
                // A result that cannot be converted becomes 0, which ends this phase at once.
                intCelkemZpravProZpracovani = Convert.ToInt32(intResult);
            }
            catch
            {
                intCelkemZpravProZpracovani = 0;
            }

            // With nothing to process, the done flag alone tells the timer to finish.
            if (intCelkemZpravProZpracovani == 0)
            {
                bolProbihaZpracovaniZprav = false;
                bolVsechnyMailyZpracovany = true; // informuji tím timer, že je čas ukončit úkol 
                return;
            }

            intZpracovanoZpravProProgressBar = 0;



            // The connection is closed after the read loop, together with the reader.
            SqlConnection SpojeniSqlClient = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            SqlDataReader RowsSqlClient = ClassSpolecneMetody.UnivesalSqlDataReader(SpojeniSqlClient, strSelect, parameters, false);

            Cursor.Current = Cursors.WaitCursor;
            while (RowsSqlClient.Read())
            {
                if (bolStazeniDochazkyStornovano) break;
                intEmailID = Convert.ToInt32(RowsSqlClient["EmailID"]);
                var objEmail = new ClassZpracovaniObsahuMailu.PrijatyMail(intEmailID);
                // Loads each row by EmailID, copies four fields into the object passed to
                // ZpracujEmail, and flags an error only when the result is 2. Other results are
                // treated as handled.
                if (ClassZpracovaniObsahuMailu.ZpracujEmail(new ClassZpracovaniObsahuMailu.PrijatyMailClass() { intEmailID = objEmail.intEmailID, strMessageID = objEmail.strMessageID, strMessageSubject = objEmail.strMessageSubject, strMessageBodyAsText = objEmail.strMessageBodyAsText }) == 2) bolPriZpracovaniMailuDosloKChybe = true;
                // Incremented for every row, whatever ZpracujEmail returned.
                intZpracovanoZpravProProgressBar++;

            }

            RowsSqlClient.Close();
            SpojeniSqlClient.Close();
            // Also runs after a cancel break, so the log records the partial run.
            ClassZpracovaniObsahuMailu.LogStazeniMailu();

            // The done flags are set only after this pause, so the timer keeps showing the final
            // counts during it.
            Thread.Sleep(1000);
            Cursor.Current = Cursors.Default;
            bolProbihaZpracovaniZprav = false;
            bolVsechnyMailyZpracovany = true; // informuji tím timer, že je čas ukončit úkol 
        }

        /// <summary>
        /// CancelAsync only raises CancellationPending, which the workers do not read. Their loops
        /// stop on bolStazeniDochazkyStornovano, and the form closes right away.
        /// </summary>
        private void btnZrusitStahovani_Click(object sender, EventArgs e)
        {
            if (!bolVsechnyMailyStazeny) backgroundWorkerStazeniMailu.CancelAsync();
            else if (!bolVsechnyMailyZpracovany) backgroundWorkerZpracovaniMailu.CancelAsync();

            bolStazeniDochazkyStornovano = true;
            Close(); // Close se provede ve chvíli, kdy se klikne na danou ikonu

        }

        /// <summary>
        /// Opens the error log only when PravoUzivatele(111, true) returns true.
        /// </summary>
        private void btnZobrazitChyby_Click(object sender, EventArgs e)
        {
            if (ClassSpolecneMetody.PravoUzivatele(111, true))
            {
                ClassZpracovaniObsahuMailu.ZobrazLogChybyZpracovaniMailu(this);
            }

        }

        /// <summary>
        /// Standard designer disposal; releasing components also stops and releases the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. Shown starts the job, and the timer is enabled with a 250 ms
        /// interval. Only the download worker has a completion handler, which is what chains the
        /// two phases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmMailyNacteniMK));
            this.txtPocetSmazanychZpravPOP3 = new TextBox();
            this.lblPocetSmazanychZpravPOP3 = new Label();
            this.txtPocetZpracovanychZprav = new TextBox();
            this.lblPocetZpracovanychZprav = new Label();
            this.txtNactenoZprav = new TextBox();
            this.progressBar = new ProgressBar();
            this.panelStahovani = new Panel();
            this.lblWarning = new Label();
            this.pictureBox_Warning = new PictureBox();
            this.txtProbihaStahovani = new TextBox();
            this.lblNactenoZprav = new Label();
            this.PanelBtn = new Panel();
            this.btnZrusitStahovani = new Button();
            this.btnZobrazitChyby = new Button();
            this.timerSynchronizaceStahovaniMailu = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorkerStazeniMailu = new BackgroundWorker();
            this.backgroundWorkerZpracovaniMailu = new BackgroundWorker();
            this.panelStahovani.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox_Warning)).BeginInit();
            this.PanelBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtPocetSmazanychZpravPOP3
            // 
            this.txtPocetSmazanychZpravPOP3.Location = new Point(274, 155);
            this.txtPocetSmazanychZpravPOP3.Name = "txtPocetSmazanychZpravPOP3";
            this.txtPocetSmazanychZpravPOP3.ReadOnly = true;
            this.txtPocetSmazanychZpravPOP3.Size = new Size(80, 20);
            this.txtPocetSmazanychZpravPOP3.TabIndex = 274;
            this.txtPocetSmazanychZpravPOP3.Visible = false;
            // 
            // lblPocetSmazanychZpravPOP3
            // 
            this.lblPocetSmazanychZpravPOP3.AutoSize = true;
            this.lblPocetSmazanychZpravPOP3.Location = new Point(99, 158);
            this.lblPocetSmazanychZpravPOP3.Name = "lblPocetSmazanychZpravPOP3";
            this.lblPocetSmazanychZpravPOP3.Size = new Size(172, 13);
            this.lblPocetSmazanychZpravPOP3.TabIndex = 273;
            this.lblPocetSmazanychZpravPOP3.Text = "Počet smazaných zpráv ze serveru";
            this.lblPocetSmazanychZpravPOP3.Visible = false;
            // 
            // txtPocetZpracovanychZprav
            // 
            this.txtPocetZpracovanychZprav.Location = new Point(274, 125);
            this.txtPocetZpracovanychZprav.Name = "txtPocetZpracovanychZprav";
            this.txtPocetZpracovanychZprav.ReadOnly = true;
            this.txtPocetZpracovanychZprav.Size = new Size(80, 20);
            this.txtPocetZpracovanychZprav.TabIndex = 272;
            // 
            // lblPocetZpracovanychZprav
            // 
            this.lblPocetZpracovanychZprav.AutoSize = true;
            this.lblPocetZpracovanychZprav.Location = new Point(99, 128);
            this.lblPocetZpracovanychZprav.Name = "lblPocetZpracovanychZprav";
            this.lblPocetZpracovanychZprav.Size = new Size(134, 13);
            this.lblPocetZpracovanychZprav.TabIndex = 271;
            this.lblPocetZpracovanychZprav.Text = "Počet zpracovaných zpráv";
            // 
            // txtNactenoZprav
            // 
            this.txtNactenoZprav.Location = new Point(274, 97);
            this.txtNactenoZprav.Name = "txtNactenoZprav";
            this.txtNactenoZprav.ReadOnly = true;
            this.txtNactenoZprav.Size = new Size(80, 20);
            this.txtNactenoZprav.TabIndex = 270;
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.progressBar.Location = new Point(1, 196);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(445, 18);
            this.progressBar.Step = 1;
            this.progressBar.Style = ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 269;
            // 
            // panelStahovani
            // 
            this.panelStahovani.Controls.Add(this.lblWarning);
            this.panelStahovani.Controls.Add(this.pictureBox_Warning);
            this.panelStahovani.Controls.Add(this.txtProbihaStahovani);
            this.panelStahovani.Location = new Point(14, 20);
            this.panelStahovani.Name = "panelStahovani";
            this.panelStahovani.Size = new Size(420, 64);
            this.panelStahovani.TabIndex = 268;
            // 
            // lblWarning
            // 
            this.lblWarning.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblWarning.Location = new Point(75, 18);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new Size(296, 28);
            this.lblWarning.TabIndex = 259;
            this.lblWarning.Text = "Při stahování a zpracování dat došlo k chybám. Zkontrolujte log, ve kterém jsou podrobnější informace o chybách.";
            this.lblWarning.Visible = false;
            // 
            // pictureBox_Warning
            // 
            this.pictureBox_Warning.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.pictureBox_Warning.Image = ((Image)(resources.GetObject("pictureBox_Warning.Image")));
            this.pictureBox_Warning.Location = new Point(50, 21);
            this.pictureBox_Warning.Name = "pictureBox_Warning";
            this.pictureBox_Warning.Size = new Size(20, 21);
            this.pictureBox_Warning.TabIndex = 258;
            this.pictureBox_Warning.TabStop = false;
            this.pictureBox_Warning.Visible = false;
            // 
            // txtProbihaStahovani
            // 
            this.txtProbihaStahovani.BackColor = SystemColors.Control;
            this.txtProbihaStahovani.BorderStyle = BorderStyle.None;
            this.txtProbihaStahovani.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.txtProbihaStahovani.Location = new Point(38, 21);
            this.txtProbihaStahovani.Name = "txtProbihaStahovani";
            this.txtProbihaStahovani.ReadOnly = true;
            this.txtProbihaStahovani.Size = new Size(344, 16);
            this.txtProbihaStahovani.TabIndex = 254;
            this.txtProbihaStahovani.TabStop = false;
            this.txtProbihaStahovani.Text = "Probíhá stahování dat ze serveru";
            this.txtProbihaStahovani.TextAlign = HorizontalAlignment.Center;
            // 
            // lblNactenoZprav
            // 
            this.lblNactenoZprav.AutoSize = true;
            this.lblNactenoZprav.Location = new Point(99, 100);
            this.lblNactenoZprav.Name = "lblNactenoZprav";
            this.lblNactenoZprav.Size = new Size(169, 13);
            this.lblNactenoZprav.TabIndex = 267;
            this.lblNactenoZprav.Text = "Počet načtených zpráv ze serveru";
            // 
            // PanelBtn
            // 
            this.PanelBtn.BackColor = Color.Gainsboro;
            this.PanelBtn.Controls.Add(this.btnZrusitStahovani);
            this.PanelBtn.Controls.Add(this.btnZobrazitChyby);
            this.PanelBtn.Location = new Point(449, 0);
            this.PanelBtn.Name = "PanelBtn";
            this.PanelBtn.Size = new Size(112, 215);
            this.PanelBtn.TabIndex = 266;
            // 
            // btnZrusitStahovani
            // 
            this.btnZrusitStahovani.Location = new Point(6, 24);
            this.btnZrusitStahovani.Name = "btnZrusitStahovani";
            this.btnZrusitStahovani.Size = new Size(100, 41);
            this.btnZrusitStahovani.TabIndex = 21;
            this.btnZrusitStahovani.Text = "Zrušit stahování docházky";
            this.btnZrusitStahovani.Click += new EventHandler(this.btnZrusitStahovani_Click);
            // 
            // btnZobrazitChyby
            // 
            this.btnZobrazitChyby.Location = new Point(6, 24);
            this.btnZobrazitChyby.Name = "btnZobrazitChyby";
            this.btnZobrazitChyby.Size = new Size(100, 41);
            this.btnZobrazitChyby.TabIndex = 22;
            this.btnZobrazitChyby.Text = "Zobrazit chyby";
            this.btnZobrazitChyby.Visible = false;
            this.btnZobrazitChyby.Click += new EventHandler(this.btnZobrazitChyby_Click);
            // 
            // timerSynchronizaceStahovaniMailu
            // 
            this.timerSynchronizaceStahovaniMailu.Enabled = true;
            this.timerSynchronizaceStahovaniMailu.Interval = 250;
            this.timerSynchronizaceStahovaniMailu.Tick += new EventHandler(this.timerSynchronizaceStahovaniMailu_Tick);
            // 
            // backgroundWorkerStazeniMailu
            // 
            this.backgroundWorkerStazeniMailu.WorkerSupportsCancellation = true;
            this.backgroundWorkerStazeniMailu.DoWork += new DoWorkEventHandler(this.backgroundWorkerStazeniMailu_DoWork);
            this.backgroundWorkerStazeniMailu.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorkerStazeniMailu_RunWorkerCompleted);
            // 
            // backgroundWorkerZpracovaniMailu
            // 
            this.backgroundWorkerZpracovaniMailu.WorkerSupportsCancellation = true;
            this.backgroundWorkerZpracovaniMailu.DoWork += new DoWorkEventHandler(this.backgroundWorkerZpracovaniMailu_DoWork);
            // 
            // frmMailyNacteniMK
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(562, 215);
            this.Controls.Add(this.txtPocetSmazanychZpravPOP3);
            this.Controls.Add(this.lblPocetSmazanychZpravPOP3);
            this.Controls.Add(this.txtPocetZpracovanychZprav);
            this.Controls.Add(this.lblPocetZpracovanychZprav);
            this.Controls.Add(this.txtNactenoZprav);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.panelStahovani);
            this.Controls.Add(this.lblNactenoZprav);
            this.Controls.Add(this.PanelBtn);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMailyNacteniMK";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Stažení dat";
            this.Shown += new EventHandler(this.frmMailyNacteniMK_Shown);
            this.panelStahovani.ResumeLayout(false);
            this.panelStahovani.PerformLayout();
            ((ISupportInitialize)(this.pictureBox_Warning)).EndInit();
            this.PanelBtn.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
