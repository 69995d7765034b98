/*
 * Accepts a value only when it is a WFGXEnvironmentCategoryReference whose Definition is set. A
 * null value, a value of another type or a reference without a definition is invalid. The shared
 * empty dependency list names no other properties.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Entities;

namespace Jalnora.Aldanix.Common.CustomTypes
{
	/// <summary>
	/// The workflow generator must name an environment.
	/// </summary>
	public class WFGXEnvironmentValidResolver : IValidResolver
	{
		static readonly string[] s_Dependencies = new string[0];

		public bool IsValid(IPropertyBag properties, object value)
		{
			WFGXEnvironmentCategoryReference reference = value as WFGXEnvironmentCategoryReference;
			return reference != null && reference.Definition != null;
		}

		public string[] GetDependencies()
		{
			return s_Dependencies;
		}
	}
}
