using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using NLog;
using WeldeMex.PriteRel.Lib;

namespace WeldeMex.PriteRel.Log
{
	public static class LogController
	{
		private const string MissingWebServerID = "WebServerID/ProcessID application setting is not set";

		private static ILogger logger = LogManager.GetCurrentClassLogger();
		private static string applicationLogConnectionStr = GetApplicationLogConnectionsStr();

		/// <summary>
		/// Get or set the connection string for Avalon
		/// </summary>
		public static string AvalonConnectionStr
		{
			get { return avalonConnectionStr; }
			set { avalonConnectionStr = value; }
		}

		private static string avalonConnectionStr = ConfigurationManager.ConnectionStrings["Avalon"] == null ? string.Empty : ConfigurationManager.ConnectionStrings["Avalon"].ConnectionString;

		/// <summary>
		/// Deprecated! Use <see cref="LogController.ApplicationLogConnectionStr"/> instead.
		/// Log connection for Application-Log.
		/// </summary>
		[Obsolete("Use ApplicationLogConnectionStr")]
		public static string HistoricalConnectionStr
		{
			get { return applicationLogConnectionStr; }
			set
			{
				if (applicationLogConnectionStr != value)
				{
					applicationLogConnectionStr = value;
				}
			}
		}

		/// <summary>
		/// Get or set Application-Log DB connection string.
		/// </summary>
		public static string ApplicationLogConnectionStr
		{
			get { return applicationLogConnectionStr; }
			set
			{
				if (applicationLogConnectionStr != value)
				{
					applicationLogConnectionStr = value;
				}
			}
		}

		private static Guid instanceGuid = Guid.NewGuid();

		/// <summary>
		/// Gets or sets ProcessId for this application. Default is set in web.config in AppSettings/webServerId
		/// </summary>
		/// <remarks>Application-Log and LogDBLog will throw ConfigurationErrorsException if this is not set</remarks>
		/// <readonly />
		public static string ProcessID
		{
			get { return processID; }
			set
			{
				if (processID != value)
				{
					processID = value;
				}
			}
		}

		private static string processID = GetProcessId();

		private static string GetProcessId()
		{
			// Settings are tried in order: webserverid, processid, appserverid, crawlerID, and the
			// first non-empty one wins. The value "1" is replaced with the machine name.
			var tempWebServerID = SafeCast.GetDBValue(ConfigurationManager.AppSettings["webserverid"], string.Empty);

			if (string.IsNullOrEmpty(tempWebServerID))
			{
				tempWebServerID = SafeCast.GetDBValue(ConfigurationManager.AppSettings["processid"], string.Empty);
			}

			if (string.IsNullOrEmpty(tempWebServerID))
			{
				tempWebServerID = SafeCast.GetDBValue(ConfigurationManager.AppSettings["appserverid"], string.Empty);
			}

			// This seems to be legacy from the crawler app
			if (string.IsNullOrEmpty(tempWebServerID))
			{
				tempWebServerID = SafeCast.GetDBValue(ConfigurationManager.AppSettings["crawlerID"], string.Empty);
			}

			if (tempWebServerID == "1")
			{
				tempWebServerID = System.Environment.MachineName;
			}

			return tempWebServerID;
		}

		/// <summary>
		/// Additional recipient of critical error emails
		/// </summary>
		public static string CriticalErrorEmailAddress
		{
			get { return criticalErrorEmailAddress; }
			set
			{
				if (criticalErrorEmailAddress != value)
				{
					criticalErrorEmailAddress = value;
				}
			}
		}
		private static string criticalErrorEmailAddress = ConfigurationManager.AppSettings["criticalErrorEmailAddress"];

		/// <summary>
		/// Target Mail server connection
		/// </summary>
		public static string SMTPServer
		{
			get { return smtpServer; }
			set
			{
				if (smtpServer != value)
				{
					smtpServer = value;
				}
			}
		}

		private static string smtpServer = ConfigurationManager.AppSettings["smtpServer"];

		public static NetworkCredential SMTPServerCredentials
		{
			get { return smtpServerCredentials; }
			set
			{
				if (smtpServerCredentials != value)
				{
					smtpServerCredentials = value;
				}
			}
		}

		private static NetworkCredential smtpServerCredentials = GetSMTPServerCredentials();

		private static NetworkCredential GetSMTPServerCredentials()
		{
			var userName = ConfigurationManager.AppSettings["smtpServerUserName"];
			var password = ConfigurationManager.AppSettings["smtpServerPassword"];

			// Credentials are used only when both the user name and the password are set.
			// Otherwise the SMTP client keeps its default credentials.
			if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password))
			{
				return null;
			}

