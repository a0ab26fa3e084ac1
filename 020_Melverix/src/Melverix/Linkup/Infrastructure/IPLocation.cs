/*
 * Holds the parts of an IP lookup result as strings and derives a short label by falling back from
 * the most specific part to the full location text.
 */
namespace Melverix.Linkup.Infrastructure
{
    public class IPLocation
    {
        // 地理位置
        public string Location { get; set; } = string.Empty;

        /// <summary>
        /// Empty and null both count as missing; for example, with City empty and Subdivision set,
        /// the subdivision is returned, and only when all three are missing does Location come
        /// back.
        /// </summary>
        public string ShortLocation
        {
            get
            {
                // 优先返回城市
                if (!string.IsNullOrEmpty(City))
                {
                    return City;
                }

                // 没有城市，返回省
                if (!string.IsNullOrEmpty(Subdivision))
                {
                    return Subdivision;
                }

                // 没有省，返回国家
                if (!string.IsNullOrEmpty(Country))
                {
                    return Country;
                }
                
                // 实在没有了，返回完整地址
                return Location;

            }
        }
        
        // 国家代码
        private string countryIsoCode;
        /// <summary>
        /// Unlike the other text fields, the backing field has no initializer, so this reads null
        /// until assigned.
        /// </summary>
        public string CountryIsoCode
        {
            get => countryIsoCode;
            set => countryIsoCode = value;
        }

        // 国家
        private string country = string.Empty;
        public string Country
        {
            get => country;
            set => country = value;
        }

        // 省
        private string subdivision = string.Empty;
        public string Subdivision
        {
            get => subdivision;
            set => subdivision = value;
        }

        // 市
        private string city = string.Empty;
        public string City
        {
            get => city;
            set => city = value;
        }

        // 运营商
        private string operatorStr = string.Empty;
        public string Operator
        {
            get => operatorStr;
            set => operatorStr = value;
        }
    }
}
