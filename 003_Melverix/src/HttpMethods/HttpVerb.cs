/*
 * Names two HTTP request methods as an internal enum: GET (0) and POST (1).
 */
namespace HttpMethods;

internal enum HttpVerb {
    GET,
    POST
}
