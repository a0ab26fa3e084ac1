/*
 * Throws once the local clock is fourteen or more whole days before or after a fixed reference
 * day; the static flag limits the check to the first call.
 */
namespace ObfuscationRuntime
{
    internal class EvaluationGuard
    {
	    private static bool alreadyChecked;

	    internal static void EnsureNotExpired()
		{
		    if (!alreadyChecked)
		    {
			    alreadyChecked = true;
			    if (System.Math.Abs((System.DateTime.Now - new System.DateTime(2008, 11, 10)).Days) >= 14)
			    {
				    throw new System.Exception(pUABci2T3kAwFoIs4p.t8Kt7iH6F2xWSmECtk.AOfYb9M8o(14));
			    }
		    }
	    }
    }
}
