/*
 * Checks mail accounts over POP3 or IMAP with MailKit. The two diagnostic methods connect with
 * settings from the caller and fill a MailConnectionInfo with the TLS details and the message
 * count. They catch any exception into its error text instead of throwing. NewMailsCount reads the
 * protocol, server, port, credentials and socket option from global settings and returns a count
 * of new messages. Each path runs in the same order: Connect, Authenticate, count, Disconnect.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using MailKit;
using MailKit.Net.Pop3;
using MailKit.Net.Smtp;
using MailKit.Net.Imap;
using MimeKit;
using MailKit.Security;
using MailKit.Search;
using mirator;

namespace RalnoRia;

class ClassMailKit
{

		/// <summary>
		/// This is the result of one connection test. Fields keep their empty or zero defaults when
		/// the step that sets them was not reached, and strError holds the full exception text,
		/// including the stack trace.
		/// </summary>
		public class MailConnectionInfo
		{
				public bool bolTestOK = false;
				public string strHost = string.Empty;
				public int intMessagesCount = 0;
				public int intPort = 0;
				public string strSslProtocol = string.Empty;
				public string strSslCipherAlgorithm = string.Empty;
				public string strSslCipherStrength = string.Empty;
				public string strSslHashAlgorithm = string.Empty;
				public string strSslHashStrength = string.Empty;
				public string strSslKeyExchangeAlgorithm = string.Empty;
				public string strSslKeyExchangeStrength = string.Empty;
				public string strError = string.Empty;
		}

		public static MailConnectionInfo POP3ConnectionInfo(string _host, int _port, string _username, string _password, SecureSocketOptions _sso)
		{
				MailConnectionInfo myMCI = new MailConnectionInfo();

				using (var pop3Client = new Pop3Client())
				{
						try
						{
								// nacteni POP3 uctu
								pop3Client.Connect(_host, _port, _sso);

								// The TLS details are read straight after Connect and before
								// Authenticate, so they are kept even when the login then fails.
								myMCI.strSslProtocol = pop3Client.SslProtocol.ToString();
								myMCI.strSslCipherAlgorithm = pop3Client.SslCipherAlgorithm.ToString();
								myMCI.strSslCipherStrength = pop3Client.SslCipherStrength.ToString();
								myMCI.strSslHashAlgorithm = pop3Client.SslHashAlgorithm.ToString();
								myMCI.strSslHashStrength = pop3Client.SslHashStrength.ToString();
								myMCI.strSslKeyExchangeAlgorithm = pop3Client.SslKeyExchangeAlgorithm.ToString();
								myMCI.strSslKeyExchangeStrength = pop3Client.SslKeyExchangeStrength.ToString();
								myMCI.intPort = _port;
								myMCI.strHost = _host;


								pop3Client.Authenticate(_username, _password);

								myMCI.intMessagesCount = (int)pop3Client.Count;

								pop3Client.Disconnect(true);

								// This is set only after Disconnect returns, so an exception at
								// any earlier step leaves the flag false.
								myMCI.bolTestOK = true;
						}
						catch (Exception ex)
						{
								myMCI.strError = ex.ToString();
								myMCI.bolTestOK = false;
						}
				}

				return myMCI;
		}

		public static MailConnectionInfo IMAPConnectionInfo(string _host, int _port, string _username, string _password, SecureSocketOptions _sso)
		{
				MailConnectionInfo myMCI = new MailConnectionInfo();

				using (var imapClient = new ImapClient())
				{
						try
						{

								// nacteni IMAP uctu
								imapClient.Connect(_host, _port, _sso);

								myMCI.strSslProtocol = imapClient.SslProtocol.ToString();
								myMCI.strSslCipherAlgorithm = imapClient.SslCipherAlgorithm.ToString();
								myMCI.strSslCipherStrength = imapClient.SslCipherStrength.ToString();
								myMCI.strSslHashAlgorithm = imapClient.SslHashAlgorithm.ToString();
								myMCI.strSslHashStrength = imapClient.SslHashStrength.ToString();
								myMCI.strSslKeyExchangeAlgorithm = imapClient.SslKeyExchangeAlgorithm.ToString();
								myMCI.strSslKeyExchangeStrength = imapClient.SslKeyExchangeStrength.ToString();
								myMCI.intPort = _port;
								myMCI.strHost = _host;

								imapClient.Authenticate(_username, _password);

								// The Inbox is opened read-only so the check changes no message
								// flags. Search with All counts every message in it, not only
								// unread ones.
								imapClient.Inbox.Open(FolderAccess.ReadOnly);
								IList<UniqueId> myIDs = imapClient.Inbox.Search(SearchQuery.All);

								myMCI.intMessagesCount = myIDs.Count;

								imapClient.Disconnect(true);

								myMCI.bolTestOK = true;
						}
						catch (Exception ex)
						{
								myMCI.strError = ex.ToString();
								myMCI.bolTestOK = false;
						}
				}

				return myMCI;
		}

		public static int NewMailsCount()
		{
				int intNewMailsCount = 0;

				string strMailServerProtocol = string.Empty;
				int intPOP3Port = 0;
				string strPOP3Server = string.Empty;
				string strPOP3User = string.Empty;
				string strPOP3Passwd = string.Empty;
				string strMailSOptions = string.Empty;

				MailKit.Security.SecureSocketOptions sso = MailKit.Security.SecureSocketOptions.Auto;

				// An empty setting falls back to POP3. Only the exact values "POP3" and "IMAP" are
				// handled, and any other value returns 0 without connecting.
				strMailServerProtocol = ClassSpolecneMetody.CtiGlobalniNastaveni("MailServerProtokol", "str").ToString();
				if (string.IsNullOrEmpty(strMailServerProtocol))
				{ strMailServerProtocol = "POP3"; }

				// If the port setting cannot be converted, 0 is used, and MailKit then picks the
				// default port for the protocol and socket option.
				try
				{ intPOP3Port = Convert.ToInt32(ClassSpolecneMetody.CtiGlobalniNastaveni("POP3Port", "int")); }
				catch { intPOP3Port = 0; }

				// Both protocols use these POP3-named settings for the server, the user and the
				// password.
				strPOP3Server = Convert.ToString(ClassSpolecneMetody.CtiGlobalniNastaveni("POP3Server", "str"));
				strPOP3User = Convert.ToString(ClassSpolecneMetody.CtiGlobalniNastaveni("POP3User", "str"));
				strPOP3Passwd = Other.Decrypt3DES(Convert.ToString(ClassSpolecneMetody.CtiGlobalniNastaveni("POP3Passwd", "str")), ClassGlobalniPromenne.strPasswd3DES);

				strMailSOptions = Convert.ToString(ClassSpolecneMetody.CtiGlobalniNastaveni("MailSecureSocketOptions", "str"));
				// Matching is case-sensitive. An empty or unknown value, such as "starttls" in
				// lower case, becomes Auto.
				switch (strMailSOptions)
				{
						case "None":
								sso = MailKit.Security.SecureSocketOptions.None;
								break;
						case "SslOnConnect":
								sso = MailKit.Security.SecureSocketOptions.SslOnConnect;
								break;
						case "StartTls":
								sso = MailKit.Security.SecureSocketOptions.StartTls;
								break;
						default:
								sso = MailKit.Security.SecureSocketOptions.Auto;
								break;
				}

				if (strMailServerProtocol == "POP3")
				{
						using (var pop3Client = new Pop3Client())
						{
								// A failed connect or login returns 0, which looks the same as an
								// empty mailbox. Exceptions thrown later, from Count, Inbox.Open
								// or Disconnect, are not caught and reach the caller.
								try
								{ pop3Client.Connect(strPOP3Server, intPOP3Port, sso); } catch { return intNewMailsCount; }
								try
								{ pop3Client.Authenticate(strPOP3User, strPOP3Passwd); } catch { return intNewMailsCount; }

								// POP3 keeps no read or unread state, so Count is every message on
								// the server, and all of them count as new.
								intNewMailsCount = pop3Client.Count;

								pop3Client.Disconnect(true);
						}
				}
				else if (strMailServerProtocol == "IMAP")
				{
						using (var imapClient = new ImapClient())
						{
								try
								{ imapClient.Connect(strPOP3Server, intPOP3Port, sso); } catch { return intNewMailsCount; }
								try
								{ imapClient.Authenticate(strPOP3User, strPOP3Passwd); } catch { return intNewMailsCount; }

								imapClient.Inbox.Open(FolderAccess.ReadOnly);
								// SearchQuery.New matches messages flagged Recent and not Seen, so
								// a message another client has already opened is not counted.
								intNewMailsCount = imapClient.Inbox.Search(SearchQuery.New).Count;

								imapClient.Disconnect(true);
						}
				}

				return intNewMailsCount;
		}

}
