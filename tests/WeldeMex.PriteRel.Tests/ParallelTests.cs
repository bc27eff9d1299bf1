/*
 * Exercises IntervalPacer's per-key counting and ParallelExecutor. For the executor it covers
 * tasks on other threads, errors passed to the OnParallelExecutorError event and to the waiter,
 * timeouts, aborts, and two configuration switches. Tests that need other settings run in a new
 * AppDomain with its own configuration file. That domain starts with fresh static executor state
 * and is unloaded afterwards.
 */
using System;
using System.IO;
using System.Threading;
using System.Web;
using WeldeMex.PriteRel.Lib;
using WeldeMex.PriteRel.Types;
using Xunit;

namespace WeldeMex.PriteRel.Tests
{
    public class ParallelTests
    {
        [Fact]
        public void PacerCountsOccurrencesPerKeyAndInterval()
        {
            // The window is 300 ms, and the 450 ms sleep below outlasts it with margin.
            var pacer = new IntervalPacer<string>(TimeSpan.FromMilliseconds(300));
            int count;
            // The first occurrence of a key opens an interval and returns true with count 1. A
            // repeat inside the window returns false and count 2. Each key is counted on its own.
            Assert.True(pacer.IsNewInterval("db down", out count));
            Assert.Equal(1, count);
            Assert.False(pacer.IsNewInterval("db down", out count));
            Assert.Equal(2, count);
            Assert.True(pacer.IsNewInterval("smtp down", out count));
            Assert.Equal(1, count);
            Thread.Sleep(450);
            // The old occurrences fall out of the window and a new interval starts.
            Assert.True(pacer.IsNewInterval("db down", out count));
            Assert.Equal(1, count);
        }

        [Fact]
        public void TasksRunAndTheirErrorsReachTheEventAndTheWaiter()
        {
            object context = new object();
            Exception reported = null;
            // The event is static and shared with other tests, so the handler reacts only to this
            // test's context. Setting CancelLog stops the executor's own logging of these
            // deliberate failures.
            ParallelExecutorErrorEventHandler handler = e =>
            {
                if (e.Context == context)
                {
                    reported = e.Exception;
                    e.CancelLog = true;
                }
            };
            ParallelExecutor.OnParallelExecutorError += handler;
            try
            {
                int sum = 0;
                // The values 2 and 3 reach the task as values[0] and values[1], and sum is read
                // only after the wait.
                var done = ParallelExecutor.Execute(context, values => sum = (int)values[0] + (int)values[1], 2, 3);
                ParallelExecutor.WaitForTaskCompletion(done, TimeSpan.FromSeconds(10));
                Assert.True(done.Started && done.Completed);
                Assert.Equal(5, sum);

                var failed = ParallelExecutor.Execute(context, values => { throw new InvalidOperationException("no stock"); });
                // The waiter gets the task's exception wrapped in ParallelTaskException, while the
                // event handler receives the original type.
                var thrown = Assert.Throws<ParallelTaskException>(() => ParallelExecutor.WaitForTaskCompletion(failed, TimeSpan.FromSeconds(10)));
                Assert.Equal("no stock", thrown.InnerException.Message);
                Assert.IsType<InvalidOperationException>(reported);

                var release = new ManualResetEvent(false);
                var slow = ParallelExecutor.ExecuteWithoutTimeout(context, values => release.WaitOne());
                // While the task is blocked, a 200 ms wait ends in TimeoutException. After Set, a
                // second wait completes.
                Assert.Throws<TimeoutException>(() => ParallelExecutor.WaitForTaskCompletion(slow, TimeSpan.FromMilliseconds(200)));
                release.Set();
                ParallelExecutor.WaitForTaskCompletion(slow, TimeSpan.FromSeconds(10));
                Assert.Throws<ArgumentNullException>(() => ParallelExecutor.Execute(context, null));
            }
            finally
            {
                // The handler is removed even on failure, so later tests do not see it.
                ParallelExecutor.OnParallelExecutorError -= handler;
            }
        }

