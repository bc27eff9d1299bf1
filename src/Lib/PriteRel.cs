/*
 * Provides file and remote error logging, a thread-pool task runner with per-task handles,
 * timeouts and error reporting, and conversion helpers that fall back to defaults on null, DBNull,
 * empty or unparseable input. Execute queues a TaskInfo to the pool, where Executor records start
 * state on the shared ParallelTaskHandle, runs the delegate under an optional Timer, and signals
 * completion in a finally block so WaitForTaskCompletion can return or rethrow the stored
 * exception. Task failures pass through OnParallelExecutorError subscribers, who may cancel
 * logging, before LogError mails a report. Many configuration reads go through SafeCast so missing
 * keys yield defaults.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net.Mail;
using System.Text;
using System.Threading;
using System.Web;
using WeldeMex.PriteRel.Extensions;

namespace WeldeMex.PriteRel.Lib
{
    /// <summary>
    /// Writes log lines to per-day text files or passes them to a remote log call; the two file
    /// methods swallow every failure of their own.
    /// </summary>
    public class LogHelper
    {
        /// <summary>
        /// Logs the message with no exception chain.
        /// </summary>
        public void LogErrorToFile(string input)
		{
			LogErrorToFile(input, null);
		}
		
        /// <summary>
        /// Builds the path from errorLogFilePath, appends one time-and-date line, then one line per
        /// exception in the chain. The file name uses month and day without zero padding or year,
        /// so month 3 is written as 3, not 03, and the same month and day in another year append to
        /// the same file.
        /// </summary>
        public void LogErrorToFile(string input, Exception ex)
        {
            // Any failure from here on, such as an unwritable folder or a locked file, is caught
            // below, and the entry is dropped without notice.
            try
            {
                string logFilePath;
                
                try
                {
                    // The indexer returns null for a missing key, so ToString throws and the catch
                    // switches to the fallback folder.
                    logFilePath = System.Configuration.ConfigurationManager.AppSettings["errorLogFilePath"].ToString(); 
                }
                catch
                {
                    logFilePath = @"c:/";
                }

                // A path ending in a backslash still gets a slash appended. An empty configured
                // value makes Substring throw with index -1, and the outer catch then drops the
                // entry.
                if (logFilePath.Substring(logFilePath.Length - 1, 1) != @"/")
                {
                    logFilePath = logFilePath + @"/";
                }

                logFilePath = logFilePath + "ERRORLOG_" + DateTime.Now.Month.ToString() + "_" + DateTime.Now.Day.ToString() + ".txt";
                FileInfo file = new FileInfo(logFilePath);
                // OpenOrCreate keeps existing content and opens at position 0.
                FileStream fs = new FileStream(logFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                StreamWriter sw = new StreamWriter(fs);
                // Without this seek the writer would start at offset 0 and overwrite the earliest
                // lines instead of appending.
                sw.BaseStream.Seek(0, SeekOrigin.End);
                // Time comes before date here, while LogInfoToFile writes date first.
                sw.WriteLine(string.Format("{0} {1} [ERROR] :> {2}", (DateTime.Now.ToShortTimeString()), (DateTime.Now.ToShortDateString()), input).SingleLine());

                // Walks the chain outermost first, writing the message and stack trace of each
                // exception on its own line.
                while (ex != null)
                {
                    sw.WriteLine(string.Format("[ERROR] {0} {1}", ex.Message.ToString(), ex.StackTrace.ToString()).SingleLine());
                    ex = ex.InnerException;
                }

                // Closing the writer also closes fs. The separate close is guarded so it cannot
                // reach the outer catch.
                sw.Flush();
                sw.Close();
                try { fs.Close(); }
                catch { }
            }
            catch
            {}
        }

        /// <summary>
        /// Works like LogErrorToFile, but reads applicationStatusFilePath, writes to INFOLOG_ files
        /// and has no exception chain. Every failure is swallowed.
        /// </summary>
        public void LogInfoToFile(string input)
        {
            try
            {
                string logFilePath;
                
                try
                {
                    logFilePath = System.Configuration.ConfigurationManager.AppSettings["applicationStatusFilePath"].ToString();
                } 
                catch
                {
                    logFilePath = @"c:/";
                }

                if (logFilePath.Substring(logFilePath.Length - 1, 1) != @"/")
                {
                    logFilePath = logFilePath + @"/";
                }

                logFilePath = logFilePath + "INFOLOG_" + DateTime.Now.Month.ToString() + "_" + DateTime.Now.Day.ToString() + ".txt";
                FileInfo file = new FileInfo(logFilePath);
                
                FileStream fs = new FileStream(logFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite);                
                StreamWriter sw = new StreamWriter(fs);
                
                sw.BaseStream.Seek(0, SeekOrigin.End);
                // Date precedes time in info lines.
                sw.WriteLine(string.Format("{0} {1} [INFO] :> {2}", (DateTime.Now.ToShortDateString()), (DateTime.Now.ToShortTimeString()), input).SingleLine());
                sw.Flush();
                sw.Close();
                try { fs.Close(); }
                catch { }
            }
            catch
            {}
        }

        /// <summary>
        /// Flattens the message and then each exception's message and stack trace, outermost first,
        /// into one multi-line string. It then hands that string to the single-argument overload.
        /// </summary>
        public void LogErrorToCentralizedLogging(string input, Exception ex)
        {
            StringBuilder tempString = new StringBuilder();

            tempString.AppendLine(input);

            while (ex != null)
            {
                tempString.AppendLine(ex.Message.ToString());
                tempString.AppendLine(ex.StackTrace.ToString());
                ex = ex.InnerException;
            }

            LogErrorToCentralizedLogging(tempString.ToString());
        }
        
        /// <summary>
        /// Reads processID, which falls back to a default when missing or empty, and mykey as a
        /// Guid. The text is sent with a fixed address string of 0.0.0.0.
        /// </summary>
        public void LogErrorToCentralizedLogging(string input)
        {
            try
            {
                string webServerID = SafeCast.GetValue(System.Configuration.ConfigurationManager.AppSettings["processID"], "unkonwn");
                // A missing mykey throws at ToString; an empty or malformed value makes Guid.Parse
                // throw. Either way the catch below records the failure in the local error file.
                Guid apiCallerID = Guid.Parse(SafeCast.GetValue(System.Configuration.ConfigurationManager.AppSettings[@"mykey"].ToString(), string.Empty));
                PSWS.PLWS plWebSvc = new PSWS.PLWS();
                plWebSvc.SaveLogRecord(input.SingleLine(), webServerID, "0.0.0.0", apiCallerID);
            }
            catch (Exception ex01)
            {
                // Remote logging failures fall back to the local error file together with the
                // exception chain, so this method does not throw them to its caller.
                LogErrorToFile("Error trying to save to centralized log via webservice", ex01);
            }
        }
    }

    /// <summary>
    /// Runs delegates on the thread pool and tracks each one through a ParallelTaskHandle. An
    /// optional per-task timeout aborts the worker thread. Errors go to OnParallelExecutorError
    /// subscribers and then, unless they cancel, to an email report.
    /// </summary>
    public static class ParallelExecutor
    {
        /// <summary>
        /// Shared between the caller and the worker thread. The worker writes the internal fields,
        /// and the caller reads the public properties and waits on the two events. No lock guards
        /// these fields.
        /// </summary>
        public class ParallelTaskHandle
        {
            internal bool completed;

            public bool Completed
            {
                get { return completed; }
            }

            internal bool started;

            public bool Started
            {
                get { return started; }
            }

            internal Exception exception;

            public Exception Exception
            {
                get { return exception; }
            }

            internal DateTime startedTime;

            public DateTime StartedTime
            {
                get { return startedTime; }
            }

            /// <summary>
            /// startedEvent is set when Executor or RunInline begins. In the pooled path,
            /// completedEvent is set in Executor's finally block, so it fires after success,
            /// failure or abort.
            /// </summary>
            internal ManualResetEvent startedEvent = new ManualResetEvent(false);
            internal ManualResetEvent completedEvent = new ManualResetEvent(false);

            /// <summary>
            /// Captured on the caller's thread in Execute, so LogError can show where the task was
            /// queued from, because the worker's own stack begins at Executor.
            /// </summary>
            internal StackTrace preAsyncCallStackTrace;

            internal ParallelTaskHandle(StackTrace preAsyncCallStackTrace)
            {
                this.preAsyncCallStackTrace = preAsyncCallStackTrace;
            }

            /// <summary>
            /// Assigned only by Executor. It stays null for inline runs, so Abort has no effect on
            /// them.
            /// </summary>
            internal Thread executingThread;
        }

        /// <summary>
        /// Bundles everything Executor and TaskTimeout need into the single state object that
        /// QueueUserWorkItem and Timer pass along.
        /// </summary>
        private class TaskInfo
        {
            public ParallelTaskHandle ParallelTaskHandle;
            public ParallelTask Task;
            public object[] ParamValues;
            public bool WithoutTimeout;
            public object Context;

            public TaskInfo(ParallelTaskHandle parallelTaskHandle, ParallelTask task, object context, params object[] paramValues)
                : this(parallelTaskHandle, task, context, false, paramValues)
            {
            }

            public TaskInfo(ParallelTaskHandle parallelTaskHandle, ParallelTask task, object context, bool withoutTimeout, params object[] paramValues)
            {

                ParallelTaskHandle = parallelTaskHandle;
                Task = task;

                // Null or empty arguments become a null ParamValues, so the task receives null
                // rather than an empty array. Non-empty arguments are copied into a new array, so
                // the task is not affected if the caller later changes its array.
                int paramCount = paramValues == null ? 0 : paramValues.Length;

                if (paramCount > 0)
                {
                    ParamValues = new object[paramCount];
                    paramValues.CopyTo(ParamValues, 0);
                }
                else
                {
                    ParamValues = null;
                }

                WithoutTimeout = withoutTimeout;

                Context = context;
            }
        }

        /// <summary>
        /// Static, so one set of subscribers sees errors from every task. Setting CancelLog on the
        /// arguments suppresses the email report.
        /// </summary>
        public static event ParallelExecutorErrorEventHandler OnParallelExecutorError;

        public delegate void ParallelTask(params object[] values);

        /// <summary>
        /// When true, LogError sends nothing.
        /// </summary>
        private static bool debugMode = false;
        public static bool DebugMode
        {
            get { return debugMode; }
            set { debugMode = value; }
        }

        /// <summary>
        /// Timer callback that runs on another pool thread once the task exceeds its time limit. It
        /// stores a timeout exception on the handle, notifies subscribers, aborts the worker and
        /// logs unless cancelled. The abort also drives Executor into its ThreadAbortException
        /// branch, so a timed-out task reaches subscribers again through BeginOnLogError with the
        /// abort exception.
        /// </summary>
        private static void TaskTimeout(object state)
        {
            try
            {
                TaskInfo taskInfo = (TaskInfo)state;
                // The message names the delegate's declaring type and method, giving for example
                // "...execution time: ReportJob.Run".
                taskInfo.ParallelTaskHandle.exception = new ParallelTaskException("The parallel task ran out of execution time: " + taskInfo.Task.Method.DeclaringType.Name + "." + taskInfo.Task.Method.Name);

                // mark to be logged
                bool logError = true;

                // fire the event if any subscribers
                if (OnParallelExecutorError != null)
                {
                    ParallelExecutorErrorEventArgs args = new ParallelExecutorErrorEventArgs(taskInfo.Context, taskInfo.ParallelTaskHandle.exception);

                    // fire the event, but ignore any errors that are returned
                    try
                    {
                        // Subscriber exceptions are ignored here, so the abort still happens.
                        OnParallelExecutorError(args);
                    }
                    catch { }

                    // update the log error marker
                    logError = !args.CancelLog;
                }

                // kill the thread
                taskInfo.ParallelTaskHandle.executingThread.Abort();

                // log the error
                if (logError)
                {
                    LogError(taskInfo.ParallelTaskHandle, taskInfo.Context);
                }
            }
            catch (Exception ex)
            {
                // Failures inside timeout handling go to ErrorManager rather than to the handle.
                ErrorManager.ErrorManager.LogError(ex);
            }
        }

        /// <summary>
        /// Read once when the class initializes. The default of 300 seconds applies when the value
        /// is missing or unparseable, and commas are stripped, so "1,200" gives 1200. A value of 0
        /// or less disables the timer for all tasks.
        /// </summary>
        private static int maxParallelTaskRuntimeSec = SafeCast.GetValue(System.Configuration.ConfigurationManager.AppSettings["MaxParallelTaskRuntimeSec"], 300);

        /// <summary>
        /// Mails a plain-text report of the handle's exception: the messages of the chain, the Data
        /// entries and stack trace of the innermost exception, the caller's stack, and request
        /// details when the context is an HttpContext. A failure while building or sending replaces
        /// the handle's exception with that failure.
        /// </summary>
        private static void LogError(ParallelTaskHandle taskHandle, object context)
        {
            if (!debugMode)
            {
                try
                {
                    Exception ex = taskHandle.exception;

                    string webserverid = SafeCast.GetValue(System.Configuration.ConfigurationManager.AppSettings["webserverid"], "unknown");
                    string subject = "Error Occurred on " + webserverid;

                    StringBuilder body = new StringBuilder();
                    body.AppendLine("Worker thread generated an error:");
                    // Messages longer than 250 characters are cut; a 300-character message becomes
                    // its first 250 characters plus "...".
                    body.AppendLine(ex.Message.Length > 250 ? ex.Message.Substring(0, 250) + "..." : ex.Message);
                    body.AppendLine();

                    // After this loop ex is the innermost exception, so the Data and stack trace
                    // below describe it rather than the outer wrapper.
                    while (ex.InnerException != null)
                    {
                        body.AppendLine("Inner Exception:");
                        ex = ex.InnerException;
                        body.AppendLine(ex.Message.Length > 250 ? ex.Message.Substring(0, 250) + "..." : ex.Message);
                        body.AppendLine();
                    }

                    body.AppendLine();

                    if (ex.Data != null)
                    {
                        // Only values whose type is exactly Dictionary<string, object> are
                        // expanded as tab-indented pairs; every other value, including a derived
                        // dictionary, is written through ToString.
                        System.Type pageErrorDictionary = typeof(Dictionary<string, object>);

                        foreach (object key in ex.Data.Keys)
                        {
                            body.Append(key.ToString());
                            body.Append(": ");

                            object value = ex.Data[key];

                            if (value.GetType() == pageErrorDictionary)
                            {
                                body.AppendLine();

                                foreach (KeyValuePair<string, object> kvp in ((Dictionary<string, object>)value))
                                {
                                    body.Append('\t');
                                    body.Append(kvp.Key);
                                    body.Append(": ");
                                    body.AppendLine(kvp.Value.ToString());
                                }
                            }
                            else
                            {
                                body.AppendLine(value.ToString());
                            }

                            body.AppendLine();
                        }

                        body.AppendLine();
                    }

                    body.AppendLine("Stack Trace:");
                    body.AppendLine(ex.StackTrace);

                    if (taskHandle.preAsyncCallStackTrace != null)
                    {
                        body.AppendLine();
                        body.AppendLine("Pre async call stack trace:");
                        body.AppendLine(taskHandle.preAsyncCallStackTrace.ToString());
                    }

                    // The context is whatever the caller passed to Execute; only an HttpContext
                    // adds the URL, client address and user agent.
                    if (context != null && context is HttpContext)
                    {
                        body.AppendLine();

                        HttpContext currentContext = (HttpContext)context;
                        string userAgent;

                        // Reading UserAgent is guarded, so a failure here still lets the rest of
                        // the request details be written.
                        try { userAgent = currentContext.Request.UserAgent; }
                        catch { userAgent = string.Empty; }

                        body.AppendFormat("requestUrl: {0}", currentContext.Request.Url.ToString());
                        body.AppendLine();
                        body.AppendFormat("clientIP: {0}", currentContext.Request.UserHostAddress);
                        body.AppendLine();
                        body.AppendFormat("userAgent: {0}", userAgent);
                    }

                    // The mail host comes from smtpServer and the recipient from
                    // WebMasterEmailAddress.
                    SmtpClient client = new SmtpClient(System.Configuration.ConfigurationManager.AppSettings["smtpServer"]);
                    client.Send("systems@alerts.example", System.Configuration.ConfigurationManager.AppSettings["WebMasterEmailAddress"], subject, body.ToString());
                }
                catch (Exception ex)
                {
                    // This replaces the task's own exception, so WaitForTaskCompletion rethrows
                    // the logging failure instead.
                    taskHandle.exception = ex;
                }
            }
        }

        /// <summary>
        /// Runs as its own parallel task, queued from Executor after a thread abort. parameters[0]
        /// is the aborted task's TaskInfo and parameters[1] is the abort exception. If subscribers
        /// allow it, the abort exception is stored on the aborted task's handle and mailed;
        /// subscriber or mail failures are stored there instead.
        /// </summary>
        private static void BeginOnLogError(params object[] parameters)
        {
            TaskInfo taskInfo = (TaskInfo)parameters[0];
            Exception exception = (Exception)parameters[1];

            try
            {
                if (OnLogError(taskInfo.Context, exception))
                {
                    taskInfo.ParallelTaskHandle.exception = exception;
                    LogError(taskInfo.ParallelTaskHandle, taskInfo.Context);
                }
            }
            catch (Exception ex)
            {
                taskInfo.ParallelTaskHandle.exception = ex;
            }
        }

        /// <summary>
        /// Returns true when the error should be logged. Unlike TaskTimeout, this does not catch
        /// subscriber exceptions, so they propagate to the caller.
        /// </summary>
        private static bool OnLogError(object context, Exception exception)
        {
            ParallelExecutorErrorEventArgs args = new ParallelExecutorErrorEventArgs(context, exception);
            // With no subscriber the error is logged.
            if (OnParallelExecutorError != null)
                OnParallelExecutorError(args);
            return !args.CancelLog;
        }

        /// <summary>
        /// Pool worker body. It marks the handle started, runs the task with or without a timer,
        /// routes failures to subscribers and LogError, and always marks the handle completed.
        /// </summary>
        private static void Executor(object status)
        {
            TaskInfo taskInfo = (TaskInfo)status;

            try
            {
                bool logError;

                try
                {
                    taskInfo.ParallelTaskHandle.started = true;
                    taskInfo.ParallelTaskHandle.startedTime = DateTime.Now;
                    taskInfo.ParallelTaskHandle.startedEvent.Set();
                    taskInfo.ParallelTaskHandle.executingThread = Thread.CurrentThread;

                    // The timer fires once, because its period is Infinite, after
                    // maxParallelTaskRuntimeSec * 1000 ms; 300 gives 300000 ms. Leaving the using
                    // block when the task returns disposes the timer and cancels the pending
                    // timeout.
                    if (maxParallelTaskRuntimeSec > 0 && !taskInfo.WithoutTimeout)
                    {
                        using (Timer timer = new Timer(new TimerCallback(TaskTimeout), taskInfo, maxParallelTaskRuntimeSec * 1000, Timeout.Infinite))
                        {
                            taskInfo.Task(taskInfo.ParamValues);
                        }
                    }
                    else
                    {
                        taskInfo.Task(taskInfo.ParamValues);
                    }

                    logError = false;
                }
                catch (ThreadAbortException ex)
                {
                    // handle thread abort exceptions separately, because we actually want the
                    // user to have a chance to handle these.
                    Execute(taskInfo.Context, new ParallelTask(BeginOnLogError), taskInfo, ex);
                    // The runtime re-raises ThreadAbortException at the end of this catch block,
                    // so the logging block below is skipped after an abort and only the finally
                    // runs. Abort errors reach subscribers through the queued BeginOnLogError
                    // instead.
                    logError = true;
                }
                catch (Exception ex)
                {
                    taskInfo.ParallelTaskHandle.exception = new ParallelTaskException("Parallel task terminated with an exception while executing: " + taskInfo.Task.Method.Name, ex);
                    logError = true;
                }

                try
                {
                    // With no subscribers the error is logged directly.
                    if (logError && OnParallelExecutorError != null)
                    {
                        logError = OnLogError(taskInfo.Context, taskInfo.ParallelTaskHandle.exception.InnerException);
                    }

                    if (logError)
                    {
                        LogError(taskInfo.ParallelTaskHandle, taskInfo.Context);
                    }
                }
                catch (Exception ex)
                {
                    taskInfo.ParallelTaskHandle.exception = ex;
                }
            }
            finally
            {
                // Runs on every path, including aborts, so a waiting caller is always released
                // once a pooled task ends.
                taskInfo.ParallelTaskHandle.completed = true;
                taskInfo.ParallelTaskHandle.completedEvent.Set();
            }
        }

        /// <summary>
        /// Read on every call, so a configuration change takes effect for later tasks. A missing or
        /// unparseable value counts as true. bool.TryParse ignores case, so "false" or "FALSE"
        /// switches to inline execution.
        /// </summary>
        public static bool IsEnabled
        {
            get { return SafeCast.GetValue(System.Configuration.ConfigurationManager.AppSettings["EnableParallelExecutor"], true); }
        }

        /// <summary>
        /// Returns the handle at once when the task is queued. The context is kept only for error
        /// reporting. A null task throws ArgumentNullException before anything is queued.
        /// </summary>
        public static ParallelTaskHandle Execute(object context, ParallelTask task, params object[] paramValues)
        {
            if (task != null)
            {
                // StackTrace(false) records frames without file and line information.
                ParallelTaskHandle taskHandle = new ParallelTaskHandle(new StackTrace(false));

                // When the executor is disabled by config the task runs inline on the caller's
                // thread, and the handle is marked started and completed around it.
                if (IsEnabled)
                    ThreadPool.QueueUserWorkItem(Executor, new TaskInfo(taskHandle, task, context, paramValues));
                else
                    RunInline(taskHandle, task, paramValues);

                return taskHandle;
            }
            else
            {
                throw new ArgumentNullException("task");
            }
        }

        /// <summary>
        /// Same as Execute, but the TaskInfo is built with WithoutTimeout set, so Executor never
        /// starts a timer for it. The inline path is identical to Execute.
        /// </summary>
        public static ParallelTaskHandle ExecuteWithoutTimeout(object context, ParallelTask task, params object[] paramValues)
        {
            if (task != null)
            {
                ParallelTaskHandle taskHandle = new ParallelTaskHandle(new StackTrace(false));

                if (IsEnabled)
                    ThreadPool.QueueUserWorkItem(Executor, new TaskInfo(taskHandle, task, context, true, paramValues));
                else
                    RunInline(taskHandle, task, paramValues);

                return taskHandle;
            }
            else
            {
                throw new ArgumentNullException("task");
            }
        }

        /// <summary>
        /// Runs the task on the caller's thread without a timer, events for errors, or
        /// executingThread. An exception from the task propagates straight to the caller of
        /// Execute, leaving completed false, and reaches no subscriber or mail.
        /// </summary>
        private static void RunInline(ParallelTaskHandle taskHandle, ParallelTask task, object[] paramValues)
        {
            taskHandle.started = true;
            taskHandle.startedTime = DateTime.Now;
            taskHandle.startedEvent.Set();
            task(paramValues);
            taskHandle.completed = true;
            taskHandle.completedEvent.Set();
        }

        /// <summary>
        /// TimeSpan.MinValue stands for waiting without limit in the overload below.
        /// </summary>
        public static void WaitForTaskCompletion(ParallelTaskHandle taskHandle)
        {
            WaitForTaskCompletion(taskHandle, TimeSpan.MinValue);
        }

        /// <summary>
        /// The wait for start is unbounded; the timeout only limits the wait for completion after
        /// the task has started. Any exception stored on the handle is rethrown here once the task
        /// is done.
        /// </summary>
        public static void WaitForTaskCompletion(ParallelTaskHandle taskHandle, TimeSpan timeout)
        {
            if (!taskHandle.started)
                taskHandle.startedEvent.WaitOne();

            if (!taskHandle.Completed)
            {
                if (timeout != TimeSpan.MinValue)
                {
                    // If the task has not finished in time, for example within 5 seconds,
                    // TimeoutException is thrown while the task keeps running.
                    if (!taskHandle.completedEvent.WaitOne(timeout, true))
                        throw new TimeoutException("Parallel task timed out.");
                }
                else
                {
                    taskHandle.completedEvent.WaitOne();
                }
            }

            // This may be the task's wrapped exception, the timeout exception, or a failure
            // recorded by LogError.
            if (taskHandle.Exception != null)
                throw taskHandle.Exception;
        }

        /// <summary>
        /// Has no effect once the task has completed or before Executor has recorded its thread.
        /// Inline runs never record a thread.
        /// </summary>
        public static void Abort(ParallelTaskHandle taskHandle)
        {
            if (!taskHandle.completed && taskHandle.executingThread != null)
            {
                taskHandle.executingThread.Abort();
            }
        }
    }

    /// <summary>
    /// GetDBValue overloads read boxed data values, where null or DBNull give the default; most of
    /// them cast directly, so a wrongly typed value throws InvalidCastException instead of falling
    /// back. GetValue overloads parse strings, where null, empty or unparseable input give the
    /// default.
    /// </summary>
    public static class SafeCast
    {
        public static readonly SqlGuid EmptySqlGuid = new SqlGuid(Guid.Empty);

        /// <summary>
        /// Decimal is rejected outright. Other types go through Convert.ToInt32, so a boxed long 5
        /// gives 5 and a boxed double 2.5 gives 2, since Convert rounds halves to even.
        /// </summary>
        public static int GetDBValue(object value, int defaultValue)
        {
            if (value != null && value != DBNull.Value)
                if (value.GetType() == typeof(decimal))
                    throw new ArgumentException("'value' is of type decimal. Please use the appropriate overloaded GetDBValue to make the conversion without risking rounding errors.");
                else
                    return Convert.ToInt32(value);

            return defaultValue;
        }

        public static long GetDBValue(object value, long defaultValue)
        {
            if (value != null && value != DBNull.Value)
                if (value.GetType() == typeof(decimal))
                    throw new ArgumentException("'value' is of type decimal. Please use the appropriate overloaded GetDBValue to make the conversion without risking rounding errors.");
                else
                    return Convert.ToInt64(value);

            return defaultValue;
        }

        /// <summary>
        /// An unboxing cast needs an exact boxed short; a boxed int throws InvalidCastException.
        /// </summary>
        public static short GetDBValue(object value, short defaultValue)
        {
            if (value != null && value != DBNull.Value)
                return (short)value;

            return defaultValue;
        }

        public static byte GetDBValue(object value, byte defaultValue)
        {
            if (value != null && value != DBNull.Value)
                return (byte)value;

            return defaultValue;
        }

        public static decimal GetDBValue(object value, decimal defaultValue)
        {
            if (value != null && value != DBNull.Value)
                return (decimal)value;

            return defaultValue;
        }

        /// <summary>
        /// Convert.ToBoolean turns non-zero numbers into true and accepts "True" or "False"
        /// strings.
        /// </summary>
        public static bool GetDBValue(object value, bool defaultValue)
        {
            if (value != null && value != DBNull.Value)
                return Convert.ToBoolean(value);

            return defaultValue;
        }

        public static double GetDBValue(object value, double defaultValue)
        {
            if (value != null && value != DBNull.Value)
                return (double)value;

            return defaultValue;
        }

        public static DateTime GetDBValue(object value, DateTime defaultValue)
        {
            if (value != null && value != DBNull.Value)
                return (DateTime)value;

            return defaultValue;
        }

        /// <summary>
        /// The result is trimmed, so padding from fixed-width text columns is removed.
        /// </summary>
        public static string GetDBValue(object value, string defaultValue)
        {
            if (value != null && value != DBNull.Value)
                return value.ToString().Trim();

            return defaultValue;
        }

        public static Guid GetDBValue(object value, Guid defaultValue)
        {
            if (value != null && value != DBNull.Value)
                return (Guid)value;

            return defaultValue;
        }

        /// <summary>
        /// Accepts a boxed Guid, which is wrapped, or a boxed SqlGuid, which is returned as is; any
        /// other type fails the cast.
        /// </summary>
        public static SqlGuid GetDBValue(object value, SqlGuid defaultValue)
        {
            if (value != null && value != DBNull.Value)
            {
                if (value.GetType() != typeof(SqlGuid))
                    return new SqlGuid((Guid)value);
                else
                    return (SqlGuid)value;
            }

            return defaultValue;
        }

        /// <summary>
        /// Only this overload strips commas, so "1,234" gives 1234 here, while the long overload
        /// returns its default for the same text. Parsing uses the current culture.
        /// </summary>
        public static int GetValue(string value, int defaultValue)
        {
            if (!string.IsNullOrEmpty(value))
            {
                value = value.Replace(",", "");
            }

            int tempValue;
            if (!string.IsNullOrEmpty(value) && int.TryParse(value, out tempValue))
            {
                return tempValue;
            }
            else
            {
                return defaultValue;
            }
        }

        public static ushort GetValue(string value, ushort defaultValue)
        {
            ushort tempValue;
            if (!string.IsNullOrEmpty(value) && ushort.TryParse(value, out tempValue))
            {
                return tempValue;
            }
            else
            {
                return defaultValue;
            }
        }

        public static long GetValue(string value, long defaultValue)
        {
            long tempValue;
            if (!string.IsNullOrEmpty(value) && long.TryParse(value, out tempValue))
            {
                return tempValue;
            }
            else
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Values outside 0 to 255, such as "300", fail TryParse and return the default.
        /// </summary>
        public static byte GetValue(string value, byte defaultValue)
        {
            byte tempValue;
            if (!string.IsNullOrEmpty(value) && byte.TryParse(value, out tempValue))
            {
                return tempValue;
            }
            else
            {
                return defaultValue;
            }
        }

        public static double GetValue(string value, double defaultValue)
        {
            double tempValue;
            if (!string.IsNullOrEmpty(value) && double.TryParse(value, out tempValue))
            {
                return tempValue;
            }
            else
            {
                return defaultValue;
            }
        }

        public static decimal GetValue(string value, decimal defaultValue)
        {
            decimal tempValue;
            if (!string.IsNullOrEmpty(value) && decimal.TryParse(value, out tempValue))
            {
                return tempValue;
            }
            else
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// NumberStyles.Any allows currency symbols, group separators and parentheses for negatives
        /// as the provider defines them; with the invariant culture "(1,234.50)" gives -1234.50.
        /// </summary>
        public static decimal GetValue(string value, decimal defaultValue, IFormatProvider formatProvider)
        {
            decimal tempValue;
            if (!string.IsNullOrEmpty(value) && decimal.TryParse(value, NumberStyles.Any, formatProvider, out tempValue))
            {
                return tempValue;
            }
            else
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// bool.TryParse accepts only "True" or "False", ignoring case and surrounding whitespace,
        /// so "1" or "yes" give the default.
        /// </summary>
        public static bool GetValue(string value, bool defaultValue)
        {
            bool tempValue;
            if (!string.IsNullOrEmpty(value) && bool.TryParse(value, out tempValue))
            {
                return tempValue;
            }
            else
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// A whitespace-only string is not empty, so it is returned unchanged.
        /// </summary>
        public static string GetValue(string value, string defaultValue)
        {
            if (!string.IsNullOrEmpty(value))
            {
                return value;
            }
            else
            {
                return defaultValue;
            }
        }

        public static DateTime GetValue(string value, DateTime defaultValue)
        {
            DateTime tempValue;
            if (!string.IsNullOrEmpty(value) && DateTime.TryParse(value, out tempValue))
            {
                return tempValue;
            }
            else
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// The Guid constructor throws on malformed text; the catch turns that into the default.
        /// </summary>
        public static Guid GetValue(string value, Guid defaultValue)
        {
            Guid tempValue;

            if (!string.IsNullOrEmpty(value))
            {
                try
                {
                    tempValue = new Guid(value);
                }
                catch
                {
                    tempValue = defaultValue;
                }
            }
            else
            {
                return defaultValue;
            }

            return tempValue;
        }

        /// <summary>
        /// Unboxing to T needs the boxed type to match T or its nullable form; any other type
        /// throws rather than returning the default.
        /// </summary>
        public static T GetDBValue<T>(object value, T defaultValue = default(T))
        {
            if (value != null && value != DBNull.Value)
                return (T)value;

            return defaultValue;
        }

        /// <summary>
        /// Unlike GetValue, text that cannot be converted makes Convert.ChangeType throw instead of
        /// returning the default. Conversion uses the current culture.
        /// </summary>
        public static T ParseValue<T>(string value, T defaultValue = default(T))
        {
            if (!string.IsNullOrEmpty(value))
            {
                return (T)Convert.ChangeType(value, typeof(T));
            }

            return defaultValue;
        }
    }
};
