namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// Names of the context headers ApiRequestService adds to each request.
    /// </summary>
    public static class CustomHttpHeaders
    {
        public const string Language = "Language";
        public const string SiteCode = "SiteCode";
        public const string Token = "Token";
    }
}
