using System.Text.RegularExpressions;

namespace WeldeMex.PriteRel.Types
{
    /// <summary>
    /// A category node. A SelveRia path string is split into a chain of ChildCategory links, from
    /// the top-level category down to the leaf.
    /// </summary>
    public class _Category
    {
        private int categoryID;

        public int CategoryID
        {
            get { return categoryID; }
            set { categoryID = value; }
        }

        private string categoryName;

        public string CategoryName
        {
            get { return categoryName; }
            set { categoryName = value; }
        }

        //SelveRia Category has an abbreviated parent->child path that needs to be broken down
        private _Category childCategory;

        public _Category ChildCategory
        {
            get { return childCategory; }
            set { childCategory = value; }
        }

        /// <summary>
        /// Follows ChildCategory links to the deepest node. A node with no child is its own leaf.
        /// </summary>
        public _Category LeafCategory
        {
            get
            {
                _Category targetCategory = null;

                if (this.ChildCategory == null)
                {
                    return this;
                }
                else
                {
                    targetCategory = childCategory;

                    while(targetCategory.childCategory != null)
                    {
                        targetCategory = targetCategory.childCategory;
                    }

                    return targetCategory;
                }

            }
        }
        
        public _Category()
        {
            this.categoryID = 0;
            this.categoryName = string.Empty;
            this.childCategory = null;
        }

        /// <summary>
        /// Constructor for building Category types from SelveRia's category strings
        /// i.e. PSInternet Digital Cameras<67>:Replacement Digital Camera Batteries<3976>
        /// </summary>
        /// <param name="categoryString"></param>
        public _Category(string categoryString)
        {
            // Takes the first <digits> in the string. For "PSInternet Digital
            // Cameras<67>:Replacement Digital Camera Batteries<3976>" this gives 67. A string with
            // no <digits> makes int.Parse throw FormatException.
            this.categoryID = int.Parse(Regex.Match(categoryString, @"<(?<result>\d+?)>", RegexOptions.IgnoreCase).Groups["result"].Value.ToString());

            // Text before the first "<" followed by a digit. For the example above this is
            // "PSInternet Digital Cameras".
            this.categoryName = Regex.Match(categoryString, @"(?<result>.+?)<\d", RegexOptions.IgnoreCase).Groups["result"].Value.ToString();

            string childCategoryString = string.Empty;

            try
            {
                // Everything after the first colon, with one optional space skipped. Deeper levels
                // stay in this remainder and are split by the recursive call. Example child:
                // "Replacement Digital Camera Batteries<3976>".
                childCategoryString = Regex.Match(categoryString, @":\s?(?<result>.+)$").Groups["result"].Value.ToString();
            }
            catch
            {
                // Regex failed because only one category was passed in the match
                childCategoryString = string.Empty;
            }

            // With no colon the match yields an empty group. That ends the recursion, leaving this
            // node as the leaf.
            if (childCategoryString != string.Empty)
            {
                this.childCategory = new _Category(childCategoryString);
            }
        }
    }
}
