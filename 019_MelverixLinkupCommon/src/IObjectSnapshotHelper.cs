namespace Melverix.Linkup.Common;

/// <summary>
/// Snapshot returns the concrete ObjectSnapshotHelper type, so implementers must supply that class.
/// </summary>
public interface IObjectSnapshotHelper
{
    /// <summary>
    /// Gets Snapshot .
    /// </summary>
    ObjectSnapshotHelper Snapshot { get; }

    /// <summary>
    /// Gets the MemberwiseClone Object
    /// </summary>
    object GetMemberwiseClone();
}
