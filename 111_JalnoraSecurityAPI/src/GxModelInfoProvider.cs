/*
 * Reports the model's namespace name as a fixed string literal.
 */
using System;

namespace Jalnora.Security.API
{
	public class GxModelInfoProvider
	{
		public static String GetNamespaceName()
		{
			return "Jalnora.Security.API";
		}
	}
}
