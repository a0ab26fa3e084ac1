/*
 * Contract for an object carrying an authorization key and a rejection callback.
 */
using System;

namespace Melverix.Linkup.Client.Core.Authorization
{
    internal interface IAuthorizable
    {
        string AuthorizeKey { get; }

        Action AuthorityRejectCallback { get; }
    }
}
