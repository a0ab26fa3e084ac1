/*
 * Declares an internal enum that has only a None member.
 */
namespace Melverix.Linkup.Client.Controls.Internal
{
	internal enum InternalMarker
	{
		None
	}
}
