using System;
using System.ComponentModel;
using System.Reflection;
using System.Resources;

namespace Jalnora.Common.Localization
{
	/// <summary>
	/// Reads a text of a strongly typed resource class (a Messages class with a static ResourceManager property).
	/// The key itself stands for a text the class does not hold.
	/// </summary>
	internal static class LocalizedText
	{
		public static string Get(Type resourceType, string key)
		{
			PropertyInfo property = resourceType.GetProperty("ResourceManager", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
			ResourceManager manager = property != null ? property.GetValue(null, null) as ResourceManager : null;
			string text = manager != null ? manager.GetString(key) : null;
			return text ?? key;
		}
	}

	/// <summary>
	/// A property's display name taken from a resource class, for property grids.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Class | AttributeTargets.Event | AttributeTargets.Method)]
	public class LocalizedDisplayNameAttribute : DisplayNameAttribute
	{
		readonly Type m_ResourceType;
		readonly string m_Key;

		public LocalizedDisplayNameAttribute(Type resourceType, string key)
		{
			m_ResourceType = resourceType;
			m_Key = key;
		}

		public override string DisplayName
		{
			get { return LocalizedText.Get(m_ResourceType, m_Key); }
		}
	}

	/// <summary>
	/// A property's description taken from a resource class, for property grids.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		readonly Type m_ResourceType;
		readonly string m_Key;

		public LocalizedDescriptionAttribute(Type resourceType, string key)
		{
			m_ResourceType = resourceType;
			m_Key = key;
		}

		public override string Description
		{
			get { return LocalizedText.Get(m_ResourceType, m_Key); }
		}
	}
}
