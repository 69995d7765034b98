/*
 * Sealed resolver classes answer per-property questions about an object's property bag: whether a
 * property is read-only, visible, valid, applicable, what its default is, and which values it may
 * take. Each class derives from WKPResourceResolverBase and implements only the resolver
 * interfaces it needs. Each method returns either a fixed answer or one found by comparing another
 * property (IsPrompt, IsMain, ObjIsStyle, ObjAlreadyPrivate, PrivateObject) or a context entry
 * (WEB_COMP, CALL_PROTOCOL) against a constant, and a zero comparison result counts as a match.
 * GetDependencies returns the property names a resolver's answers are tied to, or null. The list
 * resolvers keep a static ValuesItem table that feeds GetValues and both name/value lookups.
 */
using Jalnora.Common.Properties;
using Jalnora.Common.Properties.Types;
using CaldaTro.Common.Types;

namespace CaldaTro.Resolvers
{
	#region Global Properties Resolvers
	/// <summary>
	/// Resolver for the Name property: locked while the object is a prompt, and rejecting null or
	/// empty names.
	/// </summary>
	internal sealed class WKPNameResolver : WKPResourceResolverBase, IReadOnlyResolver, IValidResolver
	{
		/// <summary>
		/// Names the one property IsReadOnly reads; GetDependencies hands back this same static
		/// array on every call.
		/// </summary>
		private static string[] m_dependencies = new string[] { "IsPrompt" };
		/// <summary>
		/// Read-only exactly when IsPrompt compares equal to true (result 0); any other comparison
		/// result leaves the name editable.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (0 == TypedCompare(propertyBag , "IsPrompt" , true))
			{
				return true;
			}

			return false;
		}
		/// <summary>
		/// The candidate value is checked against null first and then against the empty string, and
		/// a zero result from either rejects it. Example: "" passes the null check, matches the
		/// second and returns false, while "Orders" matches neither and returns true.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (0 == Compare(propertyBag, value, null))
			{
				return false;
			}

			if (0 == TypedCompare(propertyBag, value, ""))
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

