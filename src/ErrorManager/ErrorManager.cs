using System;
using System.Collections;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Configuration;
using System.Web.Hosting;

using WeldeMex.PriteRel.Log;
using WeldeMex.PriteRel.Lib;
using WeldeMex.PriteRel.Configuration;
using System.Data.SqlClient;
using WeldeMex.PriteRel.Types;

namespace WeldeMex.PriteRel.ErrorManager
{
    /// <summary>
    /// General purpose error manager. Manages the way that exceptions/errors 
    /// are logged by the entire system. Code relies on this class to manage
    /// all exception/error events.
    /// 
    /// Recommendation is that this be the only path to error reporting/logging.
    /// Code should catch exceptions as soon as possible and, assuming that it
    /// cannot recover more locally, then report it here.
    /// </summary>
    public static class ErrorManager
    {
        /// <summary>
        /// Read once when the class is first used. A missing or unparsable EmailErrorIntervalSec
        /// setting falls back to 600 seconds, so by default one alert e-mail per exception chain
        /// every ten minutes.
        /// </summary>
        private static TimeSpan emailErrorInterval = 
            TimeSpan.FromSeconds(SafeCast.GetValue(ConfigurationManager.AppSettings["EmailErrorIntervalSec"], 600));

        /// <summary>
        /// Tracks, per exception chain key, when the current interval started and how many times
        /// the key was seen in it.
        /// </summary>
        private static IntervalPacer<string> intervalPacer = 
            new IntervalPacer<string>(emailErrorInterval);

        /// <summary>
        /// Gets or sets the email error interval. Store exceptions of the same type in a buffer.
        /// After the interval elapses, will send a log email highlighting the count for exceptions
        /// for that type.
        /// </summary>
        public static TimeSpan EmailErrorInterval
        {
            get { return ErrorManager.emailErrorInterval; }
            set 
            {
                if (ErrorManager.emailErrorInterval != value)
                {
                    ErrorManager.emailErrorInterval = value;
                    // The pacer is rebuilt rather than retuned, so every per-key count and
                    // interval start is dropped whenever the interval changes. The next error of
                    // each type then opens a fresh interval.
                    ErrorManager.intervalPacer = new IntervalPacer<string>(ErrorManager.emailErrorInterval);
                }
            }
        }

        /// <summary>
        /// Flags enum value. All three media are on by default, and LogError masks them per call,
        /// so e-mail can still be skipped while DB and file logging go ahead.
        /// </summary>
        private static Media logMedia = Media.EMail | Media.DBLog | Media.TextFile;
        /// <summary>
        /// Gets or sets what media will the current error manager use to log mesages
        /// </summary>
        public static Media LogMedia
        {
            get { return ErrorManager.logMedia; }
            set 
            {
                if (ErrorManager.logMedia != value)
                {
                    ErrorManager.logMedia = value;
                }
            }
        }

        /// <summary>
        /// Process unique identifier
        /// </summary>
        public static string ProcessID
        {
            get { return LogController.ProcessID; }
            set { LogController.ProcessID = value; }
        }

        /// <summary>
        /// Email address where critical errors should be sent to.
        /// </summary>
        public static string CriticalErrorEmailAddress
        {
            get { return LogController.CriticalErrorEmailAddress; }
            set { LogController.CriticalErrorEmailAddress = value; }
        }

        /// <summary>
        /// Optional server address to use when sending email error reports
        /// </summary>
        public static string SMTPServer
        {
            get { return LogController.SMTPServer; }
            set { LogController.SMTPServer = value; }
        }

        /// <summary>
        /// Optional smtp server credentials
        /// </summary>
        public static NetworkCredential SMTPServerCredentials
        {
            get { return LogController.SMTPServerCredentials; }
            set { LogController.SMTPServerCredentials = value; }
        }

        /// <summary>
        /// Optional SMTP port
        /// </summary>
        public static int SMTPServerPort
        {
            get { return LogController.SMTPServerPort; }
            set { LogController.SMTPServerPort = value; }
        }

        /// <summary>
        /// Flag indicating whether to use this connection in ssl mode
        /// </summary>
        public static bool SMTPServerSecure
        {
            get { return LogController.SMTPServerSecure; }
            set { LogController.SMTPServerSecure = value; }
        }

        /// <summary>
        /// Email address where non critical errors should be sent to.
        /// </summary>
        public static string WebMasterEmailAddress
        {
            get { return LogController.WebMasterEmailAddress; }
            set { LogController.WebMasterEmailAddress = value; }
        }
        
        public static string SMTPServerEmailFrom
        {
            get { return LogController.SMTPServerEmailFrom; }
            set { LogController.SMTPServerEmailFrom = value; }
        }

