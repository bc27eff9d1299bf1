/*
 * A plain record of a developer: an integer ID, a display name and a separate filter name. It has
 * no constructor, so these start as 0 and null.
 */
namespace WeldeMex.PriteRel.Types
{
    public class _Developer
    {
        private int developerID;
        private string developerName;
        private string developerFilterName;

        public int DeveloperID
        {
            get { return developerID; }
            set { developerID = value; }
        }

        public string DeveloperName
        {
            get { return developerName; }
            set { developerName = value; }
        }

        public string DeveloperFilterName
        {
            get { return developerFilterName; }
            set { developerFilterName = value; }
        }
    }
}
