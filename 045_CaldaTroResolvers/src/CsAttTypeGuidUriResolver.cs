/*
 * Handles the media properties of an attribute. Each is visible only when the context value
 * UserMode compares equal to "0". Each applies only when AttCollection matches false and the data
 * type matches: DT_VIDEO for the video URI, DT_AUDIO for the three audio properties. Both URI
 * properties default to an empty string, and the audio name and audio type are always read-only.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTTypeVideoURIResolver : ATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The URI starts as an empty string; this class has no read-only rule.
			value = "";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return (CompareFromContext(propertyBag, "UserMode", "0") == 0);
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Both tests must hold, so a DT_VIDEO attribute that is a collection has no URI
			// property.
			return (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_VIDEO") == 0) && (TypedCompare(propertyBag, "AttCollection", false) == 0);
		}

		private static string[] m_dependencies = { "Type", "OBJ_DATATYPE", "AttCollection" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	internal sealed class ATTTypeAudioNameResolver : ATTResourceResolverBase, IReadOnlyResolver, IVisibleResolver, IApplyResolver
	{
		/// <summary>
		/// Returns true whatever the bag holds, so this resolver never allows the audio name to be
		/// edited.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return (CompareFromContext(propertyBag, "UserMode", "0") == 0);
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			return (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_AUDIO") == 0) && (TypedCompare(propertyBag, "AttCollection", false) == 0);
		}

		private static string[] m_dependencies = { "Type", "OBJ_DATATYPE", "AttCollection" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	internal sealed class ATTTypeAudioTypeResolver : ATTResourceResolverBase, IReadOnlyResolver, IVisibleResolver, IApplyResolver
	{
		/// <summary>
		/// Read-only in every case, like the audio name.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return (CompareFromContext(propertyBag, "UserMode", "0") == 0);
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			return (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_AUDIO") == 0) && (TypedCompare(propertyBag, "AttCollection", false) == 0);
		}

		private static string[] m_dependencies = { "Type", "OBJ_DATATYPE", "AttCollection" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	internal sealed class ATTTypeAudioURIResolver : ATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return (CompareFromContext(propertyBag, "UserMode", "0") == 0);
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Uses the same applicability test as the audio name and type, so all three audio
			// properties apply under the same conditions.
			return (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_AUDIO") == 0) && (TypedCompare(propertyBag, "AttCollection", false) == 0);
		}

		private static string[] m_dependencies = { "Type", "OBJ_DATATYPE", "AttCollection" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
