/*
 * Sends an HTML email over SMTP using appSettings values. If the first send throws, it retries
 * once, and a second failure reaches the caller. One overload uses port 587 with SSL and
 * configured credentials. The other adds a Bcc recipient and keeps the client's default port and
 * credentials.
 */
using System.Configuration;
using System.Net;
using System.Net.Mail;

namespace WeldeMex.PriteRel.Lib
{
	public static class EmailHelper
	{
		public static void SendEmail(string subject, string body, string to, string from)
		{
			MailMessage message = new MailMessage(from, to, subject, body);
			message.IsBodyHtml = true;
			SmtpClient smtpClient = new SmtpClient(ConfigurationManager.AppSettings["smtpServer"], 587);
			smtpClient.EnableSsl = true;
			smtpClient.Credentials = new NetworkCredential(ConfigurationManager.AppSettings["smtpServerUserName"], ConfigurationManager.AppSettings["smtpServerPassword"]);
			try
			{
				smtpClient.Send(message);
			}
			catch
			{
				// Any exception from the first attempt leads to exactly one retry with the same
				// client and message.
				smtpClient.Send(message);
			}
		}

		public static void SendEmail(string subject, string body, string to, string from, string bcc)
		{
			MailMessage mailMessage = new MailMessage(from, to, subject, body);
			mailMessage.IsBodyHtml = true;
			mailMessage.Bcc.Add(bcc);
			SmtpClient smtpClient = new SmtpClient(SafeCast.GetValue(ConfigurationManager.AppSettings["smtpServer"], "mail.example"));
			try
			{
				smtpClient.Send(mailMessage);
			}
			catch
			{
				smtpClient.Send(mailMessage);
			}
		}
	}
}