	/// <summary>
	/// Resolver for Description, with no checks of its own beyond declaring Name as its dependency.
	/// </summary>
	internal sealed class WKPDescriptionResolver : WKPResourceResolverBase
	{
		private static string[] m_dependencies = new string[] { "Name"};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Resolver for Key: always read-only and always hidden, so its answers never change with other
	/// properties.
	/// </summary>
	internal sealed class WKPKeyResolver : WKPResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			// Null rather than an empty array marks that no dependencies are declared; the same
			// convention recurs in the resolvers that follow.
			return null;
		}
	}

	/// <summary>
	/// Resolver for ObjIsStyle: hidden, read-only and defaulting to false. The IsMain and
	/// PrivateObject resolvers read this flag to decide their own state.
	/// </summary>
	internal sealed class WKPObjIsStyleResolver : WKPResourceResolverBase, IReadOnlyResolver, IDefaultResolver, IVisibleResolver
	{
		/// <summary>
		/// Returning true signals that a default exists; the out value is the boxed bool false.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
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
	/// Resolver for Folder that adds nothing to the base behaviour and declares no dependencies.
	/// </summary>
	internal sealed class WKPFolderResolver : WKPResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	
	/// <summary>
	/// Resolver for IsMain: defaults to false, is locked and hidden for style objects, is hidden
	/// when the WEB_COMP context entry is "Master", and cannot take true in that same context.
	/// </summary>
	internal sealed class WKPIsMainResolver : WKPResourceResolverBase, IReadOnlyResolver, IDefaultResolver, IVisibleResolver, IValidResolver
	{
		/// <summary>
		/// Lists only ObjIsStyle; the WEB_COMP checks in IsVisible and IsValid go through
		/// TypedCompareFromContext instead of a property of the bag.
		/// </summary>
		private static string[] m_dependencies = new string[] { "ObjIsStyle" };
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
		/// <summary>
		/// Locked only when ObjIsStyle compares equal to true; false or any other value leaves
		/// IsMain editable.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if(0 == TypedCompare(propertyBag, "ObjIsStyle", true))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// There are two independent reasons to hide, checked in order: a style object first, then
		/// a WEB_COMP context equal to "Master". The property is shown only when neither matches.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(0 == TypedCompare(propertyBag , "ObjIsStyle", true))
			{
				return false;
			}
			if(0 == TypedCompareFromContext(propertyBag, "WEB_COMP", "Master"))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Rejection needs both conditions: the new value equals true and WEB_COMP is "Master".
		/// Example: true under "Master" returns false; false under "Master", or true under any
		/// other WEB_COMP value, returns true.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if(0 == TypedCompare(propertyBag ,value , true) && 0 == TypedCompareFromContext(propertyBag, "WEB_COMP", "Master"))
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
	/// <summary>
	/// Resolver for Signatures: hidden and read-only, with an empty string rather than null as its
	/// default and no dependencies.
	/// </summary>
	internal sealed class WKPSignaturesResolver : WKPResourceResolverBase, IReadOnlyResolver, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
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
	/// Resolver for PublicMethods, set up the same way as Signatures: hidden, read-only and
	/// defaulting to an empty string.
	/// </summary>
	internal sealed class WKPPublicMethodsResolver : WKPResourceResolverBase, IReadOnlyResolver, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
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
	/// Resolver for IsPrompt: hidden with a false default; it implements no read-only check. The
	/// Name, IsUserPrompt and PMPTAssocTable resolvers read this flag.
	/// </summary>
	internal sealed class WKPIsPromptResolver : WKPResourceResolverBase, IDefaultResolver, IVisibleResolver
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
	/// Resolver for IsUserPrompt: always read-only, default false, and visible according to
	/// IsPrompt.
	/// </summary>
	internal sealed class WKPIsUserPromptResolver : WKPResourceResolverBase, IReadOnlyResolver, IDefaultResolver, IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "IsPrompt" };
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}

		/// <summary>
		/// Hidden only when IsPrompt compares equal to false. Example: IsPrompt = true does not
		/// match false, so the method returns true and the property is shown.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (0 == TypedCompare(propertyBag , "IsPrompt" , false))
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

	/// <summary>
	/// Resolver for HelpKeyword: hidden, with a default taken from ObjectFlags.APPROVED.
	/// </summary>
	internal sealed class WKPHelpKeywordResolver : WKPResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The cast stores the default as a boxed int, not as an ObjectFlags value, so readers
			// of the default receive an int.
			value = (int)ObjectFlags.APPROVED;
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
	/// Resolver para la propiedad que indica si existe una tabla asociada a un prompt
	/// </summary>
	internal sealed class WKPPMPTAssocTableResolver : WKPResourceResolverBase, IReadOnlyResolver, IApplyResolver
	{
		/// <summary>
		/// IsPrompt is declared because IsApplicable's answer follows it.
		/// </summary>
		private static string[] m_dependencies = new string[] { "IsPrompt"};
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}
		/// <summary>
		/// Applies only when IsPrompt compares equal to true, so non-prompt objects get false here;
		/// the property stays read-only either way.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (0 == TypedCompare(propertyBag, "IsPrompt", true))
			{
				return true;
			}

			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	
	/// <summary>
	/// Resolver for VALLEVAN_METADATA: hidden, with an empty-string default and no dependencies.
	/// </summary>
	internal sealed class WKPVALLEVAN_METADATAResolver : WKPResourceResolverBase, IDefaultResolver, IVisibleResolver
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
	
	/// <summary>
	/// Resolver for OBJECT_METADATA; like VALLEVAN_METADATA it is hidden, defaults to an empty
	/// string and has no read-only check.
	/// </summary>
	internal sealed class WKPOBJECT_METADATAResolver : WKPResourceResolverBase, IDefaultResolver, IVisibleResolver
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

	/// <summary>
	/// Resolver for DKL_DEPENDENCIES_PROPS, hidden with an empty-string default; without
	/// IReadOnlyResolver it carries no lock of its own.
	/// </summary>
	internal sealed class WKPDKL_DEPENDENCIES_PROPSResolver : WKPResourceResolverBase, IDefaultResolver, IVisibleResolver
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

	/// <summary>
	/// Resolver for VALLEVAN_TYPE: hidden, with a numeric default instead of the string defaults of
	/// the neighbouring metadata resolvers.
	/// </summary>
	internal sealed class WKPVALLEVAN_TYPEResolver : WKPResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The enum member is cast to int, so the stored default is a boxed int rather than a
			// MetadataMethodImplTypes value.
			value = (int)Jalnora.Architecture.Common.MetadataMethodImplTypes.Unknow;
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
	/// Resolver for WORKFLOW_METADATA, hidden with an empty-string default and no dependencies.
	/// </summary>
	internal sealed class WKPWORKFLOW_METADATAResolver : WKPResourceResolverBase, IDefaultResolver, IVisibleResolver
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
	
	/// <summary>
	/// Resolver for USER_METADATA, set up the same way as WORKFLOW_METADATA.
	/// </summary>
	internal sealed class WKPUSER_METADATAResolver : WKPResourceResolverBase, IDefaultResolver, IVisibleResolver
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

	/// <summary>
	/// Resolver for DKL_CUSTOM_PROPERTIES: hidden, with an empty-string default.
	/// </summary>
	internal sealed class WKPDKL_CUSTOM_PROPERTIESResolver : WKPResourceResolverBase, IDefaultResolver, IVisibleResolver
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

	/// <summary>
	/// Resolver for DKL_BUILTIN_PROPERTIES, matching DKL_CUSTOM_PROPERTIES: hidden with an
	/// empty-string default.
	/// </summary>
	internal sealed class WKPDKL_BUILTIN_PROPERTIESResolver : WKPResourceResolverBase, IDefaultResolver, IVisibleResolver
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

	/// <summary>
	/// Resolver for Theme: always hidden; it supplies no default and no read-only check.
	/// </summary>
	internal sealed class WKPThemeResolver : WKPResourceResolverBase, IVisibleResolver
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
	/// Resolver for AppTitle: locked and hidden when IsMain compares equal to false. The AppIcon,
	/// AppLocation and AppGenerator resolvers follow the same IsMain rule.
	/// </summary>
	internal sealed class WKPAppTitleResolver : WKPResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		/// <summary>
		/// The IsMain dependency matches the property that both IsReadOnly and IsVisible read.
		/// </summary>
		private static string[] m_dependencies = new string[] { "IsMain" };
		/// <summary>
		/// Example: IsMain = false matches, so the title is read-only; IsMain = true does not
		/// match, and the title is editable.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (0 == TypedCompare(propertyBag, "IsMain", false))
			{
				return true;
			}

			return false;
		}
		/// <summary>
		/// Hidden when IsMain compares equal to false and shown otherwise, so visibility and the
		/// read-only state change together.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(0 == TypedCompare(propertyBag , "IsMain" , false))
			{
				return false;
			}
			if (0 == TypedCompare(propertyBag, "IsMain", false))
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

	/// <summary>
	/// Resolver for AppIcon, with the same IsMain-driven read-only and visibility rules as
	/// AppTitle.
	/// </summary>
	internal sealed class WKPAppIconResolver : WKPResourceResolverBase ,IReadOnlyResolver, IVisibleResolver
	{
		
		private static string[] m_dependencies = new string[] { "IsMain" };
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (0 == TypedCompare(propertyBag, "IsMain", false))
			{
				return true;
			}

			return false;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(0 == TypedCompare(propertyBag , "IsMain" , false))
			{
				return false;
			}
			if(0 == TypedCompare(propertyBag , "IsMain" , false))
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

	/// <summary>
	/// Resolver for AppLocation: like AppTitle it follows IsMain, and it is also hidden when the
	/// CALL_PROTOCOL context entry is "EJB".
	/// </summary>
	internal sealed class WKPAppLocationResolver : WKPResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "IsMain" };
		/// <summary>
		/// The read-only state depends on IsMain alone; CALL_PROTOCOL affects only visibility.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (0 == TypedCompare(propertyBag, "IsMain", false))
			{
				return true;
			}

			return false;
		}
		/// <summary>
		/// The context check runs after the IsMain checks, so even a main object is hidden when
		/// CALL_PROTOCOL is "EJB". That context entry is read directly and does not appear in the
		/// dependencies.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (0 == TypedCompare(propertyBag, "IsMain", false))
			{
				return false;
			}
			if (0 == TypedCompare(propertyBag, "IsMain", false))
			{
				return false;
			}
			if (0 == TypedCompareFromContext(propertyBag, "CALL_PROTOCOL", "EJB"))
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

	/// <summary>
	/// Resolver for AppGenerator, which follows IsMain for both its read-only state and its
	/// visibility and has no context check.
	/// </summary>
	internal sealed class WKPAppGeneratorResolver : WKPResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "IsMain" };
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (0 == TypedCompare(propertyBag, "IsMain", false))
			{
				return true;
			}

			return false;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (0 == TypedCompare(propertyBag, "IsMain", false))
			{
				return false;
			}
			if (0 == TypedCompare(propertyBag, "IsMain", false))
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
	
	#endregion

	#region User Properties Resolvers
	/// <summary>
	/// Resolver for ObjAlreadyPrivate: hidden, read-only and defaulting to false. The PrivateObject
	/// resolver reads it to lock itself.
	/// </summary>
	internal sealed class WKPObjAlreadyPrivateResolver : WKPResourceResolverBase, IReadOnlyResolver, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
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
	/// Resolver for PrivateObject: defaults to false and is locked once the object is already
	/// private or is a style object.
	/// </summary>
	internal sealed class WKPPrivateObjectResolver : WKPResourceResolverBase, IReadOnlyResolver, IDefaultResolver, IVisibleResolver
	{
		/// <summary>
		/// IsReadOnly reads both properties; ObjIsStyle is also read by IsVisible.
		/// </summary>
		private static string[] m_dependencies = new string[] { "ObjAlreadyPrivate", "ObjIsStyle"};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
		/// <summary>
		/// The checks run in order, and either match locks the property: ObjAlreadyPrivate = true
		/// returns true before ObjIsStyle is looked at. The property is editable only when neither
		/// compares equal to true.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (0 == TypedCompare(propertyBag, "ObjAlreadyPrivate", true))
			{
				return true;
			}
			if (0 == TypedCompare(propertyBag, "ObjIsStyle", true))
			{
				return true;
			}
			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			
			return 0 == TypedCompare(propertyBag, "ObjIsStyle", true) && false;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Resolver for ObjCopyright: always read-only, and hidden while PrivateObject is "false".
	/// </summary>
	internal sealed class WKPObjCopyrightResolver : WKPResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "PrivateObject" };
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}
		/// <summary>
		/// Compare is given the string "false" here rather than a bool. A zero result hides the
		/// property, and any other result shows it.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (0 == Compare(propertyBag, "PrivateObject", "false"))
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
	/// <summary>
	/// Resolver for ObjBuyer, always read-only, with the same PrivateObject-driven visibility as
	/// ObjCopyright.
	/// </summary>
	internal sealed class WKPObjBuyerResolver : WKPResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "PrivateObject" };
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (0 == Compare(propertyBag, "PrivateObject", "false"))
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
	/// <summary>
	/// Resolver for ObjPurpose, the third PrivateObject-dependent resolver; it is shown only when
	/// PrivateObject does not compare equal to "false".
	/// </summary>
	internal sealed class WKPObjPurposeResolver : WKPResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "PrivateObject" };
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (0 == Compare(propertyBag, "PrivateObject", "false"))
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
	
	/// <summary>
	/// Resolver for DKL_PERMISSION_BASE_ID: hidden, defaulting to ModuleTypes.Generator stored as
	/// an int.
	/// </summary>
	internal sealed class WKPDKL_PERMISSION_BASE_IDResolver : WKPResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = (int)ModuleTypes.Generator;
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
	/// Resolver for DKL_ROLES: hidden, with an empty-string default.
	/// </summary>
	internal sealed class WKPDKL_ROLESResolver : WKPResourceResolverBase, IDefaultResolver, IVisibleResolver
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



	/// <summary>
	/// Resolver for LOADALL, a list with two choices, "NO" and "YES", defaulting to "NO".
	/// </summary>
	internal sealed class WKPLOADALLResolver : WKPResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// The default "NO" matches the first argument of the first item. This one static table
		/// feeds GetValues and both lookups, so adding an item makes it available to all three at
		/// once.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("NO", "Load on request"),new ValuesItem("YES", "Load all records")};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "NO";
			return true;
		}
		public System.Collections.Generic.IEnumerable<Jalnora.Common.Properties.ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}
		/// <summary>
		/// Both lookups delegate to the base GetValue and GetName helpers over m_values rather than
		/// keeping a separate mapping.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}
		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}
		/// <summary>
		/// Reports false for non-exclusive value support; every list resolver in this file does the
		/// same.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Resolver for LOAD: a "YES"/"NO" list defaulting to "YES", with the default placed as the
	/// first item.
	/// </summary>
	internal sealed class WKPLOADResolver : WKPResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("YES", "Yes"),new ValuesItem("NO", "No")};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "YES";
			return true;
		}
		public System.Collections.Generic.IEnumerable<Jalnora.Common.Properties.ValuesItem> GetValues(IPropertyBag propertyBag)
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
			return null;
		}
	}

	/// <summary>
	/// Resolver for CANCEL, with the same values and default as LOAD but its own separate static
	/// array.
	/// </summary>
	internal sealed class WKPCANCELResolver : WKPResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("YES", "Yes"),new ValuesItem("NO", "No")};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "YES";
			return true;
		}
		public System.Collections.Generic.IEnumerable<Jalnora.Common.Properties.ValuesItem> GetValues(IPropertyBag propertyBag)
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
			return null;
		}
	}

	/// <summary>
	/// Resolver for REFRESH: "COND" or "ALL", defaulting to "COND".
	/// </summary>
	internal sealed class WKPREFRESHResolver : WKPResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("COND", "Only when variables in conditions change"),new ValuesItem("ALL", "When any variable changes")};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "COND";
			return true;
		}
		public System.Collections.Generic.IEnumerable<Jalnora.Common.Properties.ValuesItem> GetValues(IPropertyBag propertyBag)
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
			return null;
		}
	}

	/// <summary>
	/// Resolver for WHENREFRESH: "FOCUS" or "CHANGE", defaulting to "FOCUS".
	/// </summary>
	internal sealed class WKPWHENREFRESHResolver : WKPResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("FOCUS", "When a grid receives focus"),new ValuesItem("CHANGE", "While variables are being modified")};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "FOCUS";
			return true;
		}
		public System.Collections.Generic.IEnumerable<Jalnora.Common.Properties.ValuesItem> GetValues(IPropertyBag propertyBag)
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
			return null;
		}
	}

	/// <summary>
	/// Resolver for REFRESH_TOUT, with no default, value list or visibility rule.
	/// </summary>
	internal sealed class WKPREFRESH_TOUTResolver : WKPResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Resolver for REFRESH_TOUT_TRIG: "ALL" or "FOCUS", defaulting to "ALL". These strings also
	/// appear in REFRESH and WHENREFRESH, but each resolver looks them up only in its own table.
	/// </summary>
	internal sealed class WKPREFRESH_TOUT_TRIGResolver : WKPResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("ALL", "Always"),new ValuesItem("FOCUS", "Only when the object has the focus")};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "ALL";
			return true;
		}
		public System.Collections.Generic.IEnumerable<Jalnora.Common.Properties.ValuesItem> GetValues(IPropertyBag propertyBag)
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
			return null;
		}
	}

	/// <summary>
	/// Resolver for CFMTRN, whose values are the mixed-case "No" and "Yes", unlike the upper-case
	/// "YES"/"NO" of LOAD and CANCEL. The default "No" matches the first item.
	/// </summary>
	internal sealed class WKPCFMTRNResolver : WKPResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("No", "No"),new ValuesItem("Yes", "Yes")};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "No";
			return true;
		}
		public System.Collections.Generic.IEnumerable<Jalnora.Common.Properties.ValuesItem> GetValues(IPropertyBag propertyBag)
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
			return null;
		}
	}

	#endregion
}
