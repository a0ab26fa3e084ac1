/*
 * Shows a notice at most once per static lifetime. It first tries a message box and, if that
 * throws, writes text to the current HTTP response.
 */
using System.Windows.Forms;
using System.Web;
using System.Runtime.CompilerServices;
using DcAmva81p5PCUynlRbE;

namespace Melverix.Linkup.Client.Controls.Internal
{
	internal class RuntimeNotice
	{
		internal static void ShowOnce()
		{
			if (RuntimeNotice.shown)
			{
				return;
			}
			// The flag is set before any attempt, so a notice that fails on both paths is never
			// retried.
			RuntimeNotice.shown = true;
			try
			{
				MessageBox.Show(zc3CNS8qSDNMDeDDtRU.eH4xn69Psj(21494));
			}
			catch
			{
				// Reached only when the message box throws; errors here are swallowed too, so
				// ShowOnce never throws.
				try
				{
					if (HttpContext.Current != null && HttpContext.Current.Response != null)
					{
						HttpContext.Current.Response.Write(zc3CNS8qSDNMDeDDtRU.eH4xn69Psj(21660));
					}
				}
				catch
				{
				}
			}
		}

		private static bool shown;
	}
}