        /// <summary>
        /// Gets or sets whether to append request classification data in the log report
        /// </summary>
        public static bool AppendRequestClasification { get; set; }

        #region Privates

        /// <summary>
        /// Helper method to append safly a paramter name/value pair to the message body
        /// </summary>
        /// <param name="body"></param>
        /// <param name="value"></param>
        private static void AddValue(StringBuilder body, object value)
        {
            // The exact type is compared, so a subclass of NameValueCollection is written through
            // ToString instead of as pairs. A null value throws here.
            if (value.GetType() == typeof(NameValueCollection))
            {
                // A multi-valued cookie comes out as "(key:value) (key:value) " on one line.
                foreach (string key in ((NameValueCollection)value).AllKeys)
                {
                    body.Append('(');
                    body.Append(key);
                    body.Append(':');
                    body.Append(((NameValueCollection)value)[key]);
                    body.Append(") ");
                }
                body.AppendLine();
                return;
            }
            body.AppendLine(value.ToString());
        }

        #endregion

        /// <summary>
        /// Converts all keys/values of a NameValueCollection to an 
        /// equivalent dictionary of [string, object]
        /// </summary>
        /// <param name="collection"></param>
        /// <returns></returns>
        public static Dictionary<string, object> GetParams(NameValueCollection collection)
        {
            // Returns null rather than an empty dictionary when there are no keys. AddParamsToBody
            // treats null as nothing to write.
            string[] keys = collection.AllKeys;
            int length = keys.Length;
            if (length == 0)
                return null;

            Dictionary<string, object> parameters = new Dictionary<string, object>(length);
            for (int i = 0; i < length; i++)
            {
                string key = keys[i];
                object val = collection[key];
                // Null keys are skipped. In a query string or form, a null key holds values given
                // without a name.
                if (key != null)
                    parameters.Add(key, val);
            }
            return parameters;
        }

        /// <summary>
        /// Converts all keys/values of an HttpCookieCollection to an 
        /// equivalent dictionary of [string, object]
        /// </summary>
        /// <param name="collection"></param>
        /// <returns></returns>
        public static Dictionary<string, object> GetParams(HttpCookieCollection collection)
        {
            string[] keys = collection.AllKeys;
            int length = keys.Length;
            if (length == 0)
                return null;

            Dictionary<string, object> parameters = new Dictionary<string, object>(length);
            for (int i = 0; i < length; i++)
            {
                string key = keys[i];
                //if cookies had multiple values, then the value would be a NameValueCollection
                //otherwise, just a simple string
                NameValueCollection cookieValues = collection[key].Values;
                // A cookie with fewer than two subvalues is stored as its plain string. With two
                // or more it is stored as the subvalue collection, which AddValue writes as pairs.
                object val = cookieValues == null || cookieValues.Count < 2 ? 
                    (object) collection[key].Value : collection[key].Values;

                object currObject;
                // A request can carry several cookies with the same name. Repeats are gathered
                // into a List<object> in the order they arrive, so one key can map to a string, a
                // NameValueCollection or a list.
                if (parameters.TryGetValue(key, out currObject))
                {
                    // The exact type List<object> marks a list already built for duplicates. A
                    // stored NameValueCollection is not a list, so it gets wrapped together with
                    // the new value.
                    if (currObject.GetType() == typeof(List<object>))
                    {
                        //there is already an entry for this key
                        //just add the value to the corresponding list
                        ((List<object>)currObject).Add(val);
                    }
                    else
                    {
                        //create a new list
                        List<object> list = new List<object>(2);
                        list.Add(currObject);
                        list.Add(val);
                        parameters[key] = list;
                    }
                }
                else
                {
                    parameters.Add(key, val);
                }
            }
            return parameters;
        }

        /// <summary>
        /// Format the message body with key=val. Supports keys with *multiple values*, by iterating
        /// the values of the parameter list.
        /// </summary>
        /// <param name="paramList"></param>
        /// <param name="body"></param>
        public static void AddParamsToBody(StringBuilder body, Dictionary<string, object> paramList)
        {
            if (paramList == null)
                return;

            Type nestedDictType = typeof(Dictionary<string, object>);
            foreach (KeyValuePair<string, object> param in paramList)
            {
                body.Append(param.Key);
                body.Append(": ");
                object paramVal = param.Value;
                //handle nested dict
                if (paramVal.GetType() == nestedDictType)
                {
                    body.AppendLine();
                    foreach (KeyValuePair<string, object> fieldVal in (Dictionary<string, object>)paramVal)
                    {
                        body.Append('\t');
                        body.Append(fieldVal.Key);
                        body.Append(": ");
                        // A list made for duplicate keys is written comma-separated. Each item
                        // ends its own line, because AddValue appends a line break.
                        if (fieldVal.Value.GetType() == typeof(List<object>))
                        {
                            List<object> valList = (List<object>)fieldVal.Value;
                            for (int i = 0, len = valList.Count; i < len; i++)
                            {
                                if (i > 0)
                                    body.Append(',');
                                AddValue(body, valList[i]);
                            }
                        }
                        else
                        {
                            AddValue(body, fieldVal.Value);
                        }
                    }
                }
                else
                {
                    body.AppendLine(paramVal.ToString());
                }
                body.AppendLine();
            }
            body.AppendLine();
        }

