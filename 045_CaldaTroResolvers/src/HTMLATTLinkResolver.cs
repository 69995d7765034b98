/*
 * Applies its property in Beginner mode to Edit controls, and to IMAGE or BLOB attributes whatever
 * their control type.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTLinkResolver : HTMLATTResourceResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (this.TypedCompare(propertyBag, "ControlType", (short)ControlType.Edit) == 0 && this.TypedCompareFromContext(propertyBag, "UserMode", (int)UserMode.Beginner) == 0)
			{
				return true;
			}

			// The second route lets an IMAGE or BLOB attribute qualify in Beginner mode even when
			// ControlType is not Edit, for example an Image control.
			if((this.TypedCompare(propertyBag, "AttType", (short)AttType.IMAGE) == 0) || (this.TypedCompare(propertyBag, "AttType", (short)AttType.BLOB) == 0) )
			{
				if(this.TypedCompareFromContext(propertyBag, "UserMode", (int)UserMode.Beginner) == 0)
				{
					return true;
				}
			}

			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static string[] m_dependencies = new string[] { "ControlType", "AttType" };
	}
}