			return new NetworkCredential(userName, password);
		}
		/// <summary>
		/// SMTP port. Default SendMail port 
		/// </summary>
		/// <remarks>Save to use SendGrid (recomended) and SendMail port 25 or SMTP2 port 2525</remarks>
		public static int SMTPServerPort
		{
			get { return smtpServerPort; }
			set
			{
				if (smtpServerPort != value)
				{
					smtpServerPort = value;
				}
			}
		}

		/// <summary>
		/// -1 means "not configured", and the sender then leaves the SmtpClient's default port
		/// unchanged.
		/// </summary>
		private static int smtpServerPort = SafeCast.GetValue(ConfigurationManager.AppSettings["smtpServerPort"], -1);

		/// <summary>
		/// Set to TRUE for secure SMTP server connection. Default FALSE
		/// </summary>
		/// <remarks>Save to use SendGrid (recomended) and SendMail port 25 or SMTP2 port 2525</remarks>
		public static bool SMTPServerSecure
		{
			get { return smtpServerSecure; }
			set
			{
				if (smtpServerSecure != value)
				{
					smtpServerSecure = value;
				}
			}
		}

		private static bool smtpServerSecure = SafeCast.GetValue(ConfigurationManager.AppSettings["smtpServerSecure"], false);

		/// <summary>
		/// All emails sent will be sent to this address 
		/// </summary>
		public static string WebMasterEmailAddress
		{
			get { return webMasterEmailAddress; }
			set
			{
				if (webMasterEmailAddress != value)
				{
					webMasterEmailAddress = value;
				}
			}
		}
		private static string webMasterEmailAddress = ConfigurationManager.AppSettings["WebMasterEmailAddress"];

		/// <summary>
		/// All emails sent will be sent using this address in FROM 
		/// </summary>
		public static string SMTPServerEmailFrom
		{
			get { return smtpServerEmailFrom; }
			set
			{
				if (smtpServerEmailFrom != value)
				{
					smtpServerEmailFrom = value;
				}
			}
		}
		private static string smtpServerEmailFrom = SafeCast.GetValue(ConfigurationManager.AppSettings["smtpServerEmailFrom"], "systems@mailhost.example");

		/// <summary>
		/// Full destination path of text error log. May contain {0} to print thread id and/or {1} to print LogController instance GUID
		/// </summary>
		/// <remarks>Default log file name: log.txt</remarks> 
		public static string ErrorLogFile
		{
			get
			{
				// "{1}" is honored only together with "{0}". A path that contains only "{1}" is
				// returned unformatted.
				if (errorLogFile.Contains("{0}") && errorLogFile.Contains("{1}"))
				{
					return string.Format(errorLogFile, Thread.CurrentThread.ManagedThreadId, instanceGuid);
				}
				if (errorLogFile.Contains("{0}"))
				{
					return string.Format(errorLogFile, Thread.CurrentThread.ManagedThreadId);
				}

				return errorLogFile;
			}
			set
			{
				if (errorLogFile != value)
				{
					errorLogFile = value;
				}
			}
		}

		private static string errorLogFile = SafeCast.GetValue(ConfigurationManager.AppSettings["ErrorLogFile"], "log.txt");

		//Application Log DB Queue
		private static ConcurrentQueue<MessageEntry> dbLogQueue = new ConcurrentQueue<MessageEntry>();
		private static SpinLock insertDBLogMessageTaskLock = new SpinLock();
		private static Task insertDBLogMessageTask;

		//Text Log Queue
		private static ConcurrentQueue<string> fileLogQueue = new ConcurrentQueue<string>();
		private static SpinLock insertFileLogMessageTaskLock = new SpinLock();
		private static Task insertFileLogMessageTask;


		//Email LogQueue
		private static ConcurrentQueue<MessageEntry> emailLogQueue = new ConcurrentQueue<MessageEntry>();
		private static SpinLock insertEmailLogMessageTaskLock = new SpinLock();
		private static Task insertEmailLogMessageTask;

		private static EventLog applicationLog;
		/// <summary>
		/// The lookbehind " in " plus ":line N" matches the location suffix .NET adds to stack
		/// frames when debug symbols are present. Only the first match is used, for example
		/// "C:\src\A.cs:line 42" gives file "C:\src\A.cs" and line 42.
		/// </summary>
		private static Regex exceptionLocationRegex = new Regex(@"(?<= in )([^\r$]+):line ([0-9]+)", RegexOptions.IgnoreCase);

		private static EventLog GetApplicationLog()
		{
			// Creating an event source needs administrative rights. If creation fails, null is
			// returned and event-log output is turned off instead of throwing.
			if (!EventLog.SourceExists(processID))
			{
				try
				{
					EventLog.CreateEventSource(ProcessID, "Application");
				}
				catch
				{
					return null;
				}
			}

			return new EventLog("Application", ".", processID);
		}

		private static string GetApplicationLogConnectionsStr()
		{
			var connSetting = ConfigurationManager.ConnectionStrings["ApplicationLog"] ?? ConfigurationManager.ConnectionStrings["Historical"];
			if (connSetting == null)
			{
				return null;
			}

			return connSetting.ConnectionString;
		}

		public static void GetExceptionSource(string stackTrace, out string sourceFile, out int loc)
		{
			if (string.IsNullOrEmpty(stackTrace))
			{
				sourceFile = null;
				loc = 0;
				return;
			}

			var m = exceptionLocationRegex.Match(stackTrace);
			sourceFile = m.Success ? m.Groups[1].Value : null;
			// int.Parse can throw OverflowException when the digit run does not fit in an int.
			// When there is no match the file is null and the line is 0.
			loc = m.Success ? int.Parse(m.Groups[2].Value) : 0;
		}

		private static string GetMessageTypeStr(MessageType messageType)
		{
			switch (messageType)
			{
				case MessageType.Information:
					return "Information";
				case MessageType.Warning:
					return "Warning";
				case MessageType.CriticalWarning:
					return "Critical Warning";
				case MessageType.Error:
					return "Error";
				case MessageType.CriticalError:
					return "CRITICAL ERROR";
				default:
					return "Message";
			}
		}

		/// <summary>
		/// Send log messages through email
		/// </summary>
		/// <param name="header">Email Header. Maximum 200 characters. If message is longer it will attempted to be broken on first new line</param>
		/// <param name="message">Email Body</param>
		/// <param name="messageType">Assotiate Warning level with this email</param>
		/// <param name="additionalRecipients">Additional recipients to be added to the To field</param>
		/// <exception cref="ConfigurationErrorsException" />
		private static void LogEmailMessage(string header, string message, MessageType messageType, string additionalRecipients)
		{
			LogEmailMessage(header, message, messageType, additionalRecipients, false, null);
		}

		/// <summary>
		/// Send log messages through email
		/// </summary>
		/// <param name="header">Email Header. Maximum 200 characters. If message is longer it will attempted to be broken on first new line</param>
		/// <param name="message">Email Body</param>
		/// <param name="messageType">Assotiate Warning level with this email</param>
		/// <param name="additionalRecipients">Additional recipients to be added to the To field</param>
		/// <exception cref="ConfigurationErrorsException" />
		private static void LogEmailMessage(string header, string message, MessageType messageType, string additionalRecipients, bool isBodyHTML)
		{
			LogEmailMessage(header, message, messageType, additionalRecipients, isBodyHTML, null);
		}

		/// <summary>
		/// Send log messages through email
		/// </summary>
		/// <param name="header">Email Header. Maximum 200 characters. If message is longer it will attempted to be broken on first new line</param>
		/// <param name="message">Email Body</param>
		/// <param name="messageType">Assotiate Warning level with this email</param>
		/// <param name="additionalRecipients">Additional recipients to be added to the To field</param>
		/// <exception cref="ConfigurationErrorsException" />
		private static void LogEmailMessage(string header, string message, MessageType messageType, string additionalRecipients, IDictionary<string, object> parameters)
		{
			LogEmailMessage(header, message, messageType, additionalRecipients, false, parameters);
		}

		private static void InvokeEmailMessageLogTask()
		{
			if (insertEmailLogMessageTask == null)
			{
				bool lockTaken = false;
				insertEmailLogMessageTaskLock.TryEnter(ref lockTaken);
				if (lockTaken)
				{
					try
					{
						if (insertEmailLogMessageTask == null)
						{
							// The task is created only while the spin lock is held and the handle
							// is still null (double-checked). A caller that fails TryEnter returns
							// at once without waiting, and relies on the running task to drain the
							// entry it just enqueued.
							insertEmailLogMessageTask = Task.Factory.StartNew(() =>
							{
								MessageEntry messageEntry = null;
								try
								{
									var server = new SmtpClient(smtpServer);

									//may not be needed due to availability defaults
									if (smtpServerPort > 0)
									{
										server.Port = smtpServerPort;
									}

									if(smtpServerCredentials != null)
									{
										server.Credentials = smtpServerCredentials;
									}

									server.EnableSsl = smtpServerSecure;

									// Entries are peeked first and dequeued in the finally block,
									// so each message leaves the queue whether or not Send
									// succeeds. A send failure breaks out of the loop, and only
									// the entry that failed is passed to the text log. Later
									// entries stay queued until the next call starts the task
									// again.
									while (emailLogQueue.TryPeek(out messageEntry))
									{
										try
										{
											//ready to send
											var message = new MailMessage(
												smtpServerEmailFrom,
												webMasterEmailAddress +
												(messageEntry.MessageType == MessageType.CriticalError && !string.IsNullOrEmpty(criticalErrorEmailAddress)
												? "," + criticalErrorEmailAddress
												: messageEntry.MessageType != MessageType.CriticalError && !string.IsNullOrEmpty(messageEntry.AdditionalRecipients)
												? "," + messageEntry.AdditionalRecipients
												: string.Empty
												),
												(messageEntry.Header.Length > 200
												? messageEntry.Header.Substring(0, 200).Replace("\r\n", " ") + "..."
												: messageEntry.Header.Replace("\r\n", " ")),
												messageEntry.Message.ToString());

											message.SubjectEncoding = Encoding.UTF8;
											message.IsBodyHtml = messageEntry.IsBodyHTML;
											//assuming there are errors, otherwise this can be mucher more sofisticted
											switch (messageEntry.MessageType)
											{
												case MessageType.Information:
													message.Priority = MailPriority.Low;
													break;
												case MessageType.Warning:
												case MessageType.Error:
													message.Priority = MailPriority.Normal;
													break;
												default:
													message.Priority = MailPriority.High;
													break;
											}

											server.Send(message);
										}
										finally
										{
											emailLogQueue.TryDequeue(out messageEntry);
											messageEntry = null;
										}
									}
								}
								catch (Exception ex2)
								{
									// This failure report is sent only to the text file and DB
									// log, so a broken mail server cannot feed back into the email
									// queue.
									LogMessage("Error Sending Mail", ex2.Message, MessageType.CriticalWarning, Media.TextFile | Media.DBLog);
									if (messageEntry != null)
									{
										//instead send it to TextFile
										LogFileLog(messageEntry.Header + " - logged to file due to mail server issues", messageEntry.Message, messageEntry.MessageType, messageEntry.Parameters);
									}
								}
								finally
								{
									// Clearing the handle in finally lets the next enqueue start a
									// new sender. An entry enqueued after the loop's last TryPeek
									// but before this line is not sent until some later call runs
									// InvokeEmailMessageLogTask.
									insertEmailLogMessageTask = null;
								}
							});
						}
					}
					finally
					{
						insertEmailLogMessageTaskLock.Exit();
					}
				}
			}
		}


		/// <summary>
		/// Send log messages through email
		/// </summary>
		/// <param name="header">Email Header. Maximum 200 characters. If message is longer it will attempted to be broken on first new line</param>
		/// <param name="message">Email Body</param>
		/// <param name="messageType">Assotiate Warning level with this email</param>
		/// <param name="additionalRecipients">Additional recipients to be added to the To field</param>
		/// <exception cref="ConfigurationErrorsException" />
		private static void LogEmailMessage(string header, string message, MessageType messageType, string additionalRecipients, bool isBodyHtml, IDictionary<string, object> parameters)
		{
			if (string.IsNullOrEmpty(smtpServer))
			{
				throw new ConfigurationErrorsException("smtpServer option not set");
			}

			if (string.IsNullOrEmpty(processID))
			{
				throw new ConfigurationErrorsException(MissingWebServerID);
			}

			// Both CRLF and lone LF in the header become ';', so the subject is a single line. A
			// null header throws NullReferenceException here.
			var subject = GetMessageTypeStr(messageType) + " from " + processID + ": " + header.Replace("\r\n", ";").Replace('\n', ';');

			StringBuilder sb = new StringBuilder();
			sb.AppendLine(subject);
			if (!string.IsNullOrEmpty(message))
			{
				sb.AppendLine();
				sb.AppendLine(message);
			}

			AddParamsToSB(sb, parameters, false);

			//Log all email to File as well for records
			logger.Fatal(sb);

			var messageEntry = new MessageEntry() { Header = subject, Message = sb.ToString(), MessageType = messageType, AdditionalRecipients = additionalRecipients, IsBodyHTML = isBodyHtml };
			emailLogQueue.Enqueue(messageEntry);
			InvokeEmailMessageLogTask();
		}

		private static void AddParamsToSB(StringBuilder sb, IDictionary<string, object> parameters, bool isSqlParam)
		{
			if (parameters != null && parameters.Count > 0)
			{
				if (!isSqlParam)
				{
					// Human-readable form gives one "key = value" line per parameter plus a blank
					// line. SQL form gives "k1=v1|k2=v2" with no line breaks, and a null value
					// leaves the text after '=' empty.
					sb.AppendLine("Details:\n");
				}

				bool first = true;
				foreach (var parameter in parameters)
				{
					if (first)
					{
						first = false;
					}
					else
					{
						if (isSqlParam)
						{
							sb.Append('|');
						}
					}

					sb.Append(parameter.Key);

					if (isSqlParam)
					{
						sb.Append("=");
						if (parameter.Value != null)
						{
							sb.Append(parameter.Value);
						}
					}
					else
					{
						sb.Append(" = ");
						if (parameter.Value != null)
						{
							sb.AppendLine(parameter.Value.ToString());
						}
						else
						{
							sb.AppendLine();
						}
					}

					if (!isSqlParam)
					{
						sb.AppendLine();
					}
				}
			}
		}

		public static void LogApplicationLog(string header, string message, MessageType messageType)
		{
			// When no event log can be opened this method returns and no event-log entry is
			// written.
			if (applicationLog == null && !string.IsNullOrEmpty(processID) && (applicationLog = GetApplicationLog()) == null)
			{
				return;  //no event log
			}

			if (processID == String.Empty)
			{
				throw new ConfigurationErrorsException(MissingWebServerID);
			}

			var fullMessage = new StringBuilder(header);

			if (message != null && message != string.Empty)
			{
				fullMessage.AppendLine();
				fullMessage.AppendLine(message);
			}

			EventLogEntryType eventType;
			switch (messageType)
			{
				case MessageType.Information:
					eventType = EventLogEntryType.Information;
					break;
				case MessageType.Warning:
				case MessageType.CriticalWarning:
					eventType = EventLogEntryType.Warning;
					break;
				default:
					eventType = EventLogEntryType.Error;
					break;
			}

			if (applicationLog == null)
			{
				applicationLog = GetApplicationLog();
			}

			applicationLog.WriteEntry(fullMessage.ToString(), eventType);
		}

		public static void LogFileLog(string header, string message, MessageType messageType)
		{
			LogFileLog(header, message, messageType, null);
		}

		private static void InvokeFileLogTask()
		{
			if (insertFileLogMessageTask == null)
			{
				bool lockTaken = false;
				insertFileLogMessageTaskLock.TryEnter(ref lockTaken);
				if (lockTaken)
				{
					try
					{
						if (insertFileLogMessageTask == null)
						{
							insertFileLogMessageTask = Task.Factory.StartNew(() =>
							{
								try
								{
									//create if needed
									if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(ErrorLogFile)))
									{
										System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(ErrorLogFile));
									}

									//write to file
									using (System.IO.StreamWriter sw = System.IO.File.AppendText(ErrorLogFile))
									{
										string message;
										// Messages are dequeued only after they have been written.
										// If the write throws, the message stays at the head of
										// the queue, and the finally block clears the task handle
										// so the next call can retry it.
										while (fileLogQueue.TryPeek(out message))
										{
											sw.Write(message);
											fileLogQueue.TryDequeue(out message);
										}

										sw.Flush();
									}
								}
								finally
								{
									insertFileLogMessageTask = null;
								}
							});
						}
					}
					finally
					{
						insertFileLogMessageTaskLock.Exit();
					}
				}
			}
		}

		public static void LogFileLog(string header, string message, MessageType messageType, IDictionary<string, object> parameters)
		{
			LogLevel level = LogLevel.Debug;


			switch (messageType)
			{
				case MessageType.CriticalError:
					level = LogLevel.Fatal;
					break;
				case MessageType.Warning:
				case MessageType.CriticalWarning:
					level = LogLevel.Warn;
					break;
				case MessageType.Error:
					level = LogLevel.Error;
					break;
				case MessageType.Information:
					level = LogLevel.Info;
					break;
				default:
					level = LogLevel.Debug;
					break;
			}

			StringBuilder sb = new StringBuilder();
			sb.AppendLine(header);
			if (!string.IsNullOrEmpty(message))
			{
				sb.AppendLine(message);
			}

			bool debuggerAttached = Debugger.IsAttached;

			logger.Log(level, sb.ToString());
		}

		private static string ConstructParameterValues(IDictionary<string, object> parameters)
		{
			StringBuilder sb = new StringBuilder();
			foreach (var parameter in parameters)
			{
				if (sb.Length > 0)
				{
					sb.Append("|");
				}

				sb.AppendFormat("{0}:{1}", parameter.Key, parameter.Value);
			}

			return sb.ToString();
		}

		private static void ExtractExceptionDetails(SqlCommand cmd, string detailName, MessageEntry messsageEntry)
		{
			object value;
			// A detail found here is moved from the dictionary into its own column and removed, so
			// it is not repeated in the "values" text. This changes only the entry's own copy of
			// the dictionary.
			if (messsageEntry.Parameters.TryGetValue(detailName, out value))
			{
				cmd.Parameters[detailName].Value = value;
				messsageEntry.Parameters.Remove(detailName);
			}
			else
			{
				cmd.Parameters[detailName].Value = null;
			}
		}

		private static void InvokeDBLogTask()
		{
			if (insertDBLogMessageTask == null || insertDBLogMessageTask.IsCompleted)
			{
				bool lockTaken = false;
				insertDBLogMessageTaskLock.TryEnter(ref lockTaken);
				if (lockTaken)
				{
					try
					{
						if (insertDBLogMessageTask == null || insertDBLogMessageTask.IsCompleted)
						{
							insertDBLogMessageTask = Task.Factory.StartNew(() =>
							{
								// Log a deadlock again after a short delay. Deadlock couse just happens.
								int deadlockRetryCount = 3;
								do
								{
									try
									{
										if (ApplicationLogConnectionStr == null && AvalonConnectionStr == null)
										{
											throw new ConfigurationErrorsException("Enither Historical nor Avalon connections are set.");
										}

										using (SqlConnection connection = new SqlConnection(ApplicationLogConnectionStr ?? AvalonConnectionStr))
										{
											using (SqlCommand cmd = new SqlCommand("spApplicationLogInsert", connection))
											{
												cmd.CommandType = CommandType.StoredProcedure;
												cmd.Parameters.AddWithValue("applicationName", ProcessID);
												cmd.Parameters.Add("applicationLogTypeId", System.Data.SqlDbType.TinyInt);
												cmd.Parameters.Add("header", System.Data.SqlDbType.VarChar);
												cmd.Parameters.Add("message", System.Data.SqlDbType.VarChar);
												cmd.Parameters.Add("values", System.Data.SqlDbType.VarChar);
												cmd.Parameters.Add("exceptionSourceFile", System.Data.SqlDbType.VarChar);
												cmd.Parameters.Add("exceptionLOC", System.Data.SqlDbType.Int);

												connection.Open();
												MessageEntry messageEntry;
												// Each entry is peeked, sent and dequeued only in
												// the finally block, so an entry is removed even
												// when ExecuteNonQuery throws, except on a deadlock
												// or timeout, which leaves it queued so the retry
												// resends it.
												while (dbLogQueue.TryPeek(out messageEntry))
												{
													try
													{
														cmd.Parameters["applicationLogTypeId"].Value = (byte)messageEntry.MessageType;
														// Every occurrence of the process id in the header
														// is stored as "{0}", so the header text in the
														// table does not depend on which server logged it.
														// The application name goes in a separate parameter.
														cmd.Parameters["header"].Value = messageEntry.Header.Replace(ProcessID, "{0}");
														cmd.Parameters["message"].Value = messageEntry.Message;
														if (messageEntry.Parameters != null && messageEntry.Parameters.Count > 0)
														{
															//Special case to extract stackTrace correctly
															if (messageEntry.Parameters.ContainsKey("stackTrace") &&  !messageEntry.Parameters.ContainsKey("exceptionSourceFile"))
															{
																string sourceFile;
																int loc;
																var stackTrace = (string)messageEntry.Parameters["stackTrace"];
																if (!string.IsNullOrEmpty(stackTrace))
																{
																	GetExceptionSource(stackTrace, out sourceFile, out loc);
																	cmd.Parameters["exceptionSourceFile"].Value = sourceFile;
																	cmd.Parameters["exceptionLOC"].Value = loc;
																}
																else
																{
																	cmd.Parameters["exceptionSourceFile"].Value = null;
																	cmd.Parameters["exceptionLOC"].Value = null;
																}
															}
															else
															{
																ExtractExceptionDetails(cmd, "exceptionSourceFile", messageEntry);
																ExtractExceptionDetails(cmd, "exceptionLOC", messageEntry);
															}

															var sb = new StringBuilder();
															AddParamsToSB(sb, messageEntry.Parameters, true);
															cmd.Parameters["values"].Value = sb.ToString();
														}
														else
														{
															cmd.Parameters["values"].Value = null;
															cmd.Parameters["exceptionSourceFile"].Value = null;
															cmd.Parameters["exceptionLOC"].Value = null;
														}

														cmd.ExecuteNonQuery();
													}
													catch (SqlException sqlEx)
													{
														if (sqlEx.Message.Contains("deadlock") || sqlEx.Message.Contains("Timeout"))
														{
															messageEntry = null;
														}
														throw;
													}
													finally
													{
														if (messageEntry != null)
														{
															dbLogQueue.TryDequeue(out messageEntry);
														}
													}
												}
											}
										}

										deadlockRetryCount = 0;
									}
									catch (SqlException ex)
									{
										// Retry is chosen by matching text in the exception
										// message, not by SQL error number. Any SqlException whose
										// message lacks these words ends the loop at once.
										if (ex.Message.Contains("deadlock") || ex.Message.Contains("Timeout"))
										{
											deadlockRetryCount--;
											// Backoff grows with each retry: the first deadlock or
											// timeout waits 200 ms, the second 400 ms and the
											// third 600 ms. After that the count reaches zero and
											// the loop ends, leaving any entries still queued
											// until the next call starts the task again.
											System.Threading.Thread.Sleep((3 - deadlockRetryCount) * 200);
										}
										else
										{
											deadlockRetryCount = 0;
										}
									}
									catch (Exception ex)
									{
										LogFileLog("LogController DB Insert Queue Error", ex.Message + "\n\n" + ex.StackTrace, MessageType.Error);
										deadlockRetryCount = 0;
										// Rethrowing here faults the background task, and nothing
										// shown observes it. Before rethrowing, the error is
										// written to the text log through NLog.
										throw;
									}
									finally
									{
										// The task handle is cleared only when no retry is
										// pending, so during a retry delay InvokeDBLogTask still
										// sees a running task and does not start a second writer
										// on the same queue.
										if (deadlockRetryCount <= 0)
										{
											insertDBLogMessageTask = null;
										}
									}
								} while (deadlockRetryCount > 0);
							});
						}
					}
					finally
					{
						insertDBLogMessageTaskLock.Exit();
					}
				}
			}
		}

		/// <summary>
		/// Send log message to the Application-Log table in DB
		/// </summary>
		/// <param name="header">Log header.</param>
		/// <param name="message">Log message.</param>
		/// <param name="messageType">Type of message parameter</param>
		/// <param name="parameters">Additional parameters that will be logged in indexed 'Details' column. This information is *NOT* sent to Dev-ops or any other notifications</param>
		public static void LogDBLog(string header, string message, MessageType messageType, IDictionary<string, object> parameters)
		{
			// With neither connection string set, DB logging does nothing, with no error and
			// nothing queued.
			if (string.IsNullOrEmpty(applicationLogConnectionStr) && string.IsNullOrEmpty(avalonConnectionStr))
			{
				return;
			}

			if (string.IsNullOrEmpty(processID))
			{
				// Without a process id the DB entry is dropped and a critical email is queued in
				// its place. That email call itself throws ConfigurationErrorsException, because
				// it too needs the process id.
				LogEmailMessage("Missing webServerID", "Cannot log to DB without webServerId set in the web.config", MessageType.CriticalError, null);
				return;
			}

			var messageEntry = new MessageEntry() { Header = header, Message = message, MessageType = messageType, Parameters = parameters == null ? null : new Dictionary<string, object>(parameters) };
			dbLogQueue.Enqueue(messageEntry);

			InvokeDBLogTask();
		}

		/// <summary>
		/// Send log message to Line-Up admins and DevTeam
		/// </summary>
		/// <param name="header">Log header.</param>
		/// <param name="message">Log message.</param>
		public static void LogMessage(string header, string message, MessageType messageType, Media media)
		{
			LogMessage(header, message, messageType, media, null, false, null, ActionType.Default);
		}


		/// <summary>
		/// Send log message to Line-Up admins and DevTeam
		/// </summary>
		/// <param name="header">Log header.</param>
		/// <param name="message">Log message.</param>
		public static void LogMessage(string header, string message, MessageType messageType, Media media, IDictionary<string, object> parameters)
		{
			LogMessage(header, message, messageType, media, null, false, parameters, ActionType.Default);
		}

		/// <summary>
		/// Send log message to Line-Up admins and DevTeam
		/// </summary>
		/// <param name="header">Log header.</param>
		/// <param name="message">Log message.</param>
		public static void LogMessage(string header, string message, MessageType messageType, Media media, string additionalRecipients)
		{
			LogMessage(header, message, messageType, media, additionalRecipients, false, null, ActionType.Default);
		}


		/// <summary>
		/// Send log message to Line-Up admins and DevTeam
		/// </summary>
		/// <param name="header">Log header.</param>
		/// <param name="message">Log message.</param>
		/// <param name="parameters">Additional parameters that will be logged in indexed 'Details' column. This information is *NOT* sent to Dev-ops or any other notifications</param>
		public static void LogMessage(string header, string message, MessageType messageType, Media media, string additionalRecipients, IDictionary<string, object> parameters)
		{
			LogMessage(header, message, messageType, media, additionalRecipients, false, parameters, ActionType.Default);
		}

		/// <summary>
		/// Send log message to Line-Up admins and DevTeam
		/// </summary>
		/// <param name="header">Log header.</param>
		/// <param name="message">Log message.</param>
		public static void LogMessage(string header, string message, MessageType messageType, Media media, bool isMessageHTML)
		{
			LogMessage(header, message, messageType, media, null, isMessageHTML, null, ActionType.Default);
		}

		/// <summary>
		/// Rules are loaded only when an Application-Log connection string is set at type
		/// initialization, and the cache lasts 600 seconds unless DefaultCacheDurationSeconds is
		/// configured. Setting ApplicationLogConnectionStr later does not create the rules.
		/// </summary>
		private static RuleCollection rules = !string.IsNullOrEmpty(ApplicationLogConnectionStr) ? new RuleCollection(ApplicationLogConnectionStr, TimeSpan.FromSeconds(SafeCast.GetValue(ConfigurationManager.AppSettings["DefaultCacheDurationSeconds"], 600))) : null;

		/// <summary>
		/// Send log message to Line-Up admins and DevTeam
		/// </summary>
		/// <param name="header">Log header.</param>
		/// <param name="message">Log message.</param>
		/// <param name="media">Combination of <see cref="Media" /> values to indicate where the log will go</param>
		/// <param name="additionalRecipients">(Optional) recipients on top of the general AdminEmail. If there are multiple they should be comma delimited</param>
		/// <param name="parameters">(Optional) Additional parameters that will be logged in indexed 'Details' column.</param>
		/// <param name="isMessageHTML">To indicate if the email message to send is HTML or plain text</param>
		public static void LogMessage(string header, string message, MessageType messageType, Media media, string additionalRecipients, bool isMessageHTML, IDictionary<string, object> parameters, ActionType actionType)
		{
			if (header == null)
			{
				throw new ArgumentNullException("header");
			}

			// Rules are skipped while they are still loading, so messages logged at that time keep
			// the media and type the caller asked for. Every matching rule is applied in
			// dictionary order, so a later match can undo an earlier one.
			if (rules != null && !rules.Initializing)
			{
				//Note rules.Dictionary it self is locked and guaranteed to be full
				foreach (var item in rules.Dictionary)
				{
					var rule = item.Value;

					if (rule.Match(processID, header, message, messageType, parameters))
					{
						// The new type from the rule also affects the rules that follow, because
						// the later Match calls receive the updated messageType.
						if (rule.NewApplicationLogType != null)
							messageType = rule.NewApplicationLogType.Value;

						if (rule.LogEmail != null)
						{
							if (rule.LogEmail.Value)
							{
								media |= Media.EMail;
							}
							else if ((media & Media.EMail) == Media.EMail)
							{
								// Setting the flag and then subtracting it clears only that bit,
								// and the outer check already makes sure the bit was set.
								media |= Media.EMail;
								media -= Media.EMail;
							}
						}

						if (rule.LogDB != null)
						{
							if (rule.LogDB.Value)
							{
								media |= Media.DBLog;
							}
							else if ((media & Media.DBLog) == Media.DBLog)
							{
								media |= Media.DBLog;
								media -= Media.DBLog;
							}

							
						}

						if (rule.LogText != null)
						{
							if (rule.LogText.Value)
							{
								media |= Media.TextFile;
							}
							else if ((media & Media.TextFile) == Media.TextFile)
							{
								media |= Media.TextFile;
								media -= Media.TextFile;
							}
						}
					}
				}
			}


			// Sinks run in a fixed order: text file, DB, email, then event log. An email or
			// event-log configuration exception thrown after the text and DB entries have been
			// queued leaves those entries in place.
			if ((media & Media.TextFile) == Media.TextFile)
			{
				LogFileLog(header, message, messageType, parameters);
			}


			if ((media & Media.DBLog) == Media.DBLog)
			{
				LogDBLog(header, message, messageType, parameters);
			}

			if ((media & Media.EMail) == Media.EMail)
			{
				LogEmailMessage(header, message, messageType, additionalRecipients, isMessageHTML, parameters);
			}

			if ((media & Media.ApplicationLog) == Media.ApplicationLog)
			{
				LogApplicationLog(header, message, messageType);
			}
		}

		private static void _LogMessage(params object[] parameters)
		{
			// The array positions follow the LogMessage_Async overloads: header, message, type,
			// media, then optional recipients and parameters.
			LogMessage((string)parameters[0], (string)parameters[1], (MessageType)parameters[2], (Media)parameters[3], parameters.Length > 4 ? (string)parameters[4] : null, parameters.Length > 5 ? (IDictionary<string, object>)parameters[5] : null);
		}

		/// <summary>
		/// Send log message to Line-Up admins and DevTeam Notifications Queue
		/// </summary>
		/// <param name="header">Log header.</param>
		/// <param name="message">Log message.</param>
		[Obsolete("Use LogMessage")]
		public static void LogMessage_Async(object context, string header, string message, MessageType messageType, Media media)
		{
			ParallelExecutor.Execute(context, new ParallelExecutor.ParallelTask(_LogMessage), new object[] { header, message, messageType, media });
		}

		/// <summary>
		/// Send log message to Line-Up admins and DevTeam Notifications Queue
		/// </summary>
		/// <param name="header">Log header.</param>
		/// <param name="message">Log message.</param>
		/// <param name="parameters">Additional parameters that will be logged in indexed 'Details' column. This information is *NOT* sent to Dev-ops or any other notifications</param>
		[Obsolete("Use LogMessage")]
		public static void LogMessage_Async(object context, string header, string message, MessageType messageType, Media media, IDictionary<string, object> parameters)
		{
			ParallelExecutor.Execute(context, new ParallelExecutor.ParallelTask(_LogMessage), new object[] { header, message, messageType, media, null, parameters });
		}

		/// <summary>
		/// Send log message to Line-Up admins and DevTeam Notifications Queue
		/// </summary>
		/// <param name="header">Log header.</param>
		/// <param name="message">Log message.</param>
		/// <param name="additionalRecipients">Additional recipients to be added to the To field</param>
		[Obsolete("Use LogMessage")]
		public static void LogMessage_Async(object context, string header, string message, MessageType messageType, Media media, string additionalRecipients)
		{
			ParallelExecutor.Execute(context, new ParallelExecutor.ParallelTask(_LogMessage), new object[] { header, message, messageType, media, additionalRecipients });
		}

		/// <summary>
		/// Send log message to Line-Up admins and DevTeam Notifications Queue
		/// </summary>
		/// <param name="header">Log header.</param>
		/// <param name="message">Log message.</param>
		/// <param name="parameters">Additional parameters that will be logged in indexed 'Details' column. This information is *NOT* sent to Dev-ops or any other notifications. This structure may have identical values in keys</param>
		[Obsolete("Use LogMessage")]
		public static void LogMessage_Async(object context, string header, string message, MessageType messageType, Media media, string additionalRecipients, IDictionary<string, object> parameters)
		{
			ParallelExecutor.Execute(context, new ParallelExecutor.ParallelTask(_LogMessage), new object[] { header, message, messageType, media, additionalRecipients, parameters });
		}

		public static IDictionary<string, object> GroupParameters(params object[] parameters)
		{
			if (parameters == null) throw new ArgumentNullException("parameters");

			var len = parameters.Length;
			// Arguments must be key/value pairs. For example ("a", 1, "b", 2) gives {a=1, b=2}. A
			// duplicate key throws from Dictionary.Add, and a key that is not a string throws
			// InvalidCastException.
			if (len % 2 == 1)
			{
				throw new ArgumentException("Parameters are not even number.");
			}

			IDictionary<string, object> dict = new Dictionary<string, object>(len / 2);
			for (int i = 0; i < len; i += 2)
			{
				dict.Add((string)parameters[i], parameters[i + 1]);
			}

			return dict;
		}

        public static void WaitForLogTasks()
        {
            WaitForLogTasks(TimeSpan.FromMilliseconds(3000));
        }

        public static void WaitForLogTasks(TimeSpan timeout)
        {
            var startDate = DateTime.Now;

            // This polls every 20 ms and restarts any worker whose queue is still non-empty, since
            // a worker may have stopped while entries were added. It returns once all queues are
            // empty or the timeout has passed, even if messages remain.
            while (fileLogQueue.Count > 0 || dbLogQueue.Count > 0 || emailLogQueue.Count > 0)
            {
                if(fileLogQueue.Count > 0) InvokeFileLogTask();
                if(emailLogQueue.Count > 0) InvokeEmailMessageLogTask();
                if(dbLogQueue.Count > 0) InvokeDBLogTask();
                Thread.Sleep(20);

                if(DateTime.Now - startDate > timeout)
                {
                    break;
                }
            }
        }
	}
}