        /// <summary>
        /// Writes error report to the configured log media.
        /// </summary>
        /// <param name="exception">Exception to log</param>
        public static void LogError(Exception exception)
        {
            ErrorManager.LogError(null, exception, MessageType.Error);
        }

        /// <summary>
        /// Writes error report to the configured log media.
        /// </summary>
        /// <param name="context">Current HttpContext</param>
        /// <param name="exception">Exception to log</param>
        public static void LogError(HttpContext context, Exception exception)
        {
            ErrorManager.LogError(context, exception, MessageType.Error);
        }

        /// <summary>
        /// Writes error report to the configured log media.
        /// </summary>
        /// <param name="exception">Exception to log</param>
        /// <param name="messageType">The message type to log this message under</param>
        public static void LogError(Exception exception, MessageType messageType)
        {
            ErrorManager.LogError(null, exception, messageType);
        }

        /// <summary>
        /// Writes error report to the configured log media.
        /// </summary>
        /// <param name="context">Current HttpContext</param>
        /// <param name="exception">Exception to log</param>
        /// <param name="messageType">The message type to log this message under</param>
        public static void LogError(HttpContext context, Exception exception, MessageType messageType)
        {
            // A null exception is ignored without logging anything.
            if (exception == null)
                return;

            bool hasContext;
            // The context is checked inside try/catch, and the result is cached so later blocks
            // only test the flag.
            try {   hasContext = context != null; } catch { hasContext = false; }
            
            StringBuilder errMsgBuilder = new StringBuilder();
            // The subject is set outside the try so the fallback in the catch can still use it.
            string subject = exception.GetType().Name + " occured";

            try
            {
                string exClass = exception.GetType().FullName;
                errMsgBuilder.AppendLine(exClass);
                // Messages are cut at 250 characters, plus "...", to keep the report short. The
                // parameters below still carry the innermost exception's full message.
                errMsgBuilder.AppendLine(exception.Message.Length > 250 ?
                    exception.Message.Substring(0, 250) + "..." : exception.Message);
                errMsgBuilder.AppendLine();

                // This key groups errors for e-mail pacing. It is the outer type name followed by
                // each inner type name plus " -> ". For example, A wrapping B gives "AB -> ".
                // Errors with the same chain share one pacing bucket.
                StringBuilder exClassHash = new StringBuilder(exception.GetType().FullName);
                while (exception.InnerException != null)
                {
                    errMsgBuilder.AppendLine("Inner Exception:");
                    // After this loop, exception points at the innermost exception. From here on,
                    // the source file, stack trace, class, message, SqlException check and Data
                    // all come from the innermost exception, not the one passed in.
                    exception = exception.InnerException;
                    exClass = exception.GetType().FullName;
                    exClassHash.Append(exClass);
                    exClassHash.Append(" -> ");
                    errMsgBuilder.AppendLine(exClass);
                    errMsgBuilder.AppendLine(exception.Message.Length > 250 ?
                        exception.Message.Substring(0, 250) + "..." : exception.Message);
                    errMsgBuilder.AppendLine();    
                }

                string exceptionSourceFile;
                int exceptionLOC;
                LogController.GetExceptionSource(exception.StackTrace, out exceptionSourceFile, out exceptionLOC);

                int occurences = 0;
                Media logMediaLocal = 0;
                // DB and file logging are never throttled. Only e-mail is gated by the pacer.
                if ((ErrorManager.logMedia & Media.DBLog) == Media.DBLog)
                    logMediaLocal = Media.DBLog;
                if ((ErrorManager.logMedia & Media.TextFile) == Media.TextFile)
                    logMediaLocal |= Media.TextFile;
                if ((ErrorManager.logMedia & Media.EMail) == Media.EMail)
                {
                    //verify whether the interval has changed since the last time the same exception was registered
                    //if so, send an exception report
                    if (intervalPacer.IsNewInterval(exClassHash.ToString(), out occurences))
                        logMediaLocal |= Media.EMail;
                }

                // occurences stays 0 when e-mail is disabled, so this line appears only when paced
                // e-mail is on.
                if (occurences > 1)
                {
                    errMsgBuilder.Append("Occurrences: ");
                    errMsgBuilder.Append(occurences);
                    errMsgBuilder.Append(" in the last ");
                    errMsgBuilder.Append((int) ErrorManager.emailErrorInterval.TotalSeconds);
                    errMsgBuilder.AppendLine(" sec.");
                    errMsgBuilder.AppendLine();
                }
                
                #region Request/Context extra information

                string userAgent;

                if (hasContext)
                {
                    try
                    {
                        userAgent = context.Request.UserAgent;
                    }
                    catch
                    {
                        userAgent = String.Empty;
                    }

                    //if posted content was in xml format, then log it in the error email
                    if (context.Request.ContentType.IndexOf("text/xml", StringComparison.
                            InvariantCultureIgnoreCase) > -1)
                    {
                        Stream inputStream = context.Request.InputStream;
                        // The body may already have been read, so the stream is rewound to start
                        // of the body. The StreamReader disposes the request input stream when it
                        // is done.
                        inputStream.Seek(0, SeekOrigin.Begin);

                        Dictionary<string, object> postParams = new Dictionary<string, object>(1);
                        using (StreamReader sr = new StreamReader(inputStream, true))
                        {
                            postParams.Add("XML content", sr.ReadToEnd());
                        }
                        //add posted content to the error report
                        ErrorManager.AddParamsToBody(errMsgBuilder, postParams);
                    }
                }
                else
                {
                    userAgent = null;
                }

                //generate the parameter associations to be included in the log object
                IDictionary<string, object> parameters = LogController.GroupParameters(
                    "exceptionClass", exClass,
                    "exceptionMessage", exception.Message,
                    "stackTrace", exception.StackTrace);

                // The source file and line are added only when they could be parsed from the stack
                // trace.
                if (!string.IsNullOrEmpty(exceptionSourceFile))
                {
                    // Dictionary Add throws on a duplicate key, for example when Exception.Data
                    // uses one of these names. That sends the whole report to the text-file
                    // fallback.
                    parameters.Add("exceptionSourceFile", exceptionSourceFile);
                    parameters.Add("exceptionLOC", exceptionLOC);
                }
                
                if (exception is SqlException)
                {
                    SqlException sqlEx = (SqlException)exception;
                    if (!string.IsNullOrEmpty(sqlEx.Procedure))
                    {
                        parameters.Add("Procedure", sqlEx.Procedure);
                    }
                }

                if (hasContext)
                {
                    try
                    {
                        if (context.Request.UrlReferrer != null)
                            parameters.Add("referrerUrl", context.Request.UrlReferrer.ToString());
                    }
                    catch (Exception)
                    {
                        parameters.Add("referrerUrl", "N/A");
                    }
                    
                    try
                    {
                        parameters.Add("requestUrl", context.Request.Url.ToString());
                    }
                    catch (Exception)
                    {
                        parameters.Add("requestUrl", "N/A");
                    }

                    string clientIP = null;
                    // If reading the address fails, clientIP stays null, which also turns off
                    // request classification below.
                    try
                    {
                        clientIP = context.Request.UserHostAddress;
                        parameters.Add("clientIP", clientIP);
                    }
                    catch (Exception)
                    {
                        parameters.Add("clientIP", "N/A");
                    }

                    try
                    {
                        parameters.Add("userAgent", userAgent);
                    }
                    catch (Exception)
                    {
                        parameters.Add("userAgent", "N/A");
                    }

                    // Classification runs only when it is enabled and both the client IP and the
                    // user agent are non-empty.
                    if (ErrorManager.AppendRequestClasification && 
                        !string.IsNullOrEmpty(clientIP) && !string.IsNullOrEmpty(userAgent))
                    {
                        parameters.Add("requestClassification", 
                            CommonFunctions.GetRequestClassification(clientIP, userAgent).ToString());
                    }
                }

                //add any custom parameters (usually context related) to the error message
                //that were added in the Exception.Data dictionary
                if (exception.Data != null)
                {
                    foreach (DictionaryEntry item in exception.Data)
                    {
                        parameters.Add(item.Key.ToString(), item.Value);
                    }
                }
                
                #endregion

                // Every medium is written in one call, using only the media chosen above for this
                // error.
                LogController.LogMessage(subject, errMsgBuilder.ToString(), messageType, logMediaLocal, parameters);
            }
            catch (Exception ex)
            {
                //log via text file as a final fallback solution
                LogController.LogMessage(ex.Message, ex.Message + "\n\n" + ex.StackTrace,
                                         MessageType.CriticalError, Media.TextFile);
                // Writes the partly built report to the text file, so the original error is not
                // lost when building the report failed.
                LogController.LogMessage(subject, errMsgBuilder.ToString(), 
                    messageType, Media.TextFile);
            }
        }
    }
}
