/*
 * Defaults the static flag to false and makes it applicable only for methods and constructors.
 */
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Text;
using Jalnora.Common.Properties;
using Jalnora.Common.UI;
using CaldaTro.Common.Objects;
using Jalnora.Common.Helpers.Patterns;
using CaldaTro.Common.CustomTypes;
using Jalnora.Common.Framework.Context;
using CaldaTro.Common.Parts.ExternalObject.FunctionsAndProcedures;
using CaldaTro.Common.Parts.ExternalObject.Standard;
using CaldaTro.Common.Parts.ExternalObject;
using CaldaTro.Common.Parts;
using CaldaTro.Common;
using CaldaTro.Common.Parts.ExternalObject.Standard.Method;

namespace CaldaTro.Resolvers
{
	internal sealed class EXOPROPExoMethodIsStaticResolver : EXOPROPResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
		
		/// <summary>
		/// Uses the same two TypedCompare tests as EXOPROPExoExternalMemberResolver: a 0 result for
		/// either Method or Constructor gives true, and any other ExoTypeRef gives false.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ExoTypeRef", (int)ExternalObjectTypes.Method) == 0 ||
				TypedCompare(propertyBag, "ExoTypeRef", (int)ExternalObjectTypes.Constructor) == 0) 
				return true;

			return false;
		}

		/// <summary>
		/// Names ExoTypeRef, the one property that IsApplicable reads.
		/// </summary>
		private static string[] m_dependencies = new string[]{"ExoTypeRef"};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
