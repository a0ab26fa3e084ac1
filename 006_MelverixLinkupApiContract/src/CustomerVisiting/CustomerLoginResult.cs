/*
 * Pairs a token string with a customer status; the constructor creates an empty CustomerStatusDto,
 * so CustomerStatus starts non-null.
 */
namespace Melverix.Linkup.ApiContract.CustomerVisiting
{
    public class CustomerLoginResult
    {
        public CustomerLoginResult()
        {
            this.CustomerStatus = new CustomerStatusDto();
        }

        public string Token { get; set; }
        
        public CustomerStatusDto CustomerStatus { get; set; }
    }
}
