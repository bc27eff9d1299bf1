/*
 * Pairs a content provider's integer ID with a content string; the constructor sets nothing, so
 * they start at 0 and null.
 */
namespace WeldeMex.PriteRel.Types
{
    public class Content
    {
        public Content()
        {
        }

        private int contentProviderID;

        private string content;

        public int ContentProviderID
        {
            get { return this.contentProviderID; }
            set { this.contentProviderID = value; }
        }

        public string ContentProviderContent
        {
            get { return this.content; }
            set { this.content = value; }
        }
    }
}
