/*
 * Defines the per-property resolvers that the diagram resolver factory registers, each a sealed
 * class over BusinessProcessDiagramResourceResolverBase that adds only the capabilities its
 * property needs. GetDefaultValue supplies a fixed value and never reads the property bag.
 * IsVisible either hides the property outright or decides from other properties through the
 * inherited TypedCompare. GetDependencies returns the names of the properties compared, or null.
 * The deadline-related properties form a chain: PWFPrcDead gates PWFPrcSbmCal, PWFPrcWrn and
 * PWFPrcDln, and PWFPrcTimUnt needs both PWFPrcDead and PWFPrcSbmCal.
 */
using System.Collections;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers.ResourceResolvers;
using static CaldaTro.Common.Properties;
using CaldaTro.Common.Resolvers;


namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Resolvers like this one pair a constant default with an IsVisible that returns false
	/// whatever the bag holds. GetDependencies returns null because visibility reads no other
	/// property.
	/// </summary>
	internal sealed class BusinessProcessDiagramPWFPrcPrdResolver : BusinessProcessDiagramResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
            return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

	}

	internal sealed class BusinessProcessDiagramPWFPrcAppResolver : BusinessProcessDiagramResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
            return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

	}

	internal sealed class BusinessProcessDiagramPWFPrcDocumentsResolver : BusinessProcessDiagramResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
            return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}	
	}

	/// <summary>
	/// Has no default or visibility logic of its own, because the factory pairs it with a
	/// late-bound default resolver and after-set handler. PWFPrcDocuments is listed as its
	/// dependency, although nothing in this class reads it.
	/// </summary>
	internal sealed class BusinessProcessDiagramPWFPrcDocumentsTxtResolver : BusinessProcessDiagramResourceResolverBase
	{
		private static readonly string[] m_dependencies = new string [] {"PWFPrcDocuments"};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class BusinessProcessDiagramPWFPrcCreatedResolver : BusinessProcessDiagramResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// A fixed string constant, identical for every bag. The updated-property resolver
			// below works the same way with a different constant.
			value = "25;8;2006;23;53;34;";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
            return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}	
	}

	internal sealed class BusinessProcessDiagramPWFPrcUpdatedResolver : BusinessProcessDiagramResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "25;8;2006;23;55;15;";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
            return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}	
	}

	internal sealed class BusinessProcessDiagramPWFPrcNeedImpactResolver : BusinessProcessDiagramResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
            return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}	
	}

	internal sealed class BusinessProcessDiagramPWFPrcPathObjResolver : BusinessProcessDiagramResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
            return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}	
	}

	internal sealed class BusinessProcessDiagramPWFPrcPrivResolver : BusinessProcessDiagramResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
            return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}	
	}

	internal sealed class BusinessProcessDiagramPWFPrcEstDurResolver : BusinessProcessDiagramResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The literal boxes an int, so the default's runtime type is Int32 rather than a
			// string or another numeric type.
			value = 0;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}	
	}

	internal sealed class BusinessProcessDiagramPWFPrcDeadResolver : BusinessProcessDiagramResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Other resolvers compare PWFPrcDead against true in their IsVisible checks, so this
			// value feeds PWFPrcSbmCal, PWFPrcTimUnt, PWFPrcWrn and PWFPrcDln.
			value = false;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}	
	}

	internal sealed class BusinessProcessDiagramPWFPrcSbmCalResolver : BusinessProcessDiagramResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		/// <summary>
		/// Names exactly the one property that IsVisible compares.
		/// </summary>
		private static readonly string[] m_dependencies = new string [] {"PWFPrcDead"};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// A nonzero result from comparing PWFPrcDead with true hides the property, and only a
			// result of 0 shows it.
			if(TypedCompare(propertyBag, "PWFPrcDead", true) != 0)
			{
				return false;
			}
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class BusinessProcessDiagramPWFPrcTimUntResolver : BusinessProcessDiagramResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		/// <summary>
		/// The two selectable items. GetValueFromName and GetNameFromValue search this same array
		/// through the inherited GetValue and GetName, and the default H is one of its entries.
		/// </summary>
		private static ValuesItem [] m_values = new ValuesItem [] 
		{
			new ValuesItem("D", "Days"),
			new ValuesItem("H", "Hours and Minutes"),
		};

		private readonly static string[] m_dependencies = new string [] {"PWFPrcSbmCal", "PWFPrcDead"};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "H";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// If PWFPrcSbmCal compares nonzero, the || stops there and PWFPrcDead is never
			// checked. If PWFPrcSbmCal compares 0 but PWFPrcDead does not, the property is still
			// hidden. Only 0 from both comparisons shows it.
			if(TypedCompare(propertyBag, "PWFPrcSbmCal", true) != 0 || TypedCompare(propertyBag, "PWFPrcDead", true) != 0)
			{
				return false;
			}
			return true;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class BusinessProcessDiagramPWFPrcWrnResolver : BusinessProcessDiagramResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		private readonly static string[] m_dependencies = new string [] {"PWFPrcDead"};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// A fixed comma-separated string of three zeros. The PWFPrcDln resolver below uses the
			// same default and the same PWFPrcDead visibility rule.
			value = "0,0,0";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(TypedCompare(propertyBag, "PWFPrcDead", true) != 0)
			{
				return false;
			}
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class BusinessProcessDiagramPWFPrcDlnResolver : BusinessProcessDiagramResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		private readonly static string[] m_dependencies = new string [] {"PWFPrcDead"};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "0,0,0";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(TypedCompare(propertyBag, "PWFPrcDead", true) != 0)
			{
				return false;
			}
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class BusinessProcessDiagramPWFPrcSndEmlResolver : BusinessProcessDiagramResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
            return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

	}

	/// <summary>
	/// Declares no default or visibility itself; the factory registers a late-bound default
	/// resolver for this property.
	/// </summary>
	internal sealed class BusinessProcessDiagramPWFDefaultNotificationTemplateResolver : BusinessProcessDiagramResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	internal sealed class BusinessProcessDiagramPWFPrcSendNotificationOnDeployResolver : BusinessProcessDiagramResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// This value is what the deploy-template resolver below compares against false to
			// decide its visibility.
			value = false;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}

	}

	internal sealed class BusinessProcessDiagramPWFPrcDeployNotificationTemplateResolver : BusinessProcessDiagramResourceResolverBase, IVisibleResolver
	{
		readonly static string[] m_dependencies = new string [] {"PWFPrcSendNotificationOnDeploy"};

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The test is the reverse of the deadline resolvers. The property is hidden when the
			// comparison against false returns 0 and shown for any other result.
			if(TypedCompare(propertyBag, "PWFPrcSendNotificationOnDeploy", false) == 0)
				return false;
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// This and each PWFOn resolver that follows add nothing but a null dependency list. Anything
	/// else they do comes from the base class.
	/// </summary>
	internal sealed class BusinessProcessDiagramPWFOnActionPerformedResolver : BusinessProcessDiagramResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	internal sealed class BusinessProcessDiagramPWFOnDataChangeResolver : BusinessProcessDiagramResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	internal sealed class BusinessProcessDiagramPWFOnDeadlineResolver : BusinessProcessDiagramResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	internal sealed class BusinessProcessDiagramPWFOnWarningResolver : BusinessProcessDiagramResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	internal sealed class BusinessProcessDiagramPWFOnNewInstanceResolver : BusinessProcessDiagramResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	internal sealed class BusinessProcessDiagramPWFOnPriorityChangeResolver : BusinessProcessDiagramResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	internal sealed class BusinessProcessDiagramPWFOnResourceNonAvailableResolver : BusinessProcessDiagramResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	internal sealed class BusinessProcessDiagramPWFOnStateChangeResolver : BusinessProcessDiagramResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	internal sealed class BusinessProcessDiagramPWFOnUnsatisfiedConditionResolver : BusinessProcessDiagramResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}
	
}
