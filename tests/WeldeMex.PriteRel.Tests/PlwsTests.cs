/*
 * Starts a separate caller program and checks what it leaves behind: its exit code, stdout lines
 * and stderr; the JSON-lines record file written by the local PLWS service; and the caller's local
 * error log. RunCaller can rewrite one value in the caller's .config for a single run and always
 * writes the original back, so later runs depend on that file staying as shipped. Each test uses a
 * fresh GUID tag, so records left in the same files by earlier runs are not taken for this run's.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace WeldeMex.PriteRel.Tests
{
    // Jobs 18 and 19 run in a caller's own process (tests/PlwsCaller) against the PLWS stand-in
    // (stubs/plws_service.py on 127.0.0.1:8091, default data dir). Creating a PLWS inside this test
    // domain would leave Mono reading an empty configuration for every later test.
    // The stand-in takes the [WSCompression] calls only gzipped, so their success shows the extension ran.
    public class PlwsTests
    {
        /// <summary>
        /// Each line of this file is one JSON record, and FindLogRecord scans them all.
        /// </summary>
        private const string StubLogRecords = "/tmp/plws-stub/log_records.jsonl";
        /// <summary>
        /// The caller is expected to sit beside the test assembly in its output folder.
        /// </summary>
        private static readonly string CallerExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PlwsCaller.exe");

        private static KeyValueConfigurationCollection CallerSettings()
        {
            // Opens the caller's own config rather than this test domain's, so expected values are
            // the ones the caller actually used.
            var map = new ExeConfigurationFileMap { ExeConfigFilename = CallerExe + ".config" };
            return ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None).AppSettings.Settings;
        }

        // Runs the caller with its App.config, one value replaced if asked; returns exit code, stdout and stderr.
        private static (int Code, string[] Lines, string Errors) RunCaller(string tag, string replace = null, string with = null)
        {
            string config = CallerExe + ".config";
            // The original text is kept so the finally block can restore it, even if the process
            // fails to start.
            string original = File.ReadAllText(config);
            try
            {
                if (replace != null)
                {
                    // String.Replace changes every occurrence, and if the text is not found the
                    // run silently uses the unchanged config.
                    File.WriteAllText(config, original.Replace(replace, with));
                }
                // Under Mono the exe is started through the mono launcher with its path quoted;
                // otherwise it is started directly.
                bool mono = Type.GetType("Mono.Runtime") != null;
                var start = new ProcessStartInfo(mono ? "mono" : CallerExe, (mono ? "\"" + CallerExe + "\" " : "") + tag)
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                };
                using (Process process = Process.Start(start))
                {
                    // Stderr is read asynchronously while stdout is read to the end. Reading both
                    // pipes one after the other can hang if the child fills the pipe that is not
                    // being read.
                    var errors = process.StandardError.ReadToEndAsync();
                    string output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    return (process.ExitCode, output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries), errors.Result);
                }
            }
            finally
            {
                // Runs on every path, including exceptions, so no later test sees the rewritten
                // value.
                File.WriteAllText(config, original);
            }
        }

        private static JObject FindLogRecord(string message)
        {
            // LastOrDefault returns the newest record whose message begins with the text, or null
            // when none does. A missing record file throws instead.
            return File.ReadAllLines(StubLogRecords).Select(JObject.Parse)
                .LastOrDefault(r => ((string)r["logMessage"]).StartsWith(message));
        }

        private static string ErrorLogPath()
        {
            // The folder is created so the size check before the first write does not fail.
            string dir = CallerSettings()["errorLogFilePath"].Value;
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, "ERRORLOG_" + DateTime.Now.Month + "_" + DateTime.Now.Day + ".txt");
        }

        [Fact]
        public void CentralizedLoggingReachesTheServiceInBothForms()
        {
            string tag = Guid.NewGuid().ToString("N");
            var run = RunCaller(tag);
            // Stderr is passed as the failure message, so a crash in the caller is visible in the
            // test output.
            Assert.True(run.Code == 0, run.Errors);

            KeyValueConfigurationCollection settings = CallerSettings();
            JObject plain = FindLogRecord("caller log " + tag);
            Assert.NotNull(plain);
            Assert.Equal("caller log " + tag, (string)plain["logMessage"]);
            Assert.Equal(settings["processID"].Value, (string)plain["processID"]);
            Assert.Equal("0.0.0.0", (string)plain["processExternalIPAddress"]);
            // Compared as Guid values, so differences in letter case or format do not matter.
            Assert.Equal(Guid.Parse(settings["mykey"].Value), Guid.Parse((string)plain["idGUID"]));

            string withException = (string)FindLogRecord("caller log with exception " + tag)?["logMessage"];
            Assert.Contains("caller failure " + tag, withException);
            // The exception text must arrive flattened onto a single line.
            Assert.DoesNotContain("\n", withException);
        }

        [Fact]
        public void ProxyCallsReturnWhatTheServiceComputed()
        {
            string tag = Guid.NewGuid().ToString("N");
            var run = RunCaller(tag);
            Assert.True(run.Code == 0, run.Errors);

            // The four "manufacturer <id>" lines pair up: the first and second differ, the third
            // repeats the first, and the fourth repeats the second.
            string[] ids = run.Lines.Where(l => l.StartsWith("manufacturer ")).Select(l => l.Split(' ')[1]).ToArray();
            Assert.Equal(4, ids.Length);
            Assert.NotEqual(ids[0], ids[1]);
            Assert.Equal(ids[0], ids[2]);
            Assert.Equal(ids[1], ids[3]);

            Assert.Contains("queued True first " + tag, run.Lines);
            Assert.Contains("queued True second " + tag, run.Lines);
            // The last three lines show the two items leaving the queue in the order they were
            // added, then an empty queue.
            string[] tail = run.Lines.Skip(run.Lines.Length - 3).ToArray();
            Assert.Equal(new[] { "dequeued first " + tag, "dequeued second " + tag, "queue empty" }, tail);
        }

        [Fact]
        public void MalformedKeyWritesTheLocalErrorFileInstead()
        {
            string errorLog = ErrorLogPath();
            // The current size is recorded so only text appended by this run is read afterwards.
            long before = File.Exists(errorLog) ? new FileInfo(errorLog).Length : 0;
            string tag = Guid.NewGuid().ToString("N");

            var run = RunCaller(tag, CallerSettings()["mykey"].Value, "not-a-guid");
            // Exit code 0 with a non-GUID key shows the logging failure is caught and written to
            // the local file instead of ending the caller.
            Assert.True(run.Code == 0, run.Errors);

            string written = File.ReadAllText(errorLog).Substring((int)before);
            Assert.Contains("Error trying to save to centralized log via webservice", written);
            Assert.Contains("Guid", written);
            Assert.Null(FindLogRecord("caller log " + tag));
        }

        [Fact]
        public void UnreachableServiceErrorReachesTheCaller()
        {
            string tag = Guid.NewGuid().ToString("N");
            // The service URL is pointed at a port where nothing answers. The WebException from
            // LookupManufacturerID is not caught, so the caller exits non-zero.
            var run = RunCaller(tag, "http://127.0.0.1:8091/", "http://127.0.0.1:9/");

            Assert.NotEqual(0, run.Code);
            Assert.Contains("System.Net.WebException", run.Errors);
            Assert.Contains("at WeldeMex.PriteRel.PSWS.PLWS.LookupManufacturerID", run.Errors);
            Assert.Null(FindLogRecord("caller log " + tag));
        }
    }
}
