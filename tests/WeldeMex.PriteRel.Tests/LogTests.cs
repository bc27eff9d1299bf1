/*
 * Checks three logging paths. Rules match on application name, message, type and named values.
 * File and line are pulled from stack trace text. Log entries are written to daily text files and
 * to an NLog target. The last test writes real files under a relative "logs" folder and reads them
 * back, so it depends on the test App.config, NLog.config and the current date.
 */
using System;
using System.Collections.Generic;
using System.IO;
using WeldeMex.PriteRel.Lib;
using WeldeMex.PriteRel.Log;
using Xunit;

namespace WeldeMex.PriteRel.Tests
{
    public class LogTests
    {
        [Fact]
        public void RulesMatchOnTypeNamesMessageAndValues()
        {
            // This rule accepts Error entries whose application name starts with "shop" and whose
            // message contains "timeout". The "SHOP" and "Timeout" cases show that both patterns
            // ignore case.
            var rule = new Rule(1, MessageType.Error, "^shop", null, "timeout", MessageType.Warning, false, null, true);
            // The key is found regardless of case ("SellerId" against "sellerid"), and the pattern
            // is applied to the value's text, so 248 matches "^248$".
            rule.AddvalueMatch("SellerId", "^248$");
            var seller = new Dictionary<string, object> { { "sellerid", 248 } };

            Assert.True(rule.Match("SHOP-web-1", "any header", "SQL Timeout expired", MessageType.Error, seller));
            // Every part must pass. A wrong type, a wrong name, a wrong message, a null values
            // dictionary or the value 249 each reject the entry on their own.
            Assert.False(rule.Match("SHOP-web-1", "any header", "SQL Timeout expired", MessageType.Warning, seller));
            Assert.False(rule.Match("crawler-1", "any header", "SQL Timeout expired", MessageType.Error, seller));
            Assert.False(rule.Match("shop-web-1", "any header", "deadlock", MessageType.Error, seller));
            Assert.False(rule.Match("shop-web-1", "any header", "timeout", MessageType.Error, null));
            Assert.False(rule.Match("shop-web-1", "any header", "timeout", MessageType.Error, new Dictionary<string, object> { { "sellerId", 249 } }));

            // Patterns left out match anything, and their getters say so with null.
            Assert.Equal("^shop", rule.MatchApplicationNameRegex);
            Assert.Null(rule.MatchApplicationHeaderRegex);
            // Null and "" both mean "match anything" for a pattern, and the getters report both as
            // null.
            var any = new Rule(2, MessageType.Information, null, "", null, null, null, null, null);
            Assert.Null(any.MatchApplicationNameRegex);
            Assert.Null(any.MatchMessageRegex);
            any.AddvalueMatch("note", "^$");
            // A null value is matched as empty text, so "^$" accepts it, and the upper-case key
            // "NOTE" still finds the rule's "note".
            Assert.True(any.Match(null, null, null, MessageType.Information, new Dictionary<string, object> { { "NOTE", null } }));

            // Id 0 is rejected, and so is MessageType.Unknown as the type to match.
            Assert.Throws<ArgumentOutOfRangeException>(() => new Rule(0, MessageType.Error, null, null, null, null, null, null, null));
            Assert.Throws<ArgumentOutOfRangeException>(() => new Rule(3, MessageType.Unknown, null, null, null, null, null, null, null));
            // A key can carry only one pattern, so adding a second one for "note" throws.
            Assert.Throws<ArgumentException>(() => any.AddvalueMatch("note", "x"));
        }

        [Fact]
        public void ExceptionSourceIsTheFirstFrameWithALine()
        {
            string file;
            int line;
            // The first frame that carries "in path:line N" supplies the result, split into the
            // path and the number; later frames are ignored.
            LogController.GetExceptionSource("   at Shop.Cart.Add() in C:\\src\\Shop\\Cart.cs:line 42\r\n"
                + "   at Shop.Page.Load() in C:\\src\\Shop\\Page.cs:line 7", out file, out line);
            Assert.Equal("C:\\src\\Shop\\Cart.cs", file);
            Assert.Equal(42, line);

            // Without line information, file comes back null and line comes back 0; a null trace
            // also gives a null file.
            LogController.GetExceptionSource("   at Shop.Cart.Add()", out file, out line);
            Assert.Null(file);
            Assert.Equal(0, line);
            LogController.GetExceptionSource(null, out file, out line);
            Assert.Null(file);
        }

        [Fact]
        public void FileLogsGoWhereTheSettingsSay()
        {
            // errorLogFilePath and applicationStatusFilePath name an existing folder.
            Directory.CreateDirectory("logs");
            // Daily files keep text from earlier runs, so a unique marker lets the assertions find
            // only this run's lines.
            string marker = Guid.NewGuid().ToString("N");
            Exception error;
            try
            {
                // A nested exception checks that the error file records both the outer and the
                // inner message, not just the top one.
                try { throw new TimeoutException("inner " + marker); }
                catch (Exception ex) { throw new InvalidOperationException("outer " + marker, ex); }
            }
            catch (Exception ex) { error = ex; }

            var helper = new LogHelper();
            helper.LogErrorToFile("cart failed " + marker, error);
            helper.LogInfoToFile("cart saved " + marker);

            // File names use the month and day unpadded, joined by "_", so a run that crosses
            // midnight would read the wrong file.
            string day = DateTime.Now.Month + "_" + DateTime.Now.Day;
            string errors = File.ReadAllText(Path.Combine("logs", "ERRORLOG_" + day + ".txt"));
            Assert.Contains("[ERROR] :> cart failed " + marker, errors);
            Assert.Contains("[ERROR] outer " + marker, errors);
            Assert.Contains("[ERROR] inner " + marker, errors);
            Assert.Contains("[INFO] :> cart saved " + marker, File.ReadAllText(Path.Combine("logs", "INFOLOG_" + day + ".txt")));

            // LogFileLog goes through NLog, whose NLog.config writes to the ErrorLogFile setting.
            LogController.LogFileLog("Checkout", "stock low " + marker, MessageType.CriticalWarning);
            // CriticalWarning is written at WARN level and CriticalError at FATAL, with the
            // category, then a new line, then the message.
            LogController.LogFileLog("Checkout", "payment down " + marker, MessageType.CriticalError);
            // Flushing makes sure any queued NLog output is on disk before the file is read.
            NLog.LogManager.Flush();
            Assert.Equal("logs/priterel.log", LogController.ErrorLogFile);
            string text = File.ReadAllText(LogController.ErrorLogFile);
            Assert.Contains("WARN WeldeMex.PriteRel.Log.LogController Checkout" + Environment.NewLine + "stock low " + marker, text);
            Assert.Contains("FATAL WeldeMex.PriteRel.Log.LogController Checkout" + Environment.NewLine + "payment down " + marker, text);
        }
    }
}
