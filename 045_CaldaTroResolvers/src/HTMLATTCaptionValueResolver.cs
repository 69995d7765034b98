/*
 * Keeps its property hidden in every case and names CaptionExpression as its only dependency.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTCaptionValueResolver : HTMLATTResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		/// <summary>
		/// A shared static array, returned as is by every call to GetDependencies.
		/// </summary>
		private static string[] m_dependencies = new string[] { "CaptionExpression" };
	}
}
