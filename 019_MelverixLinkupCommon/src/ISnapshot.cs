namespace Melverix.Linkup.Common;

/// <summary>
/// Call Snapshot first; then AcceptChange keeps edits, or Revert restores the saved values.
/// </summary>
public interface ISnapshot
{
    /// <summary>
    /// Copy current object.
    /// </summary>
    object Copy();

    /// <summary>
    /// Snapshot Target Object
    /// </summary>
    void Snapshot();

    /// <summary>
    /// Accept the Change.
    /// </summary>
    void AcceptChange();

    /// <summary>
    /// Revert to Snapshot value.
    /// </summary>
    void Revert();
}
