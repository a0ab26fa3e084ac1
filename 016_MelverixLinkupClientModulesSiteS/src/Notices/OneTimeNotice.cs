namespace Melverix.Linkup.Client.Modules.SiteSettings.Notices
{
    /// <summary>
    /// Shows a notice message at most once per process.
    /// </summary>
    internal class OneTimeNotice
    {
        /// <summary>
        /// Sentinel flag to ensure the message shows only once per process.
        /// </summary>
        private static bool messageShown = false;

        /// <summary>
        /// Shows the message once, in a message box or else in the current web response.
        /// </summary>
        internal static void ShowOnce()
        {
            if (!messageShown)
            {
                // The flag is set before anything is shown, so a failed display or a call made
                // while the box is still open never tries again.
                messageShown = true;
                try
                {
                    // This blocks the calling thread until the user closes the box.
                    System.Windows.Forms.MessageBox.Show(IddffmHL4XZvcpZQgc.VYXJ5Rf0tZJ3qYteFv.itxfL2L00N(6236));
                }
                catch
                {
                    // Both paths are wrapped so that a notice can never raise an error to the
                    // caller.
                    try
                    {
                        // Fallback to web context if the message box cannot be shown.
                        if (System.Web.HttpContext.Current != null && System.Web.HttpContext.Current.Response != null)
                        {
                            // This text is a different message from the one in the message box.
                            System.Web.HttpContext.Current.Response.Write(IddffmHL4XZvcpZQgc.VYXJ5Rf0tZJ3qYteFv.itxfL2L00N(6402));
                        }
                    }
                    catch
                    {
                        // Suppress further exceptions.
                    }
                }
            }
        }
    }
}
