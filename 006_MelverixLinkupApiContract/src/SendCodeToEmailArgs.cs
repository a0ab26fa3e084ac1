/*
 * Request arguments holding a validation key, a code and a target email.
 */
namespace Melverix.Linkup.ApiContract
{
    public class SendCodeToEmailArgs
    {
        public string ValidationKey { get; set; }
        public string ValidationCode { get; set; }
        public string Email { get; set; }
    }
}
