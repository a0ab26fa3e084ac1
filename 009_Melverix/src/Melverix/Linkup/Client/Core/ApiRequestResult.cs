/*
 * Holds the outcome of one API call as an optional exception and an optional NormalResult, and
 * derives Successful and Message from those two.
 */
using Melverix.Linkup.ApiContract;
using System;

namespace Melverix.Linkup.Client.Core
{
    public class ApiRequestResult
    {
        public bool Successful => Exception == null && NormalResult != null && NormalResult.Successful;
        public string Message
        {
            get
            {
                // An exception wins over the NormalResult's message, and with neither set Message
                // is an empty string rather than null.
                if (Exception != null)
                {
                    return Exception.Message;
                }
                if (NormalResult != null)
                {
                    return NormalResult.Message;
                }
                return string.Empty;
            }
        }
        public NormalResult NormalResult { get; set; }
        public Exception Exception { get; set; }
    }
}
