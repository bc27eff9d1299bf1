/*
 * Loads log filter rules from the ApplicationLog database and matches incoming log messages
 * against them. LogControllerDB is a LINQ to SQL context with three stored procedure calls: one
 * lists rule rows, one lists per-rule parameter value patterns, and one reports whether rules
 * changed since a given time. RuleCollection.LoadDictionary reads the rule rows first and turns
 * each into a Rule. It then attaches the value patterns to rules already built, logging and
 * skipping any row that fails. ReloadRequired passes the time of the last successful load to the
 * change check, and Rule.Match tests one message against a single rule's type, regex and parameter
 * conditions.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using WeldeMex.PriteRel.ErrorManager;
using WeldeMex.PriteRel.Properties;
using WeldeMex.PriteRel.Types;

namespace WeldeMex.PriteRel.Log
{
    /// <summary>
    /// LINQ to SQL context for the ApplicationLog database. RuleCollection creates a new instance
    /// for each load or change check inside a using block.
    /// </summary>
    [global::System.Data.Linq.Mapping.DatabaseAttribute(Name = "ApplicationLog")]
    public class LogControllerDB : global::System.Data.Linq.DataContext
    {
        /// <summary>
        /// Every constructor passes this one static source, so the attribute mappings on this class
        /// are read once and shared by all instances.
        /// </summary>
        private static global::System.Data.Linq.Mapping.MappingSource mappingSource = new global::System.Data.Linq.Mapping.AttributeMappingSource();

        /// <summary>
        /// Takes the connection string from application settings; RuleCollection uses the string
        /// overload instead, with its own connection string.
        /// </summary>
        public LogControllerDB() :
                base(global::WeldeMex.PriteRel.Properties.Settings.Default.ApplicationLogConnectionString, mappingSource)
        {
        }

        public LogControllerDB(string connection) :
                base(connection, mappingSource)
        {
        }

        public LogControllerDB(global::System.Data.IDbConnection connection) :
                base(connection, mappingSource)
        {
        }

        public LogControllerDB(string connection, global::System.Data.Linq.Mapping.MappingSource mappingSource) :
                base(connection, mappingSource)
        {
        }

        public LogControllerDB(global::System.Data.IDbConnection connection, global::System.Data.Linq.Mapping.MappingSource mappingSource) :
                base(connection, mappingSource)
        {
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.spRuleListAll")]
        public global::System.Data.Linq.ISingleResult<spRuleListAllResult> spRuleListAll()
        {
            // GetCurrentMethod hands the running method to LINQ to SQL, which reads its
            // FunctionAttribute to find the procedure. Renaming the method therefore leaves the
            // procedure unchanged, but editing the attribute changes it.
            global::System.Data.Linq.IExecuteResult result = this.ExecuteMethodCall(this, (MethodInfo) MethodInfo.GetCurrentMethod());
            // The procedure's result set comes back as ReturnValue and is cast to a sequence of
            // spRuleListAllResult rows. The rows are read as they are enumerated, which needs the
            // context still open.
            return (global::System.Data.Linq.ISingleResult<spRuleListAllResult>) result.ReturnValue;
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.spRuleValueMatchListAll")]
        public global::System.Data.Linq.ISingleResult<spRuleValueMatchListAllResult> spRuleValueMatchListAll()
        {
            // Same call pattern as spRuleListAll; LoadDictionary enumerates the result inside its
            // using block, before the context is disposed.
            global::System.Data.Linq.IExecuteResult result = this.ExecuteMethodCall(this, (MethodInfo) MethodInfo.GetCurrentMethod());
            return (global::System.Data.Linq.ISingleResult<spRuleValueMatchListAllResult>) result.ReturnValue;
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.spRuleUpdated")]
        public int spRuleUpdated([global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "DateTime")] System.Nullable<System.DateTime> threshold)
        {
            // The threshold attribute gives no name, so the C# parameter name becomes the
            // procedure parameter name and renaming it changes what is sent. The int is the
            // procedure's return value, and ReloadRequired treats anything above zero as changed.
            global::System.Data.Linq.IExecuteResult result = this.ExecuteMethodCall(this, (MethodInfo) MethodInfo.GetCurrentMethod(), threshold);
            return ((int) (result.ReturnValue));
        }
    }

    /// <summary>
    /// One row from dbo.spRuleListAll. Each property maps to its column through the Storage field,
    /// and each setter assigns only when the value differs; LoadDictionary converts each row into a
    /// Rule.
    /// </summary>
    public class spRuleListAllResult
    {
        private int _ruleId;

        private byte _matchApplicationLogTypeId;

        private string _matchApplicationRegex;

        private string _matchApplicationHeaderRegex;

        private string _matchMessageRegex;

        /// <summary>
        /// A null here stays null through the MessageType? cast in LoadDictionary and becomes a
        /// null Rule.NewApplicationLogType.
        /// </summary>
        private System.Nullable<byte> _newApplicationLogTypeId;

        /// <summary>
        /// logEmail, logDB and logText stay nullable all the way into Rule, so null is kept
        /// distinct from false.
        /// </summary>
        private System.Nullable<bool> _logEmail;

        private System.Nullable<bool> _logDB;

        private System.Nullable<bool> _logText;

        public spRuleListAllResult()
        {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ruleId", DbType = "Int NOT NULL")]
        public int ruleId
        {
            get
            {
                return this._ruleId;
            }
            set
            {
                if ((this._ruleId != value))
                {
                    this._ruleId = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_matchApplicationLogTypeId", DbType = "TinyInt NOT NULL")]
        public byte matchApplicationLogTypeId
        {
            get
            {
                return this._matchApplicationLogTypeId;
            }
            set
            {
                if ((this._matchApplicationLogTypeId != value))
                {
                    this._matchApplicationLogTypeId = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_matchApplicationRegex", DbType = "VarChar(100)")]
        public string matchApplicationRegex
        {
            get
            {
                return this._matchApplicationRegex;
            }
            set
            {
                if ((this._matchApplicationRegex != value))
                {
                    this._matchApplicationRegex = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_matchApplicationHeaderRegex", DbType = "VarChar(100)")]
        public string matchApplicationHeaderRegex
        {
            get
            {
                return this._matchApplicationHeaderRegex;
            }
            set
            {
                if ((this._matchApplicationHeaderRegex != value))
                {
                    this._matchApplicationHeaderRegex = value;
                }
            }
        }

        /// <summary>
        /// NChar(100) is fixed length, so values come back padded with trailing spaces to 100
        /// characters. LoadDictionary trims the pattern before compiling it; otherwise a pattern of
        /// error would require error followed by 95 spaces.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_matchMessageRegex", DbType = "NChar(100)")]
        public string matchMessageRegex
        {
            get
            {
                return this._matchMessageRegex;
            }
            set
            {
                if ((this._matchMessageRegex != value))
                {
                    this._matchMessageRegex = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_newApplicationLogTypeId", DbType = "TinyInt")]
        public System.Nullable<byte> newApplicationLogTypeId
        {
            get
            {
                return this._newApplicationLogTypeId;
            }
            set
            {
                if ((this._newApplicationLogTypeId != value))
                {
                    this._newApplicationLogTypeId = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_logEmail", DbType = "Bit")]
        public System.Nullable<bool> logEmail
        {
            get
            {
                return this._logEmail;
            }
            set
            {
                if ((this._logEmail != value))
                {
                    this._logEmail = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_logDB", DbType = "Bit")]
        public System.Nullable<bool> logDB
        {
            get
            {
                return this._logDB;
            }
            set
            {
                if ((this._logDB != value))
                {
                    this._logDB = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_logText", DbType = "Bit")]
        public System.Nullable<bool> logText
        {
            get
            {
                return this._logText;
            }
            set
            {
                if ((this._logText != value))
                {
                    this._logText = value;
                }
            }
        }
    }

    /// <summary>
    /// One row from dbo.spRuleValueMatchListAll, tying a parameter name and value pattern to a rule
    /// by ruleId. LoadDictionary reads only ruleId, valueName and matchValueRegex.
    /// </summary>
    public class spRuleValueMatchListAllResult
    {
        private int _ruleId;

        private string _valueName;

        private string _matchValueRegex;

        private global::System.DateTime _dateEntered;

        private System.Nullable<global::System.DateTime> _dateModified;

        private string _modifiedBy;

        public spRuleValueMatchListAllResult()
        {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ruleId", DbType = "Int NOT NULL")]
        public int ruleId
        {
            get
            {
                return this._ruleId;
            }
            set
            {
                if ((this._ruleId != value))
                {
                    this._ruleId = value;
                }
            }
        }

        /// <summary>
        /// CanBeNull = false here and on matchValueRegex and modifiedBy follows their NOT NULL
        /// columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_valueName", DbType = "VarChar(50) NOT NULL", CanBeNull = false)]
        public string valueName
        {
            get
            {
                return this._valueName;
            }
            set
            {
                if ((this._valueName != value))
                {
                    this._valueName = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_matchValueRegex", DbType = "NVarChar(100) NOT NULL", CanBeNull = false)]
        public string matchValueRegex
        {
            get
            {
                return this._matchValueRegex;
            }
            set
            {
                if ((this._matchValueRegex != value))
                {
                    this._matchValueRegex = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_dateEntered", DbType = "DateTime NOT NULL")]
        public System.DateTime dateEntered
        {
            get
            {
                return this._dateEntered;
            }
            set
            {
                if ((this._dateEntered != value))
                {
                    this._dateEntered = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_dateModified", DbType = "DateTime")]
        public System.Nullable<global::System.DateTime> dateModified
        {
            get
            {
                return this._dateModified;
            }
            set
            {
                if ((this._dateModified != value))
                {
                    this._dateModified = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_modifiedBy", DbType = "VarChar(50) NOT NULL", CanBeNull = false)]
        public string modifiedBy
        {
            get
            {
                return this._modifiedBy;
            }
            set
            {
                if ((this._modifiedBy != value))
                {
                    this._modifiedBy = value;
                }
            }
        }
    }
}

namespace WeldeMex.PriteRel.Log
{
    /// <summary>
    /// Plain holder with public fields and no validation for the parts of one log message, the same
    /// parts Rule.Match takes as separate arguments.
    /// </summary>
    public sealed class MessageEntry
    {
        public string Header;

        public string Message;

        public MessageType MessageType;

        public string AdditionalRecipients;

        public bool IsBodyHTML;

        public IDictionary<string, object> Parameters;
    }

    /// <summary>
    /// One filter rule: a required message type plus optional case-insensitive patterns on process
    /// name, header, message and named parameters. Only the constructor and AddvalueMatch set its
    /// state. Match reads that state, while the NewApplicationLogType and Log properties only carry
    /// the rule's settings.
    /// </summary>
    public class Rule
    {
        /// <summary>
        /// identifies the unique rule object
        /// </summary>
        private int ruleId;

        /// <summary>
        /// Required. Match rejects any message whose type differs, and the constructor refuses
        /// MessageType.Unknown.
        /// </summary>
        private MessageType matchApplicationLogType;

        /// <summary>
        /// A regular expression used to match a process name to the rule.
        /// </summary>
        private Regex matchApplicationNameRegex;

        /// <summary>
        /// Null when no header pattern was given, and Match then accepts any header.
        /// </summary>
        private Regex matchApplicationHeaderRegex;

        /// <summary>
        /// A regular expression used to match a message to the rule.
        /// </summary>
        private Regex matchMessageRegex;

        /// <summary>
        /// Stays null until the first AddvalueMatch call; while it is null, Match ignores the
        /// parameters entirely.
        /// </summary>
        private IDictionary<string, Regex> valueMatches;

        /// <summary>
        /// Copied from the constructor without checks and not used by Match.
        /// </summary>
        private MessageType? newApplicationLogType;

        private bool? logEmail;

        private bool? logDB;

        private bool? logText;

        public int RuleId => this.ruleId;

        public MessageType MatchApplicationLogType => this.matchApplicationLogType;

        /// <summary>
        /// Returns the pattern text as compiled, or null when none was given; the IgnoreCase option
        /// is not part of the string.
        /// </summary>
        public string MatchApplicationNameRegex => this.matchApplicationNameRegex?.ToString();

        public string MatchApplicationHeaderRegex => this.matchApplicationHeaderRegex?.ToString();

        public string MatchMessageRegex => this.matchMessageRegex?.ToString();

        /// <summary>
        /// Exposes the live dictionary, not a copy, so adding to it changes what Match requires.
        /// Null when no value match was added.
        /// </summary>
        public IDictionary<string, Regex> ValueMatches => this.valueMatches;

        public MessageType? NewApplicationLogType => this.newApplicationLogType;

        public bool? LogEmail => this.logEmail;

        public bool? LogDB => this.logDB;

        public bool? LogText => this.logText;

        public Rule(int ruleId, MessageType matchApplicationLogType, string matchApplicationNameRegex, string matchApplicationHeaderRegex,
            string matchMessageRegex, MessageType? newApplicationLogType, bool? logEmail, bool? logDB, bool? logText)
        {
            // These throws are caught per row in LoadDictionary, so only the bad rule is skipped,
            // not the whole load.
            if (ruleId < 1)
            {
                throw new ArgumentOutOfRangeException("ruleId");
            }
            if (matchApplicationLogType == MessageType.Unknown)
            {
                throw new ArgumentOutOfRangeException("matchApplicationLogType");
            }
            this.ruleId = ruleId;
            this.matchApplicationLogType = matchApplicationLogType;
            // A null or empty pattern leaves the field null, meaning no restriction. A non-empty
            // pattern with invalid regex syntax makes the Regex constructor throw
            // ArgumentException, and the rule is not built.
            if (!string.IsNullOrEmpty(matchApplicationNameRegex))
            {
                this.matchApplicationNameRegex = new Regex(matchApplicationNameRegex, RegexOptions.IgnoreCase);
            }
            if (!string.IsNullOrEmpty(matchApplicationHeaderRegex))
            {
                this.matchApplicationHeaderRegex = new Regex(matchApplicationHeaderRegex, RegexOptions.IgnoreCase);
            }
            if (!string.IsNullOrEmpty(matchMessageRegex))
            {
                this.matchMessageRegex = new Regex(matchMessageRegex, RegexOptions.IgnoreCase);
            }
            this.newApplicationLogType = newApplicationLogType;
            this.logEmail = logEmail;
            this.logDB = logDB;
            this.logText = logText;
        }

        /// <summary>
        /// Adds additional rule match regular expression which evaluates value names in parameters collection.
        /// </summary>
        /// <param name="valueName">name of value required in parameters</param>
        /// <param name="matchValueRegex">value match expression</param>
        public void AddvalueMatch(string valueName, string matchValueRegex)
        {
            // Empty strings are rejected too, and both checks throw ArgumentNullException.
            if (string.IsNullOrEmpty(valueName))
            {
                throw new ArgumentNullException("valueName");
            }
            if (string.IsNullOrEmpty(matchValueRegex))
            {
                throw new ArgumentNullException("matchValueRegex");
            }


            // Created lazily, so rules without value matches keep a null dictionary, and Match
            // relies on that to skip parameter checks.
            if (valueMatches == null)
            { valueMatches = new Dictionary<string, Regex>(); }

            // Add throws ArgumentException on a duplicate name. The default comparer is
            // case-sensitive, so Code and code can both be added, but Match compares parameter
            // names ignoring case and tests both patterns against the same parameter.
            valueMatches.Add(valueName, new Regex(matchValueRegex, RegexOptions.IgnoreCase));
        }

        /// <summary>
        /// Determines wether message matches rule requirements.
        /// </summary>
        /// <param name="processID">The name of the process that logs the message.</param>
        /// <param name="header">The header for the message.</param>
        /// <param name="message">The message to log.</param>
        /// <param name="messageType">The <see cref="MessageType">type of message</see>.</param>
        /// <param name="parameters">Additional parameters specified as name,value pairs.</param>
        /// <returns>True if rule is matched.</returns>
        public bool Match(string processID, string header, string message, MessageType messageType, IDictionary<string, object> parameters)
        {
            // Each check that fails returns false at once. The type test is plain equality, so a
            // rule for one type never matches another.
            if (messageType != MatchApplicationLogType)
            {
                return false;
            }

            // A null regex skips its check. When a pattern is set, a null processID, header or
            // message makes Regex.IsMatch throw ArgumentNullException instead of returning false.
            if ((matchApplicationNameRegex != null) && (!matchApplicationNameRegex.IsMatch(processID)))
            {
                return false;
            }

            if ((matchApplicationHeaderRegex != null) && (!matchApplicationHeaderRegex.IsMatch(header)))
            {
                return false;
            }

            if ((matchMessageRegex != null) && (!matchMessageRegex.IsMatch(message)))
            {
                return false;
            }

            // Every value match must be met. For each name, any parameter with that name and a
            // matching value is enough. Example: valueMatches {code: ^5\d\d$} with parameters
            // {Code: 503} tests the string 503, which matches, so the rule matches; {Code: 404},
            // or no Code key at all, returns false.
            if (valueMatches != null)
            {
                // A rule with value matches can't be met without parameters, so null parameters
                // return false here instead of throwing in the loop.
                if (parameters == null)
                {
                    return false;
                }

                foreach (KeyValuePair<string, Regex> matchKVP in valueMatches)
                {
                    bool match = false;
                    foreach (KeyValuePair<string, object> param in parameters)
                    {
                        // Case-insensitive, unlike the key lookup in valueMatches itself, and the
                        // whole parameters collection is scanned for each value match.
                        if (string.Compare(param.Key, matchKVP.Key, true) == 0)
                        {
                            // A null value is tested as the empty string, so a pattern such as ^$
                            // or .* matches a parameter that is present with a null value.
                            string value = param.Value != null ? param.Value.ToString() : "";
                            if (matchKVP.Value.IsMatch(value))
                            {
                                match = true;
                                break;
                            }
                        }
                    }
                    if (!match)
                    {
                        return false;
                    }
                }
            }

            return true;
        }
    }

    /// <summary>
    /// A collection of log filter rules maintained by semi-permanently via a database.
    /// </summary>
    public class RuleCollection : AsyncDBDictionary<int, Rule>
    {
        /// <summary>
        /// Set once in the constructor and used to open a fresh LogControllerDB for every load and
        /// change check.
        /// </summary>
        private string applicationLogConnectionStr;
        /// <summary>
        /// Stays at DateTime.MinValue until a load succeeds. It advances only after both procedures
        /// are read, so a failed load leaves it unchanged and the next change check still uses the
        /// earlier time.
        /// </summary>
        private DateTime lastLoaded = DateTime.MinValue;

        /// <summary>
        /// See <see cref="RuleCollection"/>.
        /// </summary>
        /// <param name="applicationLogConnectionStr">Connection string to application log db.</param>
        public RuleCollection(string applicationLogConnectionStr, TimeSpan reloadInterval)
            : base(reloadInterval)
        {
            if (string.IsNullOrEmpty(applicationLogConnectionStr))
            {
                throw new ArgumentNullException(applicationLogConnectionStr);
            }
            this.applicationLogConnectionStr = applicationLogConnectionStr;
            // The base constructor started the first load before the string above was stored.
            Reload(true);
        }
        /// <summary>
        /// Builds a fresh dictionary in two passes over one open context: rule rows first, then
        /// value matches, which can attach only to rules built in the first pass.
        /// </summary>
        protected override IDictionary<int, Rule> LoadDictionary()
        {
            try
            {
                IDictionary<int, Rule> rules = new Dictionary<int, Rule>();
                using (LogControllerDB logController = new LogControllerDB(applicationLogConnectionStr))
                {

                    // Each row is built inside its own try. An invalid pattern, an id below 1, the
                    // Unknown type or a duplicate ruleId is logged as a RuleException, and only
                    // that rule is left out.
                    foreach (spRuleListAllResult rule in logController.spRuleListAll())
                    {
                        try
                        {
                            // Blank patterns become null, so Rule applies no restriction; others
                            // are trimmed, which strips the NChar padding, and an all-space value
                            // trims to empty, which Rule also treats as no pattern. The byte ids
                            // are cast to MessageType with no range check beyond the constructor's
                            // Unknown test.
                            rules.Add(rule.ruleId
                                , new Rule(rule.ruleId
                                    , (MessageType) rule.matchApplicationLogTypeId
                                    , (string.IsNullOrEmpty(rule.matchApplicationRegex) ? null : rule.matchApplicationRegex.Trim())
                                    , (string.IsNullOrEmpty(rule.matchApplicationHeaderRegex) ? null : rule.matchApplicationHeaderRegex.Trim())
                                    , (string.IsNullOrEmpty(rule.matchMessageRegex) ? null : rule.matchMessageRegex.Trim())
                                    , (MessageType?) rule.newApplicationLogTypeId
                                    , rule.logEmail
                                    , rule.logDB
                                    , rule.logText));
                        }
                        catch (Exception ex)
                        {
                            // Logging instead of rethrowing lets the remaining rows keep loading.
                            ErrorManager.ErrorManager.LogError(new RuleException("LogController rule error: an error occured importing rule " + rule.ruleId, ex));
                        }
                    }

                    //fill value matches collection
                    foreach (spRuleValueMatchListAllResult match in logController.spRuleValueMatchListAll())
                    {
                        try
                        {
                            Rule rule;
                            // Value matches whose rule id is not in rules, because that rule row
                            // was skipped or absent, are dropped without logging.
                            if (rules.TryGetValue(match.ruleId, out rule))
                            {
                                // A duplicate name or an empty field throws inside AddvalueMatch
                                // and is logged below. The rule stays in the collection, keeping
                                // any matches added before the failure.
                                rule.AddvalueMatch(match.valueName, match.matchValueRegex);
                            }
                        }
                        catch (Exception ex)
                        {
                            ErrorManager.ErrorManager.LogError(new RuleException("LogController rule error: an error occured importing rule " + match.ruleId, ex));
                        }
                    }
                }

                lastLoaded = DateTime.Now;
                return rules;
            }
            catch (Exception ex)
            {
                // Lands here on failures outside the per-row handlers, such as a connection or
                // procedure error.
                ErrorManager.ErrorManager.LogError(new Exception("An error occured during " + this.GetType().Name + " loading. See inner exception for details.", ex));
                // Falls back to the current dictionary, or an empty one when it is null, so a
                // failed load does not drop rules that were loaded before.
                return dictionary ?? new Dictionary<int, Rule>();
            }
        }

        /// <summary>
        /// Before any successful load this returns true. While Initializing it returns false;
        /// otherwise it asks the database whether rules changed since lastLoaded.
        /// </summary>
        protected override bool ReloadRequired()
        {
            // DateTime.MinValue means nothing has loaded successfully yet, so a full load is
            // needed rather than an update check.
            if (lastLoaded <= DateTime.MinValue)
            {
                return true;
            }

            // Initializing comes from the base class; while it is set, no database query is made
            // here.
            if (Initializing)
            {
                return false;
            }

            bool reloadRequired;

            using (LogControllerDB logController = new LogControllerDB(applicationLogConnectionStr))
            {
                // A database error in this call is not caught in this method.
                reloadRequired = logController.spRuleUpdated(lastLoaded) > 0;
            }

            return reloadRequired;
        }

    }

    /// <summary>
    /// Wraps per-rule import failures from LoadDictionary, keeping the original exception as
    /// InnerException.
    /// </summary>
    public class RuleException : Exception
    {
        public RuleException()
            : base()
        { }

        public RuleException(string message)
            : base(message)
        { }

        public RuleException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }
}
