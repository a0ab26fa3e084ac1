/*
 * Names two HTTP request methods as integer-backed enum values.
 */
namespace Web.Http
{
    internal enum HttpVerb
    {
        /// <summary>
        /// Being zero, GET is the default of any unassigned HttpVerb.
        /// </summary>
        GET = 0,
        POST = 1
    }
}
