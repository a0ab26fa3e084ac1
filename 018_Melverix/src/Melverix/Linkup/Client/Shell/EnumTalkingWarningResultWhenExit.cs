namespace Melverix.Linkup.Client.Shell
{
    /// <summary>
    /// The result of user choice when the dialog is will being closed (maybe by close button)
    /// </summary>
    public enum EnumTalkingWarningResultWhenExit
    {
        /// <summary>
        /// Ends the active session when the warning closes.
        /// </summary>
        EndSession,
        KeepSession,
        Cancel
    }

}
