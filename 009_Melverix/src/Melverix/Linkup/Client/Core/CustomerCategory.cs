/*
 * Plain data for a customer category: a name and a colour string. Both are stored without calling
 * OnPropertyChanged, so later edits are simply kept.
 */
namespace Melverix.Linkup.Client.Core
{
    public class CustomerCategory : BaseModel
    {
        #region Property Name

        private string _Name;
        public string Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
            }
        }

        #endregion

        #region Property Color

        private string _Color;
        public string Color
        {
            get { return _Color; }
            set
            {
                _Color = value;
            }
        }

        #endregion
    }
}
