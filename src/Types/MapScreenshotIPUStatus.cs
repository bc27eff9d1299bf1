/*
 * Data contract pairing a status code with a status message; the code is a string, so nothing here
 * limits it to numbers or a fixed set.
 */
using System.Runtime.Serialization;
using System.Web.Services;

namespace WeldeMex.PriteRel.Types
{
    /// <summary>
    /// Class to hold a map screenshot image processing unit status
    /// </summary>
    [DataContract]
    public class MapScreenshotIPUStatus
    {
        private string statusCode;
        private string statusMessage;

        [DataMember]
        public string StatusCode
        {
            get { return statusCode; }
            set { statusCode = value; }
        }
        [DataMember]
        public string StatusMessage
        {
            get { return statusMessage; }
            set { statusMessage = value; }
        }
    }
}
