/*
 * Holds the ordered categories of setup pages that SetupView.Init turns into headings, pages and
 * splits.
 */
namespace Melverix.Linkup.Client.Core
{
    using System.Collections.Generic;

    public class SetupViewArgs
    {
        private List<SetupPageViewCategory> viewCategoryList = new List<SetupPageViewCategory>();

        public List<SetupPageViewCategory> ViewCategoryList
        {
            get
            {
                return this.viewCategoryList;
            }
        }
    }
}
