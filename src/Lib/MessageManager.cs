/*
 * Stores user-to-user messages in the database and sends the matching HTML notification emails.
 * Each public entry point packs its arguments into a positional object array. It then either calls
 * SendMessageTask, SendEmailTask or SendEmailExternalTask directly, or passes the same delegate
 * and array to ParallelExecutor.Execute. SendMessageTask inserts the message through
 * spMessageInsert, expires the recipient's cached message keys and can chain into a SendEmail
 * overload, which ends in SendEmailTask. SendEmailTask picks a template by email type, fills it
 * with string.Format and sends it over SMTP hosts taken from appSettings. The slot order of each
 * array is the only contract between the packing methods and the unpacking tasks, so both sides
 * must change together.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using WeldeMex.PriteRel.Lib.Type;
using ObjectTypes = WeldeMex.PriteRel.Lib.Type.Enum.ObjectTypes;
namespace WeldeMex.PriteRel.Lib
{
	public static class MessageManager
	{
		/// <summary>
		/// Prefix of the HttpContext.Cache key for templates; the full key adds the email type
		/// name, e.g. the prefix followed by "Invitation", so the cache holds one template per
		/// email type.
		/// </summary>
		private const string TemplateCacheKey = "MessageManager_TemplateCacheKey_";

		/// <summary>
		/// From address for most template emails, always paired with a fixed display name when the
		/// MailAddress is built.
		/// </summary>
		private const string DO_NOT_REPLY_ADDRESS = "no-reply@mailer.example";

		/// <summary>
		/// Read from configuration on every access. If no "Avalon" entry exists, the indexer
		/// returns null and this getter throws NullReferenceException.
		/// </summary>
		internal static string AvalonConnectionString
		{
			get
			{
				return System.Configuration.ConfigurationManager.ConnectionStrings["Avalon"].ConnectionString;
			}
		}

		public static void SendVerification_Async(HttpContext context, int userAccountId, string userName, string screenName, string sendToScreenName, string sendToUserName, int messageTypeId, string messageText)
		{
			ParallelExecutor.Execute(context, new ParallelExecutor.ParallelTask(SendMessageTask), new object[]
			{
				userAccountId,
				userName,
				screenName,
				sendToScreenName,
				sendToUserName,
				messageTypeId,
				messageText,
				-1,
				context,
				true
			});
		}

		/// <summary>
		/// The MessageTypes value is boxed into slot 5, and SendMessageTask unboxes it as int. That
		/// works only while the enum's underlying type is int.
		/// </summary>
		public static void SendMessage_Async(HttpContext context, int userAccountId, string userName, string screenName, string sendToScreenName, string sendToUserName, MessageTypes messageType, string messageText, int replyToMessageId)
		{
			ParallelExecutor.Execute(context, new ParallelExecutor.ParallelTask(SendMessageTask), new object[]
			{
				userAccountId,
				userName,
				screenName,
				sendToScreenName,
				sendToUserName,
				messageType,
				messageText,
				replyToMessageId,
				context,
				true
			});
		}
		public static void SendMessage_Async(HttpContext context, int userAccountId, string userName, string screenName, string sendToScreenName, string sendToUserName, MessageTypes messageType, string messageText)
		{
			ParallelExecutor.Execute(context, new ParallelExecutor.ParallelTask(SendMessageTask), new object[]
			{
				userAccountId,
				userName,
				screenName,
				sendToScreenName,
				sendToUserName,
				messageType,
				messageText,
				0,
				context,
				true
			});
		}
		/// <summary>
		/// Runs SendMessageTask on the calling thread, so database and SMTP exceptions reach the
		/// caller.
		/// </summary>
		public static void SendMessage( HttpContext context, int userAccountId, string userName, 
			string screenName, string sendToScreenName, string sendToUserName,
			int messageTypeId, string messageText)
		{
			SendMessageTask(new object[]
			{
				userAccountId,
				userName,
				screenName,
				sendToScreenName,
				sendToUserName,
				messageTypeId,
				messageText,
				-1,
				context,
				true
			});
		}

		public static void SendMessage( HttpContext context, int userAccountId, string userName,
			string screenName, string sendToScreenName, string sendToUserName,
			MessageTypes messageType, string messageText, int replyToMessageId)
		{
			SendMessageTask(new object[]
			{
				userAccountId,
				userName,
				screenName,
				sendToScreenName,
				sendToUserName,
				messageType,
				messageText,
				replyToMessageId,
				context,
				true
			});
		}



		public static void SendMessage( HttpContext context, int userAccountId, string userName,
			string screenName, string sendToScreenName, string sendToUserName,
			MessageTypes messageType, string messageText)
		{
			SendMessageTask( new object[]
			{
				userAccountId,
				screenName,
				userName,
				sendToScreenName,
				sendToUserName,
				messageType,
				messageText,
				0,
				context,
				true
			} );
		}

		public static void SendInfoAlert(int userAccountID, string sendToUserName, string sendToScreenName,
			MessageTypes messageType, string messageText)
		{
		}

		/// <summary>
		/// Adds slots 10 to 12 (object name, object id, display name) after the ten base slots.
		/// SendMessageTask reads them only when the type id equals ObjectTypes.List, and it then
		/// parses slot 11 as the list id.
		/// </summary>
		public static void SendFriendInvite(HttpContext context, int userAccountId, string userName,
			string screenName, string sendToScreenName, string sendToUserName,
			MessageTypes messageType, string messageText, string objectName, string objectID)
		{
			SendMessageTask(new object[]
			{
				userAccountId,
				screenName,
				userName,
				sendToScreenName,
				sendToUserName,
				messageType,
				messageText,
				0,
				context,
				true,
				objectName,
				objectID,
				screenName
			});
		}

		public static void SendFriendInvite(HttpContext context, int userAccountId, string userName,
			string screenName, string sendToScreenName, string sendToUserName,
			MessageTypes messageType, string messageText, string objectName, string objectID,
			string fullDisplayName)
		{
			SendMessageTask(new object[]
			{
				userAccountId,
				screenName,
				userName,
				sendToScreenName,
				sendToUserName,
				messageType,
				messageText,
				0,
				context,
				true,
				objectName,
				objectID,
				fullDisplayName
			});
		}

		/// <summary>
		/// Builds the sixteen-slot layout that SendMessageTask's Store branch reads: slot 13 is the
		/// email text, 14 the display name and 15 the sender image URL.
		/// </summary>
		public static void SendFriendInvite(HttpContext context, int userAccountId, string userName,
			string screenName, string sendToScreenName, string sendToUserName,
			MessageTypes messageType, string messageText, string objectName, string objectURL,
			string objectURLWithImage, string emailText, string fullDisplayName, string senderImageURL)
		{
			SendMessageTask( new object[]
			{
				userAccountId,
				screenName,
				userName,
				sendToScreenName,
				sendToUserName,
				messageType,
				messageText,
				0,
				context,
				true,
				objectName,
				objectURL,
				objectURLWithImage,
				emailText,
				fullDisplayName,
				senderImageURL
			});
		}

		/// <summary>
		/// The eight slots match the Invitation case of SendEmailTask: inviter screen name, inviter
		/// name, then the two Guids at slots 6 and 7.
		/// </summary>
		public static void SendInvitation(HttpContext context, string sendToEmail, string messageText, 
			string inviterScreenName, string inviterName, Guid verificationID, Guid inviterVerifyID)
		{
			SendEmailTask( new object[] 
				{ 
					context, 
					sendToEmail, 
					messageText, 
					MessageEmailTypes.Invitation, 
					inviterScreenName,
					inviterName,
					verificationID,
					inviterVerifyID
				} );
		}

		public static void SendInvitation_Async(HttpContext context, string sendToEmail, string messageText, 
			string inviterScreenName, string inviterName, Guid verificationID, Guid inviterVerifyID)
		{
			ParallelExecutor.Execute(context, new ParallelExecutor.ParallelTask(SendEmailTask), new object[]
			{
				context,
				sendToEmail,
				messageText,
				MessageEmailTypes.Invitation,
				inviterScreenName,
				inviterName,
				verificationID,
				inviterVerifyID
			});
		}

		/// <summary>
		/// Creates an in-site alert and sends an email for it. The site message body holds two
		/// ProductLink elements that share the product id. For example, productId 42 and price
		/// "9.99" end with `Product offered at &lt;ProductLink pid="42"
		/// style="MDkBlLink-V"&gt;9.99&lt;/ProductLink&gt;`.
		/// </summary>
		public static void SendInstantPriceAlert(HttpContext context, int userAccountId, string sendToUserName, string sendToScreenName,
			int productId, string productName, string productLink, string productPrice, int sellersCount, int listId,
			string sellerInfo, string dateSent, string timeSent, string redirectURL,
			string productCondition, string alertAmount, string sellerName, string priceAlertCell, string alertCondition, string productImageUrl)
		{
			StringBuilder messageText = new StringBuilder(@"<ProductLink pid=""");
			messageText.Append(productId);
			messageText.Append(@""" style=""MDkGrLink-V-B"">");
			messageText.Append(productName);
			messageText.AppendLine("</ProductLink>");
			messageText.Append(@"Product offered at <ProductLink pid=""");
			messageText.Append(productId);
			messageText.Append(@""" style=""MDkBlLink-V"">");
			messageText.Append(productPrice);
			messageText.Append("</ProductLink>");

			// Passes 1677 as the sender account id, null names and sendEmail false. The email is
			// sent below instead, so the null name slots are never read for mail.
			SendMessageTask(new object[]
			{
				1677
				,null
				,null
				,sendToScreenName
				,null
				,MessageTypes.InstantPriceAlert
				,messageText.ToString()
				,-1
				,context
				,false
			});

			// Slots 4 to 19 become template placeholders {0} to {15} in that order, and slot 5
			// (productName) also forms the subject. Every one of those slots must be non-null
			// because SendEmailTask calls ToString on each. Slot 2 is null and is not read by that
			// case.
			SendEmailTask(new object[]
			{
				context,
				sendToUserName,
				null,
				MessageEmailTypes.InstantPriceAlert,
				productId,
				productName,
				productLink,
				productPrice,
				sellersCount,
				listId,
				sellerInfo,
				dateSent,
				timeSent,
				redirectURL,
				productCondition,
				alertAmount,
				sellerName,
				priceAlertCell,
				alertCondition, productImageUrl
			});
		}

		/// <summary>
		/// The five slots feed SendEmailTask's ResetPassword case, which puts the trimmed slot 4
		/// into template placeholder {1}.
		/// </summary>
		public static void SendPasswordReset(HttpContext context, string sendToEmail, string messageText,
			MessageEmailTypes emailType, string password)
		{
			ParallelExecutor.Execute(context, new ParallelExecutor.ParallelTask(SendEmailTask), new object[]{ context, sendToEmail, messageText, emailType, password });

		}
        /// <summary>
        /// Slot 5 (the domain name) both selects the affiliate template and is placed before " -
        /// Password Reset" in the subject.
        /// </summary>
        public static void SendPasswordResetAffiliate(HttpContext context, string sendToEmail, string messageText,
			MessageEmailTypes emailType, string password, string affiliateDomainName)
		{
			ParallelExecutor.Execute(context, new ParallelExecutor.ParallelTask(SendEmailTask), new object[]
			{
				context,
				sendToEmail,
				messageText,
				emailType,
				password,
				affiliateDomainName
			});

		}

		/// <summary>
		/// Routes to SendEmailExternalTask. Only its CaseManagement branch accepts the type; that
		/// branch reads the subject at slot 5 and the optional CC at slot 6, and it never reads
		/// slot 4 (sender).
		/// </summary>
		public static void SendCaseManagementDetails(HttpContext context, string sendToEmail, string messageText,
			MessageEmailTypes emailType, string sender, string subject, string sendCcEmail)
		{
			ParallelExecutor.Execute(context, new ParallelExecutor.ParallelTask(SendEmailExternalTask), new object[]
			{
				context,
				sendToEmail,
				messageText,
				emailType,
				sender,
				subject,
				sendCcEmail
			});
		}

		/// <summary>
		/// A string in slot 4 and a Guid in slot 5 is the layout that the Activation, User and
		/// FriendRequest cases of SendEmailTask cast from.
		/// </summary>
		public static void SendEmail(HttpContext context, string sendToEmail, string messageText,
			MessageEmailTypes emailType, string screenName, Guid verificationID)
		{
			SendEmailTask( new object[] 
				{ 
					context, 
					sendToEmail, 
					messageText, 
					emailType,
					screenName,
					verificationID
				} );
		}

		public static void SendEmail(HttpContext context, string recipient, string messageText,
			MessageEmailTypes emailType, string sender, string objectName, string objectContent)
		{
			SendEmailTask( new object[]
				{
					context,
					recipient,
					messageText,
					emailType,
					sender,
					objectName,
					objectContent
				});
		}

		/// <summary>
		/// SendMessageTask's List branch calls this overload. Slots 5 to 7 carry the object name,
		/// the object id and the display name.
		/// </summary>
		public static void SendEmail(HttpContext context, string recipient, string messageText,
			MessageEmailTypes emailType, string sender, string objectName, string objectContent,
			string objectContent2)
		{
			SendEmailTask( new object[]
				{
					context,
					recipient,
					messageText,
					emailType,
					sender,
					objectName,
					objectContent,
					objectContent2
				});
		}

		/// <summary>
		/// SendMessageTask's Store branch calls this overload. Its nine slots are the layout that
		/// the ProductInvite case reads through SafeCast.GetDBValue.
		/// </summary>
		public static void SendEmail(HttpContext context, string recipient, string messageText,
			MessageEmailTypes emailType, string sender, string objectName, string urlWithImage,
			string urlWithOutImage, string senderDisplayName)
		{
			SendEmailTask( new object[]
				{
					context,
					recipient,
					messageText,
					emailType,
					sender,
					objectName,
					urlWithImage,
					urlWithOutImage,
					senderDisplayName
				});
		}

		/// <summary>
		/// Sends a plain SMTP message to comma-separated lists and always adds a fixed copy address
		/// to the To list. sendToEmail, cc and bcc must be non-null, because each one is trimmed or
		/// split.
		/// </summary>
		public static void SendEmail(string sendToEmail, string from, string cc, string bcc, string subject, string body, 
			string server, bool isHTML)
		{
			if (sendToEmail.Trim().Length > 0)
				sendToEmail = sendToEmail + ",copy@mail.example";
			else
				sendToEmail = "copy@mail.example,";
			// With "a@x,b@y", the split gives ["a@x", "b@y", copy address]. With an empty input,
			// the trailing comma gives [copy address, ""].
			string[] arrTo = sendToEmail.Split(new Char[]{ ',' });
			string[] arrcc = cc.Split(new Char[]{ ',' });
			string[] arrbcc = bcc.Split(new Char[]{ ',' });


			System.Net.Mail.MailMessage objMessage = new System.Net.Mail.MailMessage();
			objMessage.From = new System.Net.Mail.MailAddress(from);

			if (arrTo.Length > 0)
			{
				for (int intCounter = 0; intCounter < arrTo.Length; intCounter++)
				{
					// Blank entries, such as the empty one left by a trailing comma, are skipped
					// so that MailAddress is never built from an empty string.
					if (arrTo[intCounter].Trim().Length > 0)
					{
						objMessage.To.Add(new System.Net.Mail.MailAddress(arrTo[intCounter]));
					}
				}
			}
			else
				objMessage.To.Add(new System.Net.Mail.MailAddress(sendToEmail));

			if (arrcc.Length > 0)
			{
				for (int intCounter = 0; intCounter < arrcc.Length; intCounter++)
				{
					if (arrcc[intCounter].Trim().Length > 0)
					{
						objMessage.CC.Add(new System.Net.Mail.MailAddress(arrcc[intCounter]));
					}
				}
			}
			else if (cc.Trim().Length > 0)

				objMessage.CC.Add(new System.Net.Mail.MailAddress(cc));

			if (arrbcc.Length > 0)
			{
				for (int intCounter = 0; intCounter < arrbcc.Length; intCounter++)
				{
					if (arrbcc[intCounter].Trim().Length > 0)
						objMessage.Bcc.Add(new System.Net.Mail.MailAddress(arrbcc[intCounter]));
				}
			}
			else if (bcc.Trim().Length > 0)

				objMessage.Bcc.Add(new System.Net.Mail.MailAddress(bcc));

			objMessage.Subject = subject;
            objMessage.Body = body;
            objMessage.IsBodyHtml = isHTML;          

			// The server comes from the caller, unlike the task methods, which read the smtpServer
			// settings.
			System.Net.Mail.SmtpClient objSMTPClient = new System.Net.Mail.SmtpClient(server);

			// Any exception from Send is caught and dropped, so callers get no signal that
			// delivery failed.
			try
			{
				objSMTPClient.Send(objMessage);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Same slot layout as the six-argument SendEmail, handed to ParallelExecutor.Execute
		/// instead of being run directly.
		/// </summary>
		public static void SendEmail_Async(HttpContext context, string sendToEmail, string messageText,
			MessageEmailTypes emailType, string screenName, Guid verificationID)
		{
			ParallelExecutor.Execute( context, new ParallelExecutor.ParallelTask( SendEmailTask ), new object[]
				{
					context,
					sendToEmail,
					messageText,
					emailType,
					screenName,
					verificationID
				} );
		}

		#region Helpers

		/// <summary>
		/// Produces the wording placed in the templates: {2} in message.htm and
		/// SubscriptionInvite.htm, {1} in SendProduct.htm. Types not listed fall back to the
		/// default text.
		/// </summary>
		private static string GetMessageType( MessageEmailTypes emailType )
		{
			switch (emailType)
			{
				case MessageEmailTypes.Invitation:
					return "Invitation";
				case MessageEmailTypes.User:
					return "Message";
				case MessageEmailTypes.FriendRequest:
					return "friendship request";
				case MessageEmailTypes.InstantPriceAlert:
					return "Instant Price Alert";
				case MessageEmailTypes.SubscriptionInvitation:
					return "Invitation to Watch Their List";
				case MessageEmailTypes.ProductInvite:
					return "Product from SelveRia";
				default:
					return "Selveria Team";
			}
		}


		/// <summary>
		/// Only FriendRequest and User have a matching email type; every other message type maps to
		/// System.
		/// </summary>
		private static MessageEmailTypes GetMessageEmailType( MessageTypes messageType )
		{
			switch (messageType)
			{
				case MessageTypes.FriendRequest:
					return MessageEmailTypes.FriendRequest;
				case MessageTypes.User:
					return MessageEmailTypes.User;
				default:
					return MessageEmailTypes.System;
			}
		}

		/// <summary>
		/// param1 is a screen name, inviter name, product name or domain name, depending on the
		/// case. For User, a screen name S gives "S sent you a message". Activation and
		/// ResetPassword ignore param1.
		/// </summary>
		private static string GetSubject( MessageEmailTypes emailType, string param1 )
		{
			switch (emailType)
			{
				case MessageEmailTypes.Invitation:
					return param1 + " Invites You to Join SelveRia.com";
				case MessageEmailTypes.User:
					return param1 + " sent you a message";
				case MessageEmailTypes.FriendRequest:
					return param1 + " Has Sent You a Friendship Request";
				case MessageEmailTypes.InstantPriceAlert:
                    return ("Instant Price Alert: " + param1);
				case MessageEmailTypes.Activation:
					return "Activate Your SelveRia Account";
				case MessageEmailTypes.SubscriptionInvitation:
					return param1 + " Has Shared Their List With You";
				case MessageEmailTypes.ProductInvite:
					return param1 + " Has Sent You a Product";
				case MessageEmailTypes.ResetPassword:
					return "Selveria Password Reset";
				case MessageEmailTypes.ResetPasswordAffiliate:
					return param1 + " - Password Reset";
				default:
					return "Selveria Team";
			}
		}

		#endregion Helpers

		#region Parallel Tasks

		public static void SendAffiliateApprovalMessage( params object[] parameters )
		{
			int merchantID = (int)parameters[0];
			string merchantName = (string)parameters[1];
			string merchantUrl = (string)parameters[2];
			string merchantScreenName = (string)parameters[3];
			string approverScreenName = (string)parameters[4];
			int messageTypeId = (int)parameters[5];
			string messageText = (string)parameters[6];
			int replyToMessageId = (int)parameters[7];
			HttpContext context = (HttpContext)parameters[8];
			bool sendEmail = (bool)parameters[9];
		}

		/// <summary>
		/// Slots 0 to 9 always carry: sender id, user name, screen name, recipient screen name,
		/// recipient user name, type id, text, reply id, context and the send-email flag. Slots 10
		/// and above exist only for the List and Store layouts.
		/// </summary>
		private static void SendMessageTask( object[] parameters )
		{
			int userAccountId = (int)parameters[0];
			string userName = (string)parameters[1];
			string screenName = (string)parameters[2];
			string sendToScreenName = (string)parameters[3];
			string sendToUserName = (string)parameters[4];
			// An int cast of the boxed value, which works whether callers put in an int or an
			// int-based MessageTypes.
			int messageTypeId = (int)parameters[5];
			string messageText = (string)parameters[6];
			int replyToMessageId = (int)parameters[7];
			HttpContext context = (HttpContext)parameters[8];
			bool sendEmail = (bool)parameters[9];

			int recipientAccountId;
			using (SqlConnection connection = new SqlConnection(AvalonConnectionString))
			{
				connection.Open();
				using (SqlCommand command = new SqlCommand("spMessageInsert", connection))
				{
					command.CommandType = System.Data.CommandType.StoredProcedure;
					// The timeout is 90 seconds, which is longer than SqlCommand's default.
					command.CommandTimeout = 90;

					command.Parameters.AddWithValue( "@userAccountId", userAccountId );
					command.Parameters.AddWithValue( "@recipientScreenName", sendToScreenName );
					command.Parameters.AddWithValue( "@messageTypeId", messageTypeId );
					command.Parameters.AddWithValue( "@messageText", messageText );

					if (replyToMessageId > 0)
						command.Parameters.AddWithValue( "@replyToMessageId", replyToMessageId );
					// For the List type, slot 11 must be present. Its string form is parsed with
					// -1 as the fallback before it is sent as @listID.
					if (messageTypeId == (int)ObjectTypes.List)
					{
						int listID = SafeCast.GetValue(parameters[11].ToString(), -1);
						command.Parameters.AddWithValue( "@listID", listID );
					}


					// The procedure reports the recipient's account id through this output
					// parameter. It is read only after ExecuteNonQuery returns.
					SqlParameter para = command.Parameters.Add( "@recipientAccountId", System.Data.SqlDbType.Int );
					para.Direction = System.Data.ParameterDirection.Output;

					command.ExecuteNonQuery();
					// A DBNull or missing value becomes 0, which skips the cache expiry below.
					recipientAccountId = SafeCast.GetDBValue( para.Value, 0 );
				}
			}
			// Expires both per-recipient keys. With recipient 57, the keys are "MessagesList_57"
			// and "MessagesCountSource_57", so the recipient's next read reloads the list and the
			// count.
			if (recipientAccountId > 0)
			{
				string accountIdStr = recipientAccountId.ToString();
				CacheControl.ExpireCacheKey( context, new string[] { "MessagesList_" + accountIdStr, "MessagesCountSource_" + accountIdStr } );
			}
			// System messages are never emailed, and callers such as SendInstantPriceAlert turn
			// email off through slot 9.
			if (sendEmail && messageTypeId != (int)MessageTypes.System)
			{
				if (messageTypeId == (int)ObjectTypes.List)
				{
					SendEmail( context, sendToUserName, messageText, (MessageEmailTypes)messageTypeId, userName,
												parameters[10].ToString(), parameters[11].ToString(), parameters[12].ToString() );
				}
				else if (messageTypeId == (int)ObjectTypes.Store)
				{
					string message = parameters[13].ToString();
					string objectName = parameters[10].ToString();
					string objectUrl = parameters[11].ToString();
					string URlwImage = parameters[12].ToString();
					string toUserUrl = parameters[14].ToString();
					string toUserImageUrl = parameters[15].ToString();
					SendEmail( context, sendToUserName, message, (MessageEmailTypes)messageTypeId, toUserImageUrl, objectName,
							objectUrl, URlwImage, toUserUrl );
				}

				else
				{
					// The new Guid only fills slot 5 so that SendEmailTask's cast succeeds. The
					// User and FriendRequest cases never put it into the body.
					SendEmail( context, sendToUserName, messageText, (MessageEmailTypes)messageTypeId, userName, Guid.NewGuid() );
				}

			}
		}

		/// <summary>
		/// Dispatches on the email type in slot 3, reads the slots specific to that case, builds
		/// the MailMessage, then sends it. Activation and ResetPasswordAffiliate go through the
		/// authenticated external server; every other type goes through smtpServer. An unlisted
		/// type throws ArgumentException before anything is sent.
		/// </summary>
		private static void SendEmailTask( object[] parameters )
		{
			HttpContext context = (HttpContext)parameters[0];
			string recipient = (string)parameters[1];
			string messageText = (string)parameters[2];
			MessageEmailTypes emailType = (MessageEmailTypes)parameters[3];

			System.Net.Mail.MailMessage message;
			string verificationId = String.Empty;

			switch (emailType)
			{
				// The sender comes from the smtpExternalUserName and smtpExternalName settings.
				// The template gets {0} from slot 4 and {1} from the Guid string.
				case MessageEmailTypes.Activation:
					string param1 = (string)parameters[4];
					verificationId = ( (Guid)parameters[5] ).ToString();

					string templateActivate = GetTemplate( context, emailType, @"~/templates/ConfirmRegEmail.htm" );

					message = new System.Net.Mail.MailMessage();
						message.From = new System.Net.Mail.MailAddress(System.Configuration.ConfigurationManager.AppSettings["smtpExternalUserName"],System.Configuration.ConfigurationManager.AppSettings["smtpExternalName"]);
						message.To.Add(new System.Net.Mail.MailAddress(recipient));
					message.Subject = GetSubject( MessageEmailTypes.Activation, String.Empty );
					// string.Format treats every brace in the template as a placeholder. Literal
					// braces in template HTML must therefore be doubled, or Format throws
					// FormatException.
					message.Body = string.Format( templateActivate, param1, verificationId );
					message.Bcc.Add(System.Configuration.ConfigurationManager.AppSettings["WebMasterEmailAddress"]);
					break;
				// User-supplied text and names are HTML-encoded before they go into the template,
				// while the two Guid strings are inserted as is.
				case MessageEmailTypes.Invitation: 
					string inviterScreenName = (string)parameters[4]; 
					string inviterName = (string)parameters[5];
					verificationId = ( (Guid)parameters[6] ).ToString(); 
					string inviterVerifyId = ( (Guid)parameters[7] ).ToString();

					string templateInvite = GetTemplate( context, emailType, @"~/templates/InviteFriendEmail.htm" );

					message = new System.Net.Mail.MailMessage( new System.Net.Mail.MailAddress( DO_NOT_REPLY_ADDRESS, "SelveRia.com" ), new System.Net.Mail.MailAddress( recipient ) );
					message.Subject = GetSubject( MessageEmailTypes.Invitation, inviterName );
					message.Body = string.Format( templateInvite, HttpUtility.HtmlEncode(inviterName), HttpUtility.HtmlEncode(inviterScreenName), verificationId, inviterVerifyId, HttpUtility.HtmlEncode(messageText) );
					message.Bcc.Add(System.Configuration.ConfigurationManager.AppSettings["WebMasterEmailAddress"]);
					break;
				case MessageEmailTypes.FriendRequest: 
				case MessageEmailTypes.User: 
					string screenName = (string)parameters[4];
					verificationId = ( (Guid)parameters[5] ).ToString();

					string templateMessage = GetTemplate( context, emailType, @"~/templates/message.htm" );

					message = new System.Net.Mail.MailMessage(new System.Net.Mail.MailAddress( DO_NOT_REPLY_ADDRESS, "SelveRia.com" ), new System.Net.Mail.MailAddress( recipient ));
					message.Subject = GetSubject( emailType, screenName );
					// The screen name appears twice: HTML-encoded for display ({0}) and
					// URL-escaped ({1}) for use inside a link.
					message.Body = string.Format( templateMessage, HttpUtility.HtmlEncode(screenName), Uri.EscapeDataString(screenName), GetMessageType(emailType), HttpUtility.HtmlEncode(messageText) );
					message.Bcc.Add(System.Configuration.ConfigurationManager.AppSettings["WebMasterEmailAddress"]);
					break;
				// All four extra slots are read with ToString, so each one must be non-null. The
				// object URL is inserted without encoding.
				case MessageEmailTypes.SubscriptionInvitation:
					string invitingScreenName = parameters[4].ToString();
					string objectName = parameters[5].ToString();
					string objectURL = parameters[6].ToString();
					string invitingFullDisplayName = parameters[7].ToString();

					string templateSubscriptionInvite = GetTemplate( context, emailType, @"~/templates/SubscriptionInvite.htm" );

					message = new System.Net.Mail.MailMessage(new System.Net.Mail.MailAddress( DO_NOT_REPLY_ADDRESS, "SelveRia.com" ), new System.Net.Mail.MailAddress( recipient ));
					message.Subject = GetSubject( emailType, invitingScreenName );
					message.Body = string.Format( templateSubscriptionInvite, HttpUtility.HtmlEncode(invitingFullDisplayName), Uri.EscapeDataString(invitingScreenName),
						GetMessageType(emailType), HttpUtility.HtmlEncode(messageText), HttpUtility.HtmlEncode(objectName), objectURL );
					message.Bcc.Add(System.Configuration.ConfigurationManager.AppSettings["WebMasterEmailAddress"]);
					break;
				// Reads slots 4 to 8 through SafeCast.GetDBValue with string.Empty as the
				// fallback, so this case does not call ToString on the raw slots.
				case MessageEmailTypes.ProductInvite:
					string fullDisplayName = SafeCast.GetDBValue(parameters[4], string.Empty);
					string productImageURL = SafeCast.GetDBValue(parameters[5], string.Empty);
					string productURL = SafeCast.GetDBValue(parameters[6], string.Empty);
					string productURLWithImage = SafeCast.GetDBValue(parameters[7], string.Empty);
					string invitingScreenName_PI = SafeCast.GetDBValue(parameters[8], string.Empty);


					string templateProductInvite = GetTemplate(context, emailType, @"~/templates/SendProduct.htm");

					message = new System.Net.Mail.MailMessage(new System.Net.Mail.MailAddress(DO_NOT_REPLY_ADDRESS, "SelveRia.com"), new System.Net.Mail.MailAddress(recipient));
					message.Subject = GetSubject(emailType, invitingScreenName_PI);
					message.Body = string.Format(templateProductInvite, HttpUtility.HtmlEncode(invitingScreenName_PI),
						GetMessageType(emailType), HttpUtility.HtmlEncode(messageText), productURLWithImage, productURL, productImageURL, fullDisplayName);
					message.Bcc.Add(System.Configuration.ConfigurationManager.AppSettings["WebMasterEmailAddress"]);
					break;
				// Slots 4 to 19 fill {0} to {15}. SendInstantPriceAlert is the only caller that
				// packs this twenty-slot layout.
				case MessageEmailTypes.InstantPriceAlert:
					string templateInstantPriceAlert = GetTemplate(context, emailType, @"~/templates/InstantPriceAlert.htm");

					message = new System.Net.Mail.MailMessage(new System.Net.Mail.MailAddress(DO_NOT_REPLY_ADDRESS, "SelveRia.com"), new System.Net.Mail.MailAddress(recipient));
					message.Subject = GetSubject(MessageEmailTypes.InstantPriceAlert, parameters[5].ToString());
					message.Body = String.Format(templateInstantPriceAlert,
						parameters[4].ToString(), parameters[5].ToString(), parameters[6].ToString(),
						parameters[7].ToString(), parameters[8].ToString(), parameters[9].ToString(),
						parameters[10].ToString(), parameters[11].ToString(), parameters[12].ToString(),
						parameters[13].ToString(), parameters[14].ToString(), parameters[15].ToString(),
						parameters[16].ToString(), parameters[17].ToString(), parameters[18].ToString(), parameters[19].ToString());
					message.Bcc.Add(System.Configuration.ConfigurationManager.AppSettings["WebMasterEmailAddress"]);
					break;

				case MessageEmailTypes.ResetPassword:
					string templateResetPass = GetTemplate( context, emailType, @"~/templates/PasswordReset.htm" );

					message = new System.Net.Mail.MailMessage(new System.Net.Mail.MailAddress( DO_NOT_REPLY_ADDRESS, "Selveria.com" ), new System.Net.Mail.MailAddress( recipient ));
					message.Subject = GetSubject( emailType, String.Empty );
					// {0} is the recipient address itself and {1} is the trimmed password from
					// slot 4.
					message.Body = string.Format(templateResetPass, recipient, parameters[4].ToString().Trim());
					message.Bcc.Add(System.Configuration.ConfigurationManager.AppSettings["WebMasterEmailAddress"]);
					break;

				// The template is read from disk on every send instead of through the per-type
				// cache. Several files share this one email type, so a cached entry would serve
				// whichever file was read first.
				case MessageEmailTypes.ResetPasswordAffiliate:
					string templateResetPassAffiliate = String.Empty;
					
					// get the specific template for specific affiliate
					switch (parameters[5].ToString().Trim())
					{
						case "RenbeVia":
							templateResetPassAffiliate = GetTemplateUncached(context, emailType, @"~/templates/PasswordResetAffiliateRenbeVia.htm");
							break;
						case "RalleTo":
							templateResetPassAffiliate = GetTemplateUncached(context, emailType, @"~/templates/PasswordResetAffiliateRalleTo.htm");
							break;
						default:
							templateResetPassAffiliate = GetTemplateUncached(context, emailType, @"~/templates/PasswordResetAffiliate.htm");
							break;
					}

					message = new System.Net.Mail.MailMessage();
						message.From = new System.Net.Mail.MailAddress(System.Configuration.ConfigurationManager.AppSettings["smtpExternalUserName"],System.Configuration.ConfigurationManager.AppSettings["smtpExternalName"]);
						message.To.Add(new System.Net.Mail.MailAddress(recipient));

						message.Subject = GetSubject( emailType, parameters[5].ToString().Trim() );
						message.Body = string.Format(templateResetPassAffiliate, recipient, parameters[4].ToString().Trim());
					message.Bcc.Add(System.Configuration.ConfigurationManager.AppSettings["WebMasterEmailAddress"]);
					break;
				// On this path the From address is slot 4 and the mail goes through smtpServer.
				// SendCaseManagementDetails uses SendEmailExternalTask instead.
				case MessageEmailTypes.CaseManagement:
					string csEmail = parameters[4].ToString().Trim();
					string subject = parameters[5].ToString().Trim();
					
					message = new System.Net.Mail.MailMessage();
					message.To.Add(recipient);
					message.From = new System.Net.Mail.MailAddress(csEmail);
					message.Subject = subject;
					message.Body = messageText;

					break;
				default:
					throw new ArgumentException("Unknown message type");
			}

			// These two types need the authenticated external server. SSL is on, the credentials
			// come from appSettings, and 993 is passed as the port fallback when the setting can't
			// be converted.
			if (emailType == MessageEmailTypes.ResetPasswordAffiliate || emailType == MessageEmailTypes.Activation)
			{
				message.IsBodyHtml = true;

				System.Net.Mail.SmtpClient externalSmtpClient = new System.Net.Mail.SmtpClient(System.Configuration.ConfigurationManager.AppSettings["smtpExternalServer"]);
				externalSmtpClient.Port = SafeCast.GetDBValue(System.Configuration.ConfigurationManager.AppSettings["smtpExternalPort"],993);
				externalSmtpClient.EnableSsl = true;
				NetworkCredential basicAuthenticationInfo = new NetworkCredential(System.Configuration.ConfigurationManager.AppSettings["smtpExternalUserName"], System.Configuration.ConfigurationManager.AppSettings["smtpExternalPassword"]);
				externalSmtpClient.Credentials = basicAuthenticationInfo;

			externalSmtpClient.Send(message);
			}

			else
			{
				// All other types go through the unauthenticated smtpServer host, again as HTML.
				message.IsBodyHtml = true;

				System.Net.Mail.SmtpClient smtpClient = new System.Net.Mail.SmtpClient(System.Configuration.ConfigurationManager.AppSettings["smtpServer"]);
				smtpClient.Send(message);
				
			}
		}

		/// <summary>
		/// Handles only CaseManagement. The SMTP client is configured before the type check, but a
		/// different type throws ArgumentException before Send is called. The From address and
		/// credentials come from the smtpExternalMAP settings, and a CC is added only when slot 6
		/// is non-empty after trimming.
		/// </summary>
		private static void SendEmailExternalTask(object[] parameters)
		{
			System.Net.Mail.SmtpClient smtpClient = new System.Net.Mail.SmtpClient(System.Configuration.ConfigurationManager.AppSettings["smtpExternalServer"]);
			smtpClient.Port = SafeCast.GetDBValue(System.Configuration.ConfigurationManager.AppSettings["smtpExternalPort"], 993);
			smtpClient.EnableSsl = true;
			HttpContext context = (HttpContext)parameters[0];
			string recipient = (string)parameters[1];

			string messageText = (string)parameters[2];

			MessageEmailTypes emailType = (MessageEmailTypes)parameters[3];

			System.Net.Mail.MailMessage message;

			if (emailType == MessageEmailTypes.CaseManagement)
			{
				NetworkCredential basicAuthenticationInfo = new NetworkCredential(System.Configuration.ConfigurationManager.AppSettings["smtpExternalMAPUserName"], System.Configuration.ConfigurationManager.AppSettings["smtpExternalMAPPassword"]);
				smtpClient.Credentials = basicAuthenticationInfo;

				string subject = parameters[5].ToString().Trim();
				string sendCcEmail = parameters[6].ToString().Trim();

				message = new System.Net.Mail.MailMessage();
				message.To.Add(recipient);
				if (!string.IsNullOrEmpty(sendCcEmail))
				{
					message.CC.Add(sendCcEmail);
				}
				message.From = new System.Net.Mail.MailAddress(System.Configuration.ConfigurationManager.AppSettings["smtpExternalMAPUserName"], System.Configuration.ConfigurationManager.AppSettings["smtpExternalMAPName"]);

				message.Subject = subject;
				message.Body = messageText;
				message.IsBodyHtml = true;
			}
			else
			{
				throw new ArgumentException("Unknown message type");
			}

			smtpClient.Send(message);
		}

		private static void SendNonWebEmailTask( object[] parameters )
		{
		}

		#endregion Parallel Tasks

		#region Helpers

		/// <summary>
		/// The path is appended to the current directory string as is, so it needs its own leading
		/// separator.
		/// </summary>
		private static string GetTemplate( MessageEmailTypes emailType, string path )
		{
			string result = String.Empty;

			using (FileStream fs = new FileStream( Directory.GetCurrentDirectory() + path, FileMode.Open, FileAccess.Read, FileShare.Read ))
			{
				using (StreamReader sr = new StreamReader( fs ))
				{
					result = sr.ReadToEnd();
				}
			}
			return result;
		}

		/// <summary>
		/// Looks in HttpContext.Cache by email type and reads the file through Server.MapPath only
		/// when the entry is null or empty. It then stores the text, so later sends of that type
		/// skip the disk.
		/// </summary>
		private static string GetTemplate( HttpContext context, MessageEmailTypes emailType, string virtualPath )
		{
			string templateString = (string)context.Cache[TemplateCacheKey + emailType.ToString()];
			if (templateString == null || templateString == String.Empty)
			{
				using (FileStream fs = new FileStream( context.Server.MapPath( virtualPath ), FileMode.Open, FileAccess.Read, FileShare.Read ))
				{
					using (StreamReader sr = new StreamReader( fs ))
					{
						templateString = sr.ReadToEnd();
					}
				}

				context.Cache[TemplateCacheKey + emailType.ToString()] = templateString;
			}
			return templateString;
		}

		/// <summary>
		/// Always reads the mapped file and never touches the cache.
		/// </summary>
		private static string GetTemplateUncached(HttpContext context, MessageEmailTypes emailType, string virtualPath)
		{
			string result = String.Empty;

			using (FileStream fs = new FileStream(context.Server.MapPath(virtualPath), FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				using (StreamReader sr = new StreamReader(fs))
				{
					result = sr.ReadToEnd();
				}
			}
			return result;
		}

		#endregion Helpers
	}
}
