/*
 * Keeps a task property permanently out of view. IsVisible returns false, and GetDependencies
 * returns null since nothing is read.
 */
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class TaskPWFTaskHTMLAppResolver : TaskResourceResolverBase, IVisibleResolver 
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
