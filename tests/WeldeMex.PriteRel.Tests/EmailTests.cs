/*
 * Sends mail through the library's helpers and then reads it back from the maildir that the local
 * SMTP stub writes. Mail goes out directly, through logging and error reporting, through the
 * parallel executor, and through MessageManager inside a hosted ASP.NET application domain. Each
 * test puts a fresh marker into a subject, body or password, so Received can find its own message
 * in a folder shared with other tests and earlier runs. Body, Envelope and To reduce a loaded
 * message to what the assertions compare. WebApp creates its host on the first call and reuses it
 * afterwards.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using MimeKit;
using WeldeMex.PriteRel.Lib;
using WeldeMex.PriteRel.Log;
using Xunit;

namespace WeldeMex.PriteRel.Tests
{
    // Needs the local SMTP server of stubs/smtp_server.py (started by .ci/run): 127.0.0.1:2525 plain,
    // 127.0.0.1:587 STARTTLS + login, both writing to the maildir in appSettings testMailDir.
    public class EmailTests
    {
        /// <summary>
        /// A type of its own, so the report's inner-exception section can be checked against this
        /// class's full name.
        /// </summary>
        private class ReportedTestException : Exception
        {
            public ReportedTestException(string message) : base(message) { }
        }

        private static string NewMarker()
        {
            // The "N" format gives 32 hex digits without hyphens, so the marker stays one unbroken
            // token in a subject, a body or a URL query.
            return Guid.NewGuid().ToString("N");
        }

        // Waits for the message whose subject or body holds the marker.
        internal static MimeMessage Received(string marker)
        {
            // Only the maildir's new subfolder is scanned, and each delivered message is read
            // straight from its file.
            string dir = Path.Combine(ConfigurationManager.AppSettings["testMailDir"], "new");
            // There are up to 150 rounds with a 200 ms pause after each, so a message has about
            // 150 × 200 ms = 30 s to arrive before the test fails.
            for (int i = 0; i < 150; i++)
            {
                // Every round reloads every file because the folder is shared, and the first
                // message whose subject or body holds the marker is returned.
                foreach (string file in Directory.GetFiles(dir))
                {
                    MimeMessage message = MimeMessage.Load(file);
                    // Subject and normalized body are joined without a separator, so a marker in
                    // either part is found.
                    if ((message.Subject + Body(message)).Contains(marker))
                        return message;
                }
                Thread.Sleep(200);
            }
            // XunitException fails the test and names the marker and the folder that was searched.
            throw new Xunit.Sdk.XunitException("No message with " + marker + " arrived in " + dir);
        }

        private static string Body(MimeMessage message)
        {
            // The HTML body is preferred over the text body. CRLF becomes LF and trailing newlines
            // are dropped, so expected bodies are written with \n and without a final newline.
            return (message.HtmlBody ?? message.TextBody).Replace("\r\n", "\n").TrimEnd('\n');
        }

        private static string[] Envelope(MimeMessage message)
        {
            // X-RcptTo holds the envelope recipients as one list joined by a comma and a space.
            // Tests use it to see recipients that never appear in To or Cc, such as blind copies.
            return message.Headers["X-RcptTo"].Split(new[] { ", " }, StringSplitOptions.None);
        }

        private static string[] To(MimeMessage message)
        {
            // Only the To addresses are kept, in header order, so tests can compare them as
            // ordered arrays.
            return message.To.Mailboxes.Select(m => m.Address).ToArray();
        }

        // The calling web application: an ASP.NET host (its own application domain) rooted at the
        // output folder, which holds templates/, with the test settings as its web.config and the
        // assemblies in bin/. Call runs the MessageManager method of that name there, with the
        // request's HttpContext first.
        public class WebApp : MarshalByRefObject
        {
            /// <summary>
            /// The field is static, so the first Call creates the ASP.NET host and every later call
            /// in this domain reuses it. The instance lives in the host's own domain and is reached
            /// through a MarshalByRefObject proxy.
            /// </summary>
            private static WebApp host;

            public static void Call(string method, params object[] args)
            {
                if (host == null)
                {
                    // The test output folder, which holds templates/, becomes the web root.
                    string root = AppDomain.CurrentDomain.BaseDirectory;
                    // The runner's configuration file becomes web.config, so the hosted
                    // application reads the same appSettings. Passing true overwrites a copy left
                    // by an earlier run.
                    File.Copy(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, Path.Combine(root, "web.config"), true);
                    // ASP.NET loads application assemblies from bin/, so every DLL of the output
                    // folder is copied into it, replacing older copies.
                    Directory.CreateDirectory(Path.Combine(root, "bin"));
                    foreach (string dll in Directory.GetFiles(root, "*.dll"))
                        File.Copy(dll, Path.Combine(root, "bin", Path.GetFileName(dll)), true);
                    // CreateApplicationHost starts a new application domain for the virtual path
                    // "/" at the web root and returns a proxy to a WebApp created there.
                    host = (WebApp)ApplicationHost.CreateApplicationHost(typeof(WebApp), "/", root);
                }
                // Run executes inside the hosted domain, so its arguments and any exception thrown
                // cross the domain boundary by remoting.
                host.Run(method, args);
            }

            public void Run(string method, object[] args)
            {
                // SimpleWorkerRequest builds a minimal request for default.aspx with an empty
                // query and sends its output to a StringWriter. The HttpContext built on it is
                // what MessageManager receives.
                var context = new HttpContext(new SimpleWorkerRequest("default.aspx", "", new StringWriter()));
                // The context goes in front of the caller's arguments, so args must match the
                // target's remaining parameters in order.
                object[] all = new object[] { context }.Concat(args).ToArray();
                // Single picks the one public MessageManager method that has this name, takes the
                // full argument count and has HttpContext as its first parameter. Zero or several
                // matches throw InvalidOperationException. Example: "SendEmail" with five extra
                // arguments selects the overload with six parameters.
                MethodInfo target = typeof(MessageManager).GetMethods().Single(m => m.Name == method
                    && m.GetParameters().Length == all.Length && m.GetParameters()[0].ParameterType == typeof(HttpContext));
                try
                {
                    // The target is passed as null, so the chosen method must be static. Each
                    // argument, including the MessageEmailTypes values, must already be of a type
                    // the parameter accepts.
                    target.Invoke(null, all);
                }
                catch (TargetInvocationException e)
                {
                    // Reflection wraps a thrown exception in TargetInvocationException. Rethrowing
                    // the inner one lets tests assert the library's own exception type, as
                    // TemplateMailOfUnknownTypeIsRefused does with ArgumentException.
                    throw e.InnerException;
                }
            }
        }

        [Fact]
        public void EmailHelperFourArgumentsSendsThroughStartTlsWithLogin()
        {
            string marker = NewMarker();
            // The arguments are subject, HTML body, recipient and sender. The stub adds X-AuthUser
            // only for a session that logged in, so that header shows which port and account sent
            // the mail.
            EmailHelper.SendEmail("Report " + marker, "<b>Total 42</b>", "ops@priterel.example", "app@priterel.example");

            MimeMessage message = Received(marker);
            Assert.Equal(new[] { "ops@priterel.example" }, To(message));
            Assert.Equal("app@priterel.example", message.From.Mailboxes.Single().Address);
            Assert.Equal("<b>Total 42</b>", Body(message));
            Assert.Equal("smtp-user", message.Headers["X-AuthUser"]);
        }

        [Fact]
        public void EmailHelperFiveArgumentsSendsToDefaultPortWithBcc()
        {
            string marker = NewMarker();
            EmailHelper.SendEmail("Copy " + marker, "body", "ops@priterel.example", "app@priterel.example", "audit@priterel.example");

            MimeMessage message = Received(marker);
            Assert.Equal(new[] { "ops@priterel.example" }, To(message));
            // The fifth address is in the envelope but not in To, so it went out as a blind copy.
            // The missing X-AuthUser shows the mail used the plain port without login.
            Assert.Equal(new[] { "ops@priterel.example", "audit@priterel.example" }, Envelope(message));
            Assert.Null(message.Headers["X-AuthUser"]);
        }

        [Fact]
        public void LogMessageEmailGoesToWebMasterAndAdditionalRecipient()
        {
            string marker = NewMarker();
            // With Media.EMail the log entry is mailed, and the last argument is added as a second
            // To recipient after the webmaster.
            LogController.LogMessage("Disk full " + marker, "Drive D has 0 bytes", MessageType.Warning, Media.EMail, "oncall@priterel.example");

            MimeMessage message = Received(marker);
            // The subject is built from the message type, LogController.ProcessID and the text.
            // The body repeats the subject, then a blank line, then the details.
            string subject = "Warning from " + LogController.ProcessID + ": Disk full " + marker;
            Assert.Equal(subject, message.Subject);
            Assert.Equal(new[] { "webmaster@priterel.example", "oncall@priterel.example" }, To(message));
            Assert.Equal(subject + "\n\nDrive D has 0 bytes", Body(message));
            Assert.Equal("smtp-user", message.Headers["X-AuthUser"]);
        }

        [Fact]
        public void LogErrorMailsExceptionReport()
        {
            string marker = NewMarker();
            // Only the inner exception carries the marker, so finding the mail proves the report
            // includes inner exceptions.
            var exception = new InvalidOperationException("Import failed", new ReportedTestException("Row " + marker));
            ErrorManager.ErrorManager.LogError(exception);

            MimeMessage message = Received(marker);
            // The subject names only the outer exception's type, never its message.
            Assert.Equal("Error from " + LogController.ProcessID + ": InvalidOperationException occured", message.Subject);
            Assert.Equal(new[] { "webmaster@priterel.example" }, To(message));
            string body = Body(message);
            // Contains is used because the report holds more than this section. The section lists
            // the outer type's full name and message, then a blank line, then an Inner Exception:
            // heading followed by the inner type's full name and message.
            Assert.Contains("System.InvalidOperationException\nImport failed\n\nInner Exception:\n"
                + typeof(ReportedTestException).FullName + "\nRow " + marker + "\n", body);
            // The inner message also appears in the body as exceptionMessage = followed by that
            // message.
            Assert.Contains("exceptionMessage = Row " + marker, body);
        }

        [Fact]
        public void ParallelExecutorMailsTaskError()
        {
            string marker = NewMarker();
            // A null context and a task that always throws. Waiting rethrows the error as
            // ParallelTaskException, and the error is also mailed because no handler cancels its
            // log.
            var handle = ParallelExecutor.Execute(null, values => { throw new ApplicationException("Feed " + marker); });
            Assert.Throws<ParallelTaskException>(() => ParallelExecutor.WaitForTaskCompletion(handle));

            MimeMessage message = Received(marker);
            // When webserverid is not set, the expected subject ends in unknown.
            Assert.Equal("Error Occurred on " + (ConfigurationManager.AppSettings["webserverid"] ?? "unknown"), message.Subject);
            Assert.Equal(new[] { "webmaster@priterel.example" }, To(message));
            Assert.StartsWith("Worker thread generated an error:\nParallel task terminated with an exception while executing: ", Body(message));
            Assert.Contains("Inner Exception:\nFeed " + marker + "\n", Body(message));
        }

        [Fact]
        public void MessageManagerEightArgumentsSendsToAllAndCopy()
        {
            string marker = NewMarker();
            // The arguments are: a comma-separated To list, sender, Cc, Bcc, subject, body, SMTP
            // host and a flag set to false.
            MessageManager.SendEmail("a@priterel.example,b@priterel.example", "app@priterel.example", "c@priterel.example", "d@priterel.example",
                "Order " + marker, "Shipped", "127.0.0.1", false);

            MimeMessage message = Received(marker);
            // The third To address is added by the library and is not one of the arguments.
            Assert.Equal(new[] { "a@priterel.example", "b@priterel.example", "copy@mail.example" }, To(message));
            Assert.Equal("c@priterel.example", message.Cc.Mailboxes.Single().Address);
            // The Bcc address is checked only in the envelope, since blind copies leave no header.
            Assert.Contains("d@priterel.example", Envelope(message));
            Assert.Equal("Shipped", Body(message));
        }

        [Fact]
        public void TemplateSendEmailOverloadsFillTheirTemplates()
        {
            string marker = NewMarker();

            // For a User message, the sender's name is HTML-encoded in the text and URL-encoded in
            // parentheses, and the message body is HTML-encoded too. The webmaster receives a
            // blind copy.
            WebApp.Call("SendEmail", "user@priterel.example", "Hi <there> " + marker, MessageEmailTypes.User, "Ann & Bo", Guid.NewGuid());
            MimeMessage message = Received(marker);
            Assert.Equal("Ann & Bo sent you a message", message.Subject);
            Assert.Equal(new[] { "user@priterel.example" }, To(message));
            Assert.Contains("<p>Ann &amp; Bo (Ann%20%26%20Bo) sent you a Message on SelveRia.com:</p>\n<p>Hi &lt;there&gt; " + marker + "</p>", Body(message));
            Assert.Contains("webmaster@priterel.example", Envelope(message));

            marker = NewMarker();
            // For CaseManagement the extra arguments are the sender, the subject and an empty
            // string, and the body is the text unchanged.
            WebApp.Call("SendEmail", "user@priterel.example", "Case 7 " + marker, MessageEmailTypes.CaseManagement, "support@priterel.example", "Case 7", "");
            message = Received(marker);
            Assert.Equal("Case 7", message.Subject);
            Assert.Equal("support@priterel.example", message.From.Mailboxes.Single().Address);
            Assert.Equal("Case 7 " + marker, Body(message));

            marker = NewMarker();
            // Here the subject uses the user name, while the body uses the display name, then the
            // message, then the list name and link.
            WebApp.Call("SendEmail", "user@priterel.example", "See " + marker, MessageEmailTypes.SubscriptionInvitation, "ann", "Gifts", "http://lists.example/9", "Ann Lee");
            message = Received(marker);
            Assert.Equal("ann Has Shared Their List With You", message.Subject);
            Assert.Contains("<p>Ann Lee (ann) sent you an Invitation to Watch Their List:</p>\n<p>See " + marker + "</p>\n<p>Gifts: http://lists.example/9</p>", Body(message));

            marker = NewMarker();
            // The product links, image and display name appear in the body in a different order
            // than they are passed.
            WebApp.Call("SendEmail", "user@priterel.example", "Look " + marker, MessageEmailTypes.ProductInvite, "Ann Lee", "img.png", "http://p.example/1", "http://p.example/1i", "ann");
            message = Received(marker);
            Assert.Equal("ann Has Sent You a Product", message.Subject);
            Assert.Contains("<p>ann sent you a Product from SelveRia:</p>\n<p>Look " + marker + "</p>\n<p>http://p.example/1i</p>\n<p>http://p.example/1</p>\n<p>img.png</p>\n<p>Ann Lee</p>", Body(message));
        }

        [Fact]
        public void ActivationGoesThroughExternalServerWithLogin()
        {
            Guid verification = Guid.NewGuid();
            // The body argument is null, so the verification Guid, the only unique value in the
            // mail, serves as the marker. Both the sender and X-AuthUser show the external account
            // with login.
            WebApp.Call("SendEmail", "new@priterel.example", null, MessageEmailTypes.Activation, "newbie", verification);

            MimeMessage message = Received(verification.ToString());
            Assert.Equal("Activate Your SelveRia Account", message.Subject);
            Assert.Equal("external@mailer.example", message.From.Mailboxes.Single().Address);
            Assert.Equal("external@mailer.example", message.Headers["X-AuthUser"]);
            Assert.Contains("<p>Welcome to SelveRia.com, newbie.</p>\n<p>Your activation code: " + verification + "</p>", Body(message));
        }

        [Fact]
        public void SendInvitationFillsInviteTemplate()
        {
            string marker = NewMarker();
            Guid verification = Guid.NewGuid(), inviter = Guid.NewGuid();
            WebApp.Call("SendInvitation", "friend@priterel.example", "Join " + marker, "ann", "Ann Lee", verification, inviter);

            MimeMessage message = Received(marker);
            Assert.Equal("Ann Lee Invites You to Join SelveRia.com", message.Subject);
            Assert.Equal(new[] { "friend@priterel.example" }, To(message));
            Assert.Contains("<p>Ann Lee (ann) invites you to join SelveRia.com.</p>\n<p>Join " + marker + "</p>\n<p>Invitation code: "
                + verification + "</p>\n<p>Inviter code: " + inviter + "</p>", Body(message));
        }

        [Fact]
        public void SendPasswordResetMailsNewPassword()
        {
            string password = NewMarker();
            // The password is padded with spaces and is expected trimmed in the body.
            WebApp.Call("SendPasswordReset", "forgot@priterel.example", null, MessageEmailTypes.ResetPassword, " " + password + " ");

            MimeMessage message = Received(password);
            Assert.Equal("Selveria Password Reset", message.Subject);
            Assert.Equal(new[] { "forgot@priterel.example" }, To(message));
            Assert.Contains("<p>The password of forgot@priterel.example has been reset.</p>\n<p>Your temporary password: " + password + "</p>", Body(message));
        }

        [Fact]
        public void SendPasswordResetAffiliateUsesExternalServer()
        {
            string password = NewMarker();
            // The last argument becomes the start of the subject, and the mail goes through the
            // external account.
            WebApp.Call("SendPasswordResetAffiliate", "aff@priterel.example", null, MessageEmailTypes.ResetPasswordAffiliate, password, "RenbeVia");

            MimeMessage message = Received(password);
            Assert.Equal("RenbeVia - Password Reset", message.Subject);
            Assert.Equal("external@mailer.example", message.Headers["X-AuthUser"]);
            Assert.Contains("<p>The password of aff@priterel.example has been reset.</p>\n<p>Your temporary password: " + password + "</p>", Body(message));
        }

        [Fact]
        public void SendCaseManagementDetailsUsesCaseAccountWithCc()
        {
            string marker = NewMarker();
            // The subject is padded and expected trimmed. The mail goes out from the case account,
            // not from the sender passed in, and the last argument becomes the Cc.
            WebApp.Call("SendCaseManagementDetails", "client@priterel.example", "<p>Case " + marker + "</p>", MessageEmailTypes.CaseManagement,
                "support@priterel.example", " Case 12 ", "lead@priterel.example");

            MimeMessage message = Received(marker);
            Assert.Equal("Case 12", message.Subject);
            Assert.Equal("cases@mailer.example", message.From.Mailboxes.Single().Address);
            Assert.Equal("cases@mailer.example", message.Headers["X-AuthUser"]);
            Assert.Equal("lead@priterel.example", message.Cc.Mailboxes.Single().Address);
            Assert.Equal("<p>Case " + marker + "</p>", Body(message));
        }

        [Fact]
        public void TemplateMailOfUnknownTypeIsRefused()
        {
            // SendEmail does not handle DidYouKnow and throws ArgumentException, which reaches the
            // test unwrapped because Run rethrows the inner exception.
            var error = Assert.Throws<ArgumentException>(() =>
                WebApp.Call("SendEmail", "user@priterel.example", "text", MessageEmailTypes.DidYouKnow, "ann", Guid.NewGuid()));
            Assert.Equal("Unknown message type", error.Message);
        }
    }
}