        [Fact]
        public void AbortedTaskIsMailedWhenNoOneHandlesTheError()
        {
            // The request URL of the task's context goes into the mail.
            string marker = Guid.NewGuid().ToString("N");
            // The marker is the request URL's query, which makes the mailed report findable.
            var context = new HttpContext(new HttpRequest("", "http://127.0.0.1/?" + marker, ""), new HttpResponse(TextWriter.Null));
            var running = new ManualResetEvent(false);
            var handle = ParallelExecutor.ExecuteWithoutTimeout(context, values => { running.Set(); Thread.Sleep(20000); });
            // Waiting for running ensures the abort hits the task inside its Sleep, not before the
            // task starts.
            running.WaitOne(TimeSpan.FromSeconds(10));
            ParallelExecutor.Abort(handle);
            // The abort's message arrives in the mail's text body because no handler cancels the
            // log.
            Assert.Contains("Thread was being aborted", EmailTests.Received(marker).TextBody);
        }

        // EnableParallelExecutor and MaxParallelTaskRuntimeSec are read from the configuration, so
        // these run in an AppDomain whose configuration sets them.
        private static object RunWithSetting(string key, string value, CrossAppDomainDelegate callback)
        {
            // A unique file name per call keeps parallel runs from sharing a configuration file.
            string config = Path.Combine(Path.GetTempPath(), "priterel-" + Guid.NewGuid() + ".config");
            // Key and value are inserted without escaping, so they must not contain quotes or
            // markup characters.
            File.WriteAllText(config, "<configuration><appSettings><add key=\"" + key + "\" value=\"" + value + "\" /></appSettings></configuration>");
            var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config };
            // The new domain uses the same base directory, so it loads the same assemblies but
            // reads the temporary configuration.
            AppDomain domain = AppDomain.CreateDomain(key, null, setup);
            try
            {
                // DoCallBack runs the static method inside the new domain, which hands back its
                // result string through SetData. GetData reads it before the unload.
                domain.DoCallBack(callback);
                return domain.GetData("result");
            }
            finally
            {
                // The domain is unloaded and the file deleted even when the callback throws.
                AppDomain.Unload(domain);
                File.Delete(config);
            }
        }

        [Fact]
        public void DisabledExecutorRunsInlineAndMarksTheHandle()
        {
            Assert.Equal("inline:True:True", RunWithSetting("EnableParallelExecutor", "false", RunInline));
        }

        private static void RunInline()
        {
            int thread = 0;
            // With the executor disabled, the task runs on the calling thread before Execute
            // returns, so thread is already set here.
            var handle = ParallelExecutor.Execute(null, values => thread = Thread.CurrentThread.ManagedThreadId);
            bool inline = thread == Thread.CurrentThread.ManagedThreadId && !ParallelExecutor.IsEnabled;
            // An unmarked handle would make WaitForTaskCompletion wait forever.
            if (handle.Started && handle.Completed)
                ParallelExecutor.WaitForTaskCompletion(handle, TimeSpan.FromSeconds(5));
            // The result reads "inline" only if the task used the calling thread and IsEnabled is
            // false, followed by the handle's two flags.
            AppDomain.CurrentDomain.SetData("result", (inline ? "inline" : "queued") + ":" + handle.Started + ":" + handle.Completed);
        }

        [Fact]
        public void TaskOverItsRuntimeIsAbortedAndReported()
        {
            Assert.Equal("aborted:ran out of execution time", RunWithSetting("MaxParallelTaskRuntimeSec", "1", RunTooLong));
        }

        private static void RunTooLong()
        {
            string reported = null;
            // This handler is never removed because its domain is unloaded afterwards.
            ParallelExecutor.OnParallelExecutorError += e =>
            {
                if (e.Exception is ParallelTaskException)
                    reported = e.Exception.Message;
                e.CancelLog = true;
            };
            bool finished = false;
            // A 1 s runtime limit against a 20 s sleep means the executor aborts the task, so
            // finished stays false.
            var handle = ParallelExecutor.Execute(null, values => { Thread.Sleep(20000); finished = true; });
            string result;
            try
            {
                // The 15 s wait is longer than the 1 s limit, so the abort, not the wait, ends the
                // task.
                ParallelExecutor.WaitForTaskCompletion(handle, TimeSpan.FromSeconds(15));
                result = "not aborted";
            }
            catch (ParallelTaskException ex)
            {
                // The message is shortened to the phrase only when it contains the phrase and the
                // event reported the same message. Otherwise the raw message goes into the result
                // and shows up in the failed assert.
                result = (finished ? "finished" : "aborted") + ":" + (ex.Message.Contains("ran out of execution time") && reported == ex.Message ? "ran out of execution time" : ex.Message);
            }
            AppDomain.CurrentDomain.SetData("result", result);
        }
    }
}
