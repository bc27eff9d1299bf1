/*
 * Turns requests for price updates into messages on MSMQ queues, in two formats. ProcessIPU checks
 * the caller's IP and user agent through a stored procedure, logs each request, and loads the
 * product match rows for each product ID from the Avalon database. ProcessProductMatchIPU does the
 * same lookup from a list of product match IDs, and both pass every row to AddIPURequestToQueue.
 * That method sends rows with crawler type 3 as a "::"-delimited v6 message to the RFD_v6 queue.
 * All other rows go as a "^"-delimited v5 message to a queue chosen by seller, and US Amazon sends
 * are also logged to a stored procedure. Queue paths and connection strings are read from the
 * application configuration by the constructor, and every instance shares one static
 * MessageLogContainer.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using WeldeMex.PriteRel.Types;
using System.Messaging;
using System.Data;
using Microsoft.Win32;
using WeldeMex.PriteRel.Log;
using System.Web;
using System.Configuration;
using System.Data.Linq;


namespace WeldeMex.PriteRel.Lib
{
    public class IPUHelper
    {
        /// <summary>
        /// Connection string named Avalon, used for the product lookups, the caller check and the
        /// IPU log. The constructor has no guard around this read, so a missing entry stops
        /// construction.
        /// </summary>
        readonly string dbConnectionString;
        /// <summary>
        /// CrawlerStats connection string, read only by AddMessageToPriceRequestDBQueue. It stays
        /// null when the constructor cannot read it.
        /// </summary>
        readonly string dbConnectionStringCrawlerStats;
        /// <summary>
        /// Product IDs and threshold stored by the array overload of ProcessIPU. Its loop reads
        /// them back from these fields rather than from its parameters.
        /// </summary>
        int[] productIDs;
        int threshold;//threshold in minutes
        /// <summary>
        /// Timeout for the caller check, the IPU log insert and the price request insert. The two
        /// product lookups use 10 seconds instead.
        /// </summary>
        private const int COMMAND_TIMEOUT = 90; //in seconds
        /// <summary>
        /// Priority stored by ProcessIPU. The enqueue calls it makes also receive the same value as
        /// a parameter.
        /// </summary>
        int messagePriority = 0;

        /// <summary>
        /// Queue paths from appSettings. RFD_Default takes v5 messages for sellers outside Amazon,
        /// RFD_US_Amazon and RFD_INTL_Amazon take Amazon sellers, and RFD_Venom is the default
        /// queue of AddIPURequestToVenomQueue.
        /// </summary>
        readonly string RFD_Default;
        readonly string RFD_US_Amazon;
        readonly string RFD_INTL_Amazon;
        readonly string RFD_Venom;
        private string userAgent;
        private string ipAddress;
        /// <summary>
        /// Set to ASAPBOTH at the start of ProcessIPU, then overwritten with each row's
        /// dataRetrievalClassTypeID by both process methods.
        /// </summary>
        private DataRetrievalClassTypes drct;
        /// <summary>
        /// Path of the queue that takes every v6 message, whatever the seller.
        /// </summary>
        readonly string RFD_v6;
        /// <summary>
        /// Static, so every IPUHelper shares it and each successful constructor replaces it. The
        /// BuildMessageV5 overloads without a ref container write their fields into this object.
        /// </summary>
        public static MessageLogContainer messageLogContainer;

        /// <summary>
        /// Reads the connection strings and queue paths once. The CrawlerStats read and the
        /// creation of the static container share one try whose catch ignores every failure, so
        /// when that read throws, the container is not replaced either.
        /// </summary>
        [Obsolete("This class is being deprecated and should be replaced by RequestForDataManagerC6")]
        public IPUHelper()
        {
            dbConnectionString = ConfigurationManager.ConnectionStrings["Avalon"].ConnectionString;
                        try
            {
                dbConnectionStringCrawlerStats = ConfigurationManager.ConnectionStrings["CrawlerStats"].ConnectionString;
                messageLogContainer = new MessageLogContainer();
            }
            catch
            { }
            // Read once here and used as queue paths only when messages are sent.
            RFD_Default = ConfigurationManager.AppSettings["RFD_Default"];
            RFD_US_Amazon = ConfigurationManager.AppSettings["RFD_US_Amazon"];
            RFD_INTL_Amazon = ConfigurationManager.AppSettings["RFD_INTL_Amazon"];
            RFD_Venom = ConfigurationManager.AppSettings["RFD_Venom"];
            try
            {
                RFD_v6 = ConfigurationManager.AppSettings["RFD_v6"];
            }
            catch {
                LogController.LogFileLog("Missing App Config Value!", "Missing RFD_v6 entry", Log.MessageType.CriticalError);
            }
        }

        /// <summary>
        /// Single-product form: wraps plpID in a one-element array and runs the same check, lookup
        /// and enqueue steps.
        /// </summary>
        public void ProcessIPU(int messagePriority,int plpID, int thresholdMinutes, string userAgent, string ipAddress, string customLabel, int sellerIDFilter)
        {
            ProcessIPU(messagePriority,new int[] { plpID }, thresholdMinutes, userAgent, ipAddress, customLabel, sellerIDFilter);
        }

        /// <summary>
        /// Stores its arguments in fields, then checks the caller before any product lookup. For a
        /// valid caller, each product ID gets one lookup and one enqueue for every returned row.
        /// </summary>
        public void ProcessIPU(int messagePriority,int[] productIDs, int thresholdMinutes, string userAgent, string ipAddress, string customLabel, int sellerIDFilter)
        {
            //store variables for use in AddIPURequestToQueue routine
            this.productIDs = productIDs;
            threshold = thresholdMinutes;
            this.messagePriority = messagePriority;
            this.userAgent = userAgent;
            this.ipAddress = ipAddress;
            this.drct = DataRetrievalClassTypes.ASAPBOTH;

            int sellerID = 0;
            string url = string.Empty;
            string sellerURL = string.Empty;
            int productMatchID = 0;
            DateTime parseDefinitionsLastUpdated = DateTime.MaxValue;
            int crawlerTypeID = 1;
            bool saveScreenShot = true;
            bool _MAPenabled = false;


            // Only a scalar of 1 from spCheckIPURequest passes. A rejected caller gets one log row
            // per product marked not processed, but only when no seller filter is given. With a
            // filter, the method returns without logging.
            if (!CheckIPURequestIsValid(this.ipAddress, this.userAgent))
            {

                if (sellerIDFilter == 0)
                {
                    foreach (int pid in productIDs)
                    {
                        IPULogInsert(pid, ipAddress, userAgent, false);
                    }
                }

                return;
            }

            // Products are handled one at a time. A lookup or send failure propagates out and
            // stops the loop, and products handled earlier stay queued and logged.
            foreach (int prodID in this.productIDs)
            {
                // The threshold in minutes goes to spInstantUpdatebyPLPIDV5_v3 as @thresholdMin,
                // together with this one product ID.
                DataView dv = GetProductMatchRecordsForPriceUpdateV5(threshold, prodID).DefaultView;

                if (sellerIDFilter > 0)
                {
                    // A positive sellerIDFilter keeps only rows whose vendor_id equals it; for
                    // example, 42 gives the filter "vendor_id = 42". Zero or a negative value
                    // leaves all rows.
                    dv.RowFilter = "vendor_id = " + sellerIDFilter.ToString();
                }

                for (int i = 0; i < dv.Count; i++)
                {
                    sellerID = 0;
                    sellerURL = string.Empty;
                    url = string.Empty;
                    productMatchID = 0;

                    sellerID = SafeCast.GetDBValue(dv[i]["vendor_id"], 0);
                    // Any "^" in the URL becomes "$$$" because "^" separates the fields of the v5
                    // message built later; a URL "a^b" is sent as "a$$$b".
                    url = SafeCast.GetDBValue(dv[i]["url"], String.Empty).Replace("^", "$$$");
                    productMatchID = SafeCast.GetDBValue(dv[i]["product_Match_ID"], 0);
                    drct = (DataRetrievalClassTypes)SafeCast.GetDBValue(dv[i]["dataRetrievalClassTypeID"], 1);
                    parseDefinitionsLastUpdated = SafeCast.GetDBValue(dv[i]["parseDefinitionsLastUpdated"], DateTime.MaxValue);
                    // A missing CrawlerTypeID falls back to -1, which is not 3, so the row goes
                    // down the v5 path.
                    crawlerTypeID = SafeCast.GetDBValue(dv[i]["CrawlerTypeID"], -1);
                    saveScreenShot = SafeCast.GetDBValue(dv[i]["saveScreenShot"], true);

                    // MAP is enabled only when mapproductID is positive. A missing value falls
                    // back to -1 and leaves it off.
                    if (SafeCast.GetDBValue(dv[i]["mapproductID"], -1) > 0)
                    {
                        _MAPenabled = true;
                    }
                    else
                    {
                        _MAPenabled = false;
                    }

                    AddIPURequestToQueue(messagePriority,prodID, sellerID, url, customLabel, thresholdMinutes, productMatchID, crawlerTypeID, saveScreenShot, parseDefinitionsLastUpdated, _MAPenabled);
                }

                // Logged as processed once the product's rows are queued, including when the
                // lookup returned no rows.
                IPULogInsert(prodID, ipAddress, userAgent, true);
            }

        }

        /// <summary>
        /// Looks up rows by product match ID instead of by product, with no caller check and no IPU
        /// logging. The product ID for each message comes from the row's productid column, and
        /// forceUpdate is passed through to every enqueued request.
        /// </summary>
        public void ProcessProductMatchIPU(int messagePriority,List<int> productMatchIDs, int thresholdMinutes, string customLabel, bool forceUpdate)
        {
            int sellerID = 0;
            string url = string.Empty;
            string sellerURL = string.Empty;
            int productMatchID = 0;
            int prodID = 0;
            DateTime parseDefinitionsLastUpdated = DateTime.MaxValue;
            int crawlerTypeID = 1;
            bool saveScreenShot = true;
            bool _MAPenabled = false;


            StringBuilder pMatchIDs = new StringBuilder();

            // Joins the IDs with commas, adding a comma only once the builder holds something, so
            // [5, 9, 12] becomes "5,9,12". An empty list leaves the string empty, and that empty
            // string is still sent to the procedure.
            foreach (int pmid in productMatchIDs)
            {
                if (pMatchIDs.ToString() == String.Empty)
                {
                    pMatchIDs.AppendFormat("{0}", pmid);
                }
                else
                {
                    pMatchIDs.AppendFormat(",{0}", pmid);
                }
            }

            // Lists longer than 8000 characters are rejected before any database call. With
            // five-digit IDs, n IDs take 6n − 1 characters, so the limit is passed after 1333 IDs.
            if (pMatchIDs.ToString().Length > 8000)
            {
                throw new Exception("Too many productMatchID's in parameter list!");
            }

            // The whole list is fetched in one call, with the same threshold for every match.
            DataView dv = GetProductMatchRecordsForPriceUpdateV5byProductMatchID(thresholdMinutes, pMatchIDs.ToString()).DefaultView;

            for (int i = 0; i < dv.Count; i++)
            {
                sellerID = 0;
                sellerURL = string.Empty;
                url = string.Empty;
                productMatchID = 0;
                prodID = 0;

                prodID = SafeCast.GetDBValue(dv[i]["productid"], 0);
                sellerID = SafeCast.GetDBValue(dv[i]["vendor_id"], 0);
                url = SafeCast.GetDBValue(dv[i]["url"], String.Empty).Replace("^", "$$$");
                productMatchID = SafeCast.GetDBValue(dv[i]["product_Match_ID"], 0);
                drct = (DataRetrievalClassTypes)SafeCast.GetDBValue(dv[i]["dataRetrievalClassTypeID"], 1);
                parseDefinitionsLastUpdated = SafeCast.GetDBValue(dv[i]["parseDefinitionsLastUpdated"], DateTime.MaxValue);
                crawlerTypeID = SafeCast.GetDBValue(dv[i]["CrawlerTypeID"], -1);
                saveScreenShot = SafeCast.GetDBValue(dv[i]["saveScreenShot"], true);

                if (SafeCast.GetDBValue(dv[i]["mapproductID"], -1) > 0)
                {
                    _MAPenabled = true;
                }
                else
                {
                    _MAPenabled = false;
                }

                // forceUpdate reaches the v5 body as forceupdate=True or forceupdate=False. The
                // ProcessIPU path goes through the shorter overload and always sends False.
                AddIPURequestToQueue(messagePriority,prodID, sellerID, url, customLabel, thresholdMinutes, productMatchID, crawlerTypeID, saveScreenShot, parseDefinitionsLastUpdated, _MAPenabled, forceUpdate);
            }
        }

        /// <summary>
        /// Builds a v5 message with no Guid field by passing null to the overload below.
        /// </summary>
        private string BuildMessageV5(int plpID, int retailerID, string url, long productMatchID, int threshold, DateTime parseDefinitionLastUpdated, bool _MAPenabled,bool forceUpdate)
        {
            return BuildMessageV5(plpID, retailerID, url, productMatchID, threshold, parseDefinitionLastUpdated, _MAPenabled, forceUpdate, null);
        }

        private string BuildMessageV5(int plpID, int retailerID, string url, long productMatchID, int threshold, DateTime parseDefinitionLastUpdated, bool _MAPenabled,bool forceUpdate, Guid? guid)
        {
            string sp = "^";

            StringBuilder sb = new StringBuilder();
            sb.Append(plpID.ToString()); messageLogContainer.plpID = plpID;
            sb.Append(sp);
            sb.Append(retailerID.ToString()); messageLogContainer.retailerID = retailerID ;
            sb.Append(sp);
            sb.Append(url); messageLogContainer.url = url ;
            sb.Append(sp);
            sb.Append(productMatchID.ToString()); messageLogContainer.productMatchID = productMatchID ;
            sb.Append(sp);
            sb.Append("0"); //WebsiteID
            sb.Append(sp);
            sb.Append("0"); //PersonalityState
            sb.Append(sp);
            sb.Append("tm=");
            sb.Append(threshold.ToString()); messageLogContainer.thresholdMinutes = threshold ;
            sb.Append(sp);
            sb.Append("PDLU=");
            // PDLU is sent as a UTC Windows file time, a count of 100-nanosecond intervals, so the
            // receiver gets a number rather than a formatted date.
            sb.Append(parseDefinitionLastUpdated.ToFileTimeUtc()); messageLogContainer.parseDefinitionLastUpdated = parseDefinitionLastUpdated.ToFileTimeUtc() ;
            sb.Append(sp);
            sb.Append("forceupdate=");
            sb.Append(forceUpdate.ToString()); messageLogContainer.forceUpdate = forceUpdate ;
            sb.Append(sp);
            sb.Append("MAPenabled=");
            sb.Append(_MAPenabled.ToString()); messageLogContainer.MAPenabled = _MAPenabled.ToString() ;


            if (guid != null)
            {
                sb.Append(sp);
                sb.Append("Guid=");
                sb.Append(guid);
                messageLogContainer.MessageID = guid.ToString();
                sb.Append(sp);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Same layout as the overload above, but fills the container the caller passes by ref and
        /// leaves the static one untouched. AddIPURequestToQueue uses this form.
        /// </summary>
        private string BuildMessageV5(int plpID, int retailerID, string url, long productMatchID, int threshold, DateTime parseDefinitionLastUpdated, bool _MAPenabled, bool forceUpdate, Guid? guid,ref MessageLogContainer messageLogContainer)
        {
            string sp = "^";

            StringBuilder sb = new StringBuilder();
            sb.Append(plpID.ToString()); messageLogContainer.plpID = plpID;
            sb.Append(sp);
            sb.Append(retailerID.ToString()); messageLogContainer.retailerID = retailerID;
            sb.Append(sp);
            sb.Append(url); messageLogContainer.url = url;
            sb.Append(sp);
            sb.Append(productMatchID.ToString()); messageLogContainer.productMatchID = productMatchID;
            sb.Append(sp);
            sb.Append("0"); //WebsiteID
            sb.Append(sp);
            sb.Append("0"); //PersonalityState
            sb.Append(sp);
            sb.Append("tm=");
            sb.Append(threshold.ToString()); messageLogContainer.thresholdMinutes = threshold;
            sb.Append(sp);
            sb.Append("PDLU=");
            sb.Append(parseDefinitionLastUpdated.ToFileTimeUtc()); messageLogContainer.parseDefinitionLastUpdated = parseDefinitionLastUpdated.ToFileTimeUtc();
            sb.Append(sp);
            sb.Append("forceupdate=");
            sb.Append(forceUpdate.ToString()); messageLogContainer.forceUpdate = forceUpdate;
            sb.Append(sp);
            sb.Append("MAPenabled=");
            sb.Append(_MAPenabled.ToString()); messageLogContainer.MAPenabled = _MAPenabled.ToString();


            if (guid != null)
            {
                sb.Append(sp);
                sb.Append("Guid=");
                sb.Append(guid);
                messageLogContainer.MessageID = guid.ToString();
                sb.Append(sp);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Defaults forceUpdate to false.
        /// </summary>
        public void AddIPURequestToQueue(int messagePriority,int plpID, int sellerID, string url, string customLabel, int thresholdMinutes, long productMatchID, int crawlerTypeID, bool saveScreenShot, DateTime parseDefinitionsLastUpdated, bool _MAPenabled)
        {
            AddIPURequestToQueue(messagePriority,plpID, sellerID, url, customLabel, thresholdMinutes, productMatchID, crawlerTypeID, saveScreenShot, parseDefinitionsLastUpdated, _MAPenabled, false);
        }

        /// <summary>
        /// Builds the v5 body with a new Guid before choosing the path. Crawler type 3 sends a v6
        /// message instead; every other type sends this v5 body to a queue picked by seller. Any
        /// exception, including one from the v6 path, is rethrown wrapped in a message carrying the
        /// queue name and v5 body held at that point. On the v6 path, that queue name is still
        /// empty.
        /// </summary>
        public void AddIPURequestToQueue(int messagePriority,int plpID, int sellerID, string url, string customLabel, int thresholdMinutes, long productMatchID, int crawlerTypeID, bool saveScreenShot, DateTime parseDefinitionsLastUpdated, bool _MAPenabled,bool forceUpdate)
        {
            string messageBody = string.Empty;
            string RFDQue = string.Empty;
            bool RFDLOG = false;


            try
            {
                Guid _guid = Guid.NewGuid();
                MessageLogContainer messageLogContainer = new MessageLogContainer();
                messageBody = BuildMessageV5(plpID, sellerID, url, productMatchID, thresholdMinutes, parseDefinitionsLastUpdated, _MAPenabled,forceUpdate,_guid, ref messageLogContainer);

 
                if (crawlerTypeID == 3)
                {
                    // The v6 call builds its own body from the raw arguments; the v5 body built
                    // above is not sent on this path.
                    AddIPURequestToQueuev6(plpID, sellerID, productMatchID, url, saveScreenShot, messagePriority, customLabel, thresholdMinutes, parseDefinitionsLastUpdated, _MAPenabled);
                }
                else
                {

                    string messageLabel = string.Empty;

                    XmlMessageFormatter xmf = new XmlMessageFormatter();

                    Message mess = new Message(messageBody.ToString(), xmf);

                    // Without a custom label, the label is "v5_IPU(ws):" plus plpID, a space and
                    // the URL, cut to its first 100 characters when it has 100 or more. A null
                    // customLabel is not equal to the empty string, so it takes the custom branch
                    // with an empty label part.
                    if (customLabel == string.Empty)
                    {
                        if (url.Length < 100)
                        {
                            mess.Label = "v5_IPU(ws):" + plpID.ToString() + " " + url.ToString();
                            messageLogContainer.messageLabel = "v5_IPU(ws):";
                        }
                        else
                        {
                            mess.Label = "v5_IPU(ws):" + plpID.ToString() + " " + url.ToString().Substring(0, 100);
                            messageLogContainer.messageLabel = "v5_IPU(ws):";
                        }
                    }
                    else
                    {
                        // Custom labels are cut to 119 characters when longer than 120. For label
                        // "X", plpID 5 and a 200-character URL, the 209-character text keeps its
                        // first 119 characters.
                        messageLabel = string.Format("{0}:plpID{1} {2}", customLabel, plpID, url);

                        if (messageLabel.Length > 120)
                        {
                            messageLabel = messageLabel.Substring(0, 119);
                        }

                        mess.Label = messageLabel;
                        // The log records only the custom label part, not the full text set on the
                        // message.
                        messageLogContainer.messageLabel = customLabel;
                    }

                    mess.Priority = SetMessagePriority(messagePriority);
 
                    // Logged as the MessagePriority name, such as "Normal", not as a number.
                    messageLogContainer.messagePriority = mess.Priority.ToString();

                    RFDQue = String.Empty;

                    // US Amazon goes to RFD_US_Amazon and is the only seller whose send is logged
                    // and whose queue name is recorded. The listed international Amazon sellers
                    // share RFD_INTL_Amazon, and every other seller uses RFD_Default.
                    switch (sellerID)
                    {
                        case (int)SellerIDs.Amazon:
                            RFDQue = RFD_US_Amazon;
                            RFDLOG = true;
                            messageLogContainer.messageQueueName = RFD_US_Amazon;
                            break;
                        case (int)SellerIDs.AmazonUK:
                        case (int)SellerIDs.AmazonCN:
                        case (int)SellerIDs.AmazonFR:
                        case (int)SellerIDs.AmazonDE:
                        case (int)SellerIDs.AmazonES:
                        case (int)SellerIDs.AmazonIT:
                        case (int)SellerIDs.AmazonMX:
                        case (int)SellerIDs.AmazonCA:
                        case (int)SellerIDs.AmazonJP:
                        case (int)SellerIDs.AmazonAU:
                            RFDQue = RFD_INTL_Amazon;
                            break;
                        default:
                            RFDQue = RFD_Default;
                            break;
                    }

                    if (RFDLOG)
                    {
                        // Logging opens its own CrawlerStats connection, and any failure is
                        // swallowed so it never stops the send that follows. Because it runs
                        // first, a log row can exist for a message whose send then fails.
                        try
                        {
                            using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["CrawlerStats"].ConnectionString))
                            {
                                connection.Open();
                                SqlCommand cmd = new SqlCommand("PSOPS.dbo.spAddLogRFDV2");
                                cmd.Connection = connection;
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@plpID", messageLogContainer.plpID);
                                cmd.Parameters.AddWithValue("@retailerID", messageLogContainer.retailerID);
                                cmd.Parameters.AddWithValue("@url", messageLogContainer.url);
                                // Local server time taken when the log row is written, just before
                                // the send.
                                cmd.Parameters.AddWithValue("@onQueueTime", DateTime.Now);
                                cmd.Parameters.AddWithValue("@productMatchID", messageLogContainer.productMatchID);
                                cmd.Parameters.AddWithValue("@thresholdMinutes", messageLogContainer.thresholdMinutes);
                                cmd.Parameters.AddWithValue("@parseDefinitionLastUpdated", messageLogContainer.parseDefinitionLastUpdated);
                                cmd.Parameters.AddWithValue("@forceUpdate", messageLogContainer.forceUpdate);
                                cmd.Parameters.AddWithValue("@MAPenabled", messageLogContainer.MAPenabled);
                                cmd.Parameters.AddWithValue("@messageID", messageLogContainer.MessageID);
                                cmd.Parameters.AddWithValue("@messageLabel", messageLogContainer.messageLabel);
                                cmd.Parameters.AddWithValue("@messagePriority", messageLogContainer.messagePriority);
                                cmd.Parameters.AddWithValue("@messageQueueName", messageLogContainer.messageQueueName);
                                cmd.ExecuteNonQuery();
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }

                    // Opened for sending only, with sharedModeDenyReceive false and the connection
                    // cache enabled, and disposed after the single send.
                    using (MessageQueue messageQ = new MessageQueue(RFDQue, false, true, QueueAccessMode.Send))
                    {

                        messageQ.Send(mess);
                    }
                }
            }
            catch (Exception ex)
            {
                 throw new Exception(string.Format("MessageQueueName:{0} messageBody:{1}", RFDQue, messageBody), ex);
            }
        }

        /// <summary>
        /// Builds a body of key/value pairs, each written as key::value::, so the text ends in
        /// "::". For product 10, seller 3, match 7, screenshot true, threshold 60 and URL "u", it
        /// starts "pid::10::sid::3::pmid::7::sss::True::utm::60::url::u::", followed by the pdlu
        /// and map pairs. The URL goes in as given, unlike the v5 path, which rewrites "^".
        /// </summary>
        private void AddIPURequestToQueuev6(int productID, int sellerID, long productMatchID, string url, bool saveScreenShot, int messagePriority, string customLabel, int updateThresholdMinutes, DateTime parseDefinitionsLastUpdated, bool _MAPenabled)
        {
            string messageLabel = string.Empty;

            StringBuilder messageBody = new StringBuilder();

            messageBody.Append(String.Format("pid::{0}::", productID.ToString()));//product cluster id
            messageBody.Append(String.Format("sid::{0}::", sellerID.ToString()));//seller id
            messageBody.Append(String.Format("pmid::{0}::", productMatchID.ToString()));//product match id
            messageBody.Append(String.Format("sss::{0}::", saveScreenShot.ToString()));//save screen shot
            messageBody.Append(String.Format("utm::{0}::", updateThresholdMinutes.ToString()));//update threshold minutes
            messageBody.Append(String.Format("url::{0}::", url));//url
            messageBody.Append(String.Format("pdlu::{0}::", parseDefinitionsLastUpdated.ToFileTimeUtc()));//parse definitions last updated
            messageBody.Append(String.Format("map::{0}::", _MAPenabled.ToString()));//MAP enabled

            XmlMessageFormatter xmf = new XmlMessageFormatter();

            Message messageObj = new Message(messageBody.ToString(), xmf);

            // Label rules match the v5 path, with the prefix "v6_IPU(ws):". Nothing is logged for
            // v6 sends.
            if (customLabel == string.Empty)
            {
                if (url.Length < 100)
                {
                    messageObj.Label = "v6_IPU(ws):" + productID.ToString() + " " + url.ToString();
                }
                else
                {
                    messageObj.Label = "v6_IPU(ws):" + productID.ToString() + " " + url.ToString().Substring(0, 100);
                }
            }
            else
            {
                messageLabel = string.Format("{0}:plpID{1} {2}", customLabel, productID, url);

                if (messageLabel.Length > 120)
                {
                    messageLabel = messageLabel.Substring(0, 119);
                }

                messageObj.Label = messageLabel;
            }

            messageObj.Priority = SetMessagePriority(messagePriority);

            string RFDQue = String.Empty;

            // Every branch, including the default, picks RFD_v6, so the seller does not change the
            // queue.
            switch (sellerID)
            {
                case (int)SellerIDs.Amazon:
                    RFDQue = RFD_v6;
                    break;
                case (int)SellerIDs.AmazonUK:
                case (int)SellerIDs.AmazonCN:
                case (int)SellerIDs.AmazonFR:
                case (int)SellerIDs.AmazonDE:
                case (int)SellerIDs.AmazonES:
                case (int)SellerIDs.AmazonIT:
                case (int)SellerIDs.AmazonMX:
                case (int)SellerIDs.AmazonCA:
                case (int)SellerIDs.AmazonJP:
                case (int)SellerIDs.AmazonAU:
                    RFDQue = RFD_v6;
                    break;
                case (int)SellerIDs.Walmart:
                    RFDQue = RFD_v6;
                    break;
                default:
                    RFDQue = RFD_v6;
                    break;
            }

            using (MessageQueue messageQ = new MessageQueue(RFDQue, false, true, QueueAccessMode.Send))
            {

                messageQ.Send(messageObj);
            }
        }

        /// <summary>
        /// Sends a message body that is already built. Labels follow the v5 rules, and the queue is
        /// chosen as on the v5 path, except that sellers outside Amazon go to RFD_Venom.
        /// </summary>
        private void AddIPURequestToVenomQueue(string message, int messagPriority, int plpID, int sellerID,string url, string customLabel, int thresholdMinutes)
        {
            string messageLabel = string.Empty;

            XmlMessageFormatter xmf = new XmlMessageFormatter();

            Message mess = new Message(message.ToString(), xmf);

            if (customLabel == string.Empty)
            {
                if (url.Length < 100)
                {
                    mess.Label = "v5_IPU(ws):" + plpID.ToString() + " " + url.ToString();
                }
                else
                {
                    mess.Label = "v5_IPU(ws):" + plpID.ToString() + " " + url.ToString().Substring(0, 100);
                }
            }
            else
            {
                messageLabel = String.Format("{0}:plpID{1} {2}", customLabel, plpID, url);

                if (messageLabel.Length > 120)
                {
                    messageLabel = messageLabel.Substring(0, 119);
                }

                mess.Label = messageLabel;
            }

            mess.Priority = SetMessagePriority(messagePriority);

            string RFDQue = String.Empty;

            switch (sellerID)
            {
                case (int)SellerIDs.Amazon:
                    RFDQue = RFD_US_Amazon;
                    break;
                case (int)SellerIDs.AmazonUK:
                case (int)SellerIDs.AmazonCN:
                case (int)SellerIDs.AmazonFR:
                case (int)SellerIDs.AmazonDE:
                case (int)SellerIDs.AmazonES:
                case (int)SellerIDs.AmazonIT:
                case (int)SellerIDs.AmazonMX:
                case (int)SellerIDs.AmazonCA:
                case (int)SellerIDs.AmazonJP:
                case (int)SellerIDs.AmazonAU:
                    RFDQue = RFD_INTL_Amazon;
                    break;
                default:
                    RFDQue = RFD_Venom;
                    break;
            }

            using (MessageQueue messageQ = new MessageQueue(RFDQue, false, true, QueueAccessMode.Send))
            {

                messageQ.Send(mess);
            }
        }

        /// <summary>
        /// Maps the eight PriorityLevels cases one to one onto MessagePriority from Lowest up to
        /// Highest; for example, Medium gives Normal. Any other integer falls back to Lowest.
        /// </summary>
        public MessagePriority SetMessagePriority(int messagePriorityInt)
        {
            MessagePriority mp = MessagePriority.Lowest;

            switch (messagePriorityInt)
            {
                case (int)PriorityLevels.Lowest:
                    mp = MessagePriority.Lowest;
                    break;
                case (int)PriorityLevels.Low_2:
                    mp = MessagePriority.VeryLow;
                    break;
                case (int)PriorityLevels.Low_3:
                    mp = MessagePriority.Low;
                    break;
                case (int)PriorityLevels.Medium:
                    mp = MessagePriority.Normal;
                    break;
                case (int)PriorityLevels.High_5:
                    mp = MessagePriority.AboveNormal;
                    break;
                case (int)PriorityLevels.High_6:
                    mp = MessagePriority.High;
                    break;
                case (int)PriorityLevels.High_7:
                    mp = MessagePriority.VeryHigh;
                    break;
                case (int)PriorityLevels.Highest:
                    mp = MessagePriority.Highest;
                    break;
                default:
                    mp = MessagePriority.Lowest;
                    break;
            }

            return mp;
        }

        /// <summary>
        /// Reverse of the overload above: turns each MessagePriority back into its PriorityLevels
        /// value as an int. A value outside the eight cases, which only an out-of-range cast can
        /// produce, returns Highest, whereas the forward overload falls back to Lowest.
        /// </summary>
        public int SetMessagePriority(MessagePriority Priority)
        {
            int retVal;

            switch (Priority)
            {

                case MessagePriority.Lowest:
                    retVal = (int)PriorityLevels.Lowest;
                    break;
                case MessagePriority.VeryLow:
                    retVal = (int)PriorityLevels.Low_2;
                    break;
                case MessagePriority.Low:
                    retVal = (int)PriorityLevels.Low_3;
                    break;
                case MessagePriority.Normal:
                    retVal = (int)PriorityLevels.Medium;
                    break;
                case MessagePriority.AboveNormal:
                    retVal = (int)PriorityLevels.High_5;
                    break;
                case MessagePriority.High:
                    retVal = (int)PriorityLevels.High_6;
                    break;
                case MessagePriority.VeryHigh:
                    retVal = (int)PriorityLevels.High_7;
                    break;
                case MessagePriority.Highest:
                    retVal = (int)PriorityLevels.Highest;
                    break;
                default:
                    retVal = (int)PriorityLevels.Highest;
                    break;
            }

            return retVal;
        }

        #region DataBase Methods

        /// <summary>
        /// Runs spInstantUpdatebyPLPIDV5_v3 with a 10-second timeout and returns all rows in one
        /// DataTable. The finally closes the connection whether or not the fill succeeds; SQL
        /// errors and timeouts still propagate to the caller.
        /// </summary>
        private DataTable GetProductMatchRecordsForPriceUpdateV5(int thresholdMinutes, int plpID)
        {
            SqlConnection conn = new SqlConnection(dbConnectionString);
            DataTable dt = new DataTable();
            SqlDataAdapter da = new SqlDataAdapter();
            string sql = "Weldemex_dev.dbo.spInstantUpdatebyPLPIDV5_v3";

            try
            {
                SqlCommand comm = new SqlCommand(sql, conn);
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandTimeout = 10;
                comm.Parameters.AddWithValue("@productIDs", plpID);
                comm.Parameters.AddWithValue("@thresholdMin", thresholdMinutes);

                da.SelectCommand = comm;

                conn.Open();

                da.Fill(dt);
            }
            finally
            {
                conn.Close();
            }

            return dt;
        }

        private DataTable GetProductMatchRecordsForPriceUpdateV5byProductMatchID(int thresholdMinutes, string productMatchIDList)
        {
            SqlConnection conn = new SqlConnection(dbConnectionString);
            DataTable dt = new DataTable();
            SqlDataAdapter da = new SqlDataAdapter();
            string sql = "Weldemex_dev.dbo.[spInstantUpdatebyPLPIDV5_byPMID]";

            try
            {
                SqlCommand comm = new SqlCommand(sql, conn);
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandTimeout = 10;
                comm.Parameters.AddWithValue("@productMatchIDs", productMatchIDList);
                comm.Parameters.AddWithValue("@thresholdMin", thresholdMinutes);

                da.SelectCommand = comm;

                conn.Open();

                da.Fill(dt);
            }
            finally
            {
                conn.Close();
            }

            return dt;
        }

        /// <summary>
        /// Opens its own connection and passes the IP and user agent to spCheckIPURequest. The
        /// caller counts as valid only when the scalar equals 1. Any other value, including the 0
        /// that SafeCast uses as its default, counts as invalid.
        /// </summary>
        private Boolean CheckIPURequestIsValid(string ip, string userAgent)
        {
            Boolean retVal = false;

            using (SqlConnection conn = new SqlConnection(dbConnectionString))
            {
                conn.Open();

                using (SqlCommand cmd = new SqlCommand("spCheckIPURequest", conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandTimeout = COMMAND_TIMEOUT;
                    cmd.Parameters.AddWithValue("@ip", ip);
                    cmd.Parameters.AddWithValue("@userAgent", userAgent);

                    retVal = (SafeCast.GetDBValue(cmd.ExecuteScalar(), 0) == 1);
                }
            }

            return retVal;
        }

        public void IPULogInsert(int plpid, string requestIP, string userAgent, Boolean processed)
        {
            SqlConnection conn = new SqlConnection(dbConnectionString);
            SqlCommand cmd = new SqlCommand();

            try
            {
                conn.Open();

                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = conn;
                cmd.CommandTimeout = COMMAND_TIMEOUT;
                cmd.CommandText = "Avalon.dbo.spIPULog2Insert";

                //Convert the IP string to a Byte()
                byte[] _ip = new byte[4] {0, 0, 0, 0};
                string[] seg = requestIP.Split(new char[] {'.'});

                if (seg.GetLength(0) == 4)
                {
                    try
                    {
                        _ip = new byte[4]
                                  {byte.Parse(seg[0]), byte.Parse(seg[1]), byte.Parse(seg[2]), byte.Parse(seg[3])};
                    }
                    catch
                    {
                        _ip = new byte[4] {0, 0, 0, 0};
                    }
                }
    
                cmd.Parameters.AddWithValue("@productIDs", plpid);
                cmd.Parameters.AddWithValue("@ip", _ip);
                cmd.Parameters.AddWithValue("@userAgent", userAgent);
                cmd.Parameters.AddWithValue("@processed", processed);
                cmd.Parameters.AddWithValue("@realip", requestIP);

                cmd.ExecuteNonQuery();
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Inserts a price request row through spCrawlerQueuePriceInsert on the CrawlerStats
        /// connection string held in the field. SQL failures propagate after the finally closes the
        /// connection.
        /// </summary>
        private void AddMessageToPriceRequestDBQueue(int sellerID, int productID, int productMatchID, string sellerURL, string payload, int queuePriority, int updateThresholdMins, string messageLabel)
        {
            SqlConnection conn = new SqlConnection(dbConnectionStringCrawlerStats);
            SqlCommand cmd = new SqlCommand();

            try
            {
                conn.Open();

                cmd.CommandTimeout = COMMAND_TIMEOUT;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = conn;
                cmd.CommandText = "CrawlerStats.dbo.[spCrawlerQueuePriceInsert]";

                cmd.Parameters.AddWithValue("@sellerID", sellerID);
                cmd.Parameters.AddWithValue("@productID", productID);
                cmd.Parameters.AddWithValue("@productMatchID", productMatchID);
                cmd.Parameters.AddWithValue("@sellerURL", sellerURL);
                cmd.Parameters.AddWithValue("@payload", payload);
                cmd.Parameters.AddWithValue("@queuePriority", queuePriority);
                cmd.Parameters.AddWithValue("@updateThresholdMins", updateThresholdMins);

                // Labels longer than 50 characters are cut to 49, so a 60-character label is
                // stored as its first 49.
                if (messageLabel.Length > 50)
                {
                    messageLabel = messageLabel.Substring(0, 49);
                }

                cmd.Parameters.AddWithValue("@label", messageLabel);

                cmd.ExecuteNonQuery();
            }
            finally
            {
                conn.Close();
            }
        }
        #endregion
    }
}
