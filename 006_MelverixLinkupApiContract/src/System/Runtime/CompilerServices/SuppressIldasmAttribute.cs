/*
 * Declares an empty sealed attribute class that carries no data and sets no usage limits.
 */
using System;

namespace System.Runtime.CompilerServices
{
	public sealed class SuppressIldasmAttribute : Attribute
	{
	}
}
