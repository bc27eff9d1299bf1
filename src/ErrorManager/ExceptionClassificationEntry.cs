/*
 * Stores one exception classification rule whose fields are read-only after construction. The rule
 * holds the exception class name, an optional case-insensitive message pattern, a source file and
 * line number, the message type to classify under, four log flags and an HTTP response state.
 */
using System.Text.RegularExpressions;

using WeldeMex.PriteRel.Log;

namespace WeldeMex.PriteRel.ErrorManager
{
    public sealed class ExceptionClassificationEntry
    {
        private string exceptionClass;
        private Regex regex;
        private string regexStr;
        private string exceptionSourceFile;
        private int exceptionLOC;
        private MessageType classifyAsMessageType;
        private bool logEmail;
        private bool logFile;
        private bool logDB;
        private bool logApplicationLog;
        private int httpResponseState;

        public string ExceptionClass
        {
            get { return exceptionClass; } 
        }

        public string RegexStr
        {
            get { return regexStr; }
        }

        public Regex Regex
        {
            get { return regex; }
        }

        public string ExceptionSourceFile
        {
            get { return exceptionSourceFile; }
        }

        public int ExceptionLOC
        {
            get { return exceptionLOC; }
        }

        public MessageType ClassifyAsMessageType
        {
            get { return classifyAsMessageType; }
        }

        public bool LogEmail
        {
            get { return logEmail; }
        }

        public bool LogFile
        {
            get { return logFile; }
        }

        public bool LogDB
        {
            get { return logDB; }
        }

        public bool LogApplicationLog
        {
            get { return logApplicationLog; }
        }

        public int HttpResponseState
        {
            get { return httpResponseState; }
        }

        /// <summary>
        /// This constructor sets nothing, so strings and Regex stay null, the numbers stay zero,
        /// the flags stay false and ClassifyAsMessageType keeps the enum's default value.
        /// </summary>
        public ExceptionClassificationEntry() { }

        public ExceptionClassificationEntry(string exceptionClass, string regexStr,
            string exceptionSourceFile, int exceptionLOC, 
            MessageType classifyAsMessageType, bool logEmail, bool logFile, bool logDB, bool logApplicationLog,
            int httpResponseState)
        {
            this.exceptionClass = exceptionClass;
            this.regexStr = regexStr;
            // A null or empty pattern leaves Regex null, so readers must check it before matching.
            // Otherwise the pattern is compiled once here, and an invalid pattern makes the
            // constructor throw ArgumentException.
            this.regex = string.IsNullOrEmpty(regexStr) ?
                null : new Regex(regexStr, RegexOptions.IgnoreCase);
            this.exceptionSourceFile = exceptionSourceFile;
            this.exceptionLOC = exceptionLOC;
            this.classifyAsMessageType = classifyAsMessageType;
            this.logEmail = logEmail;
            this.logFile = logFile;
            this.logDB = logDB;
            this.logApplicationLog = logApplicationLog;
            this.httpResponseState = httpResponseState;
        }
    }
}
