/*
 * Contract for a favourite-file dialog: SetCustomer and ClearCustomer set its customer context,
 * and ShowDialog takes an owner window and a sendFile flag.
 */
using System;
using System.Windows;

namespace Melverix.Linkup.Client.Core
{
    public interface IFavouriteFileView
    {
        Guid? CustomerId { get; }
        string CustomerName { get; }
        FavouriteFile FavouriteFile { get; }
        void SetCustomer(Guid id, string name);

        void ClearCustomer();
        bool? ShowDialog(Window owner, bool sendFile);
    }
}
