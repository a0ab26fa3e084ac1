/*
 * Named heading item that the style selector gives the title style.
 */
namespace Melverix.Linkup.Client.Controls
{
    public class NavigateListBoxTitle
    {

        private string _name;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
    }
}
