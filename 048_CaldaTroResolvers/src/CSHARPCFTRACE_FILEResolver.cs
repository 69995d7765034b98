/*
 * Supplies the default log file name client.log. The setting is shown only when logging is on and
 * written to a file: IsVisible requires threshold to be something other than OFF and LOG_OUTPUT to
 * equal RollingFile. Both properties are listed as dependencies.
 */
using Jalnora.Common.Commands;
using Jalnora.Common.Framework;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework.Diff;
using Jalnora.Common.Framework.Help;
using Jalnora.Common.Properties;
using Jalnora.Common.UI;

using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPCFTRACE_FILEResolver : CSHARPCFResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members
		public new bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "client.log";
			return true;
		}
		#endregion

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Example: threshold INFO with LOG_OUTPUT EventLogAppender hides the setting. Under
			// the defaults, threshold OFF hides it before LOG_OUTPUT is checked.
			if (TypedCompare(propertyBag, "threshold", "OFF") == 0)
				return false;
			if (TypedCompare(propertyBag, "LOG_OUTPUT", "RollingFile") != 0)
				return false;
			return true;
		}
		#endregion

		/// <summary>
		/// Lists the two properties IsVisible reads, in the order it tests them.
		/// </summary>
		static string[] m_dependencies = new string[]
		{
			"threshold", "LOG_OUTPUT",
		};

		#region IDependentResolver Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
}
