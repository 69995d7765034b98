using System;
using System.ComponentModel;

namespace Jalnora.Common.Localization
{
	/// <summary>
	/// A property's category taken from a resource class, for property grids.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class LocalizedCategoryAttribute : CategoryAttribute
	{
		readonly Type m_ResourceType;

		public LocalizedCategoryAttribute(Type resourceType, string key)
			: base(key)
		{
			m_ResourceType = resourceType;
		}

		protected override string GetLocalizedString(string value)
		{
			return LocalizedText.Get(m_ResourceType, value);
		}
	}
}
