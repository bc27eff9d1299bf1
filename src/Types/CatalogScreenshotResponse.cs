/*
 * Data contract for a catalog screenshot reply: an error flag with its message, or the
 * screenshot's catalog ID, storage path and file name. Nothing here clears the screenshot members
 * when ErrorOccured is set.
 */
using System.Runtime.Serialization;
using System.Web.Services;

namespace WeldeMex.PriteRel.Types
{
    /// <summary>
    /// Class to hold a catalog screenshot response from the PSWS
    /// </summary>
    [DataContract]
    public class CatalogScreenshotResponse
    {
        private bool errorOccured;
        private string errorMessage;
        private long screenShotCatalogID;
        private string screenShotFileName;
        private string screenShotPath;

        /// <summary>
        /// DataMember without a Name serializes under the property name, so renaming ErrorOccured
        /// or its siblings changes the wire contract.
        /// </summary>
        [DataMember]
        public bool ErrorOccured
        {
            get { return errorOccured; }
            set { errorOccured = value; }
        }
        [DataMember]
        public string ErrorMessage
        {
            get { return errorMessage; }
            set { errorMessage = value; }
        }
        [DataMember]
        public long ScreenShotCatalogID
        {
            get { return screenShotCatalogID; }
            set { screenShotCatalogID = value; }
        }
        [DataMember]
        public string ScreenShotPath
        {
            get { return screenShotPath; }
            set { screenShotPath = value; }
        }
        [DataMember]
        public string ScreenShotFileName
        {
            get { return screenShotFileName; }
            set { screenShotFileName = value; }
        }
    }
}
