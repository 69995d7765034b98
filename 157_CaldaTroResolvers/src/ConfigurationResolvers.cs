/*
 * Declares property resolvers for C# generation and deployment settings, most of which implement
 * small capability interfaces: a fixed default, a visibility or applicability test against other
 * properties in the bag, a read-only test, and a closed list of named values. Resolvers with value
 * lists keep a static ValuesItem array, route name and value lookups through the inherited
 * GetValue and GetName helpers, and sometimes filter what GetValues offers through their own
 * IsValid. The tests read other properties through inherited compare helpers, treating a zero
 * result as a match, and GetDependencies returns a static array of property names or null.
 * DEPLOY_CLOUD, IS_WEB_GEN, REMOTE_CALLS and SEARCHABLE act as switches that show, hide, lock or
 * enable the other settings.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using static CaldaTro.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// This property stores the value of html content compression flag at deployment time.
	/// </summary>
	internal sealed class CSHARPCOMPRESS_HTMLResolver:CSHARPResourceResolverBase,IDefaultResolver,IValidResolver,IVisibleResolver,IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default "Yes" is one of the entries in m_values, so GetNameFromValue can map it
			// to a display name.
			value = "Yes";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The property is hidden only when all three checks miss: IS_WEB_GEN is not true and
			// REMOTE_CALLS is neither HTTP_STATELESS nor HTTP_STATEFUL. For example, IS_WEB_GEN
			// false with REMOTE_CALLS set to HTTP_STATEFUL makes the third compare return 0, so
			// the property stays visible.
			if(TypedCompare(propertyBag,"IS_WEB_GEN",true) != 0 &&
				Compare(propertyBag,"REMOTE_CALLS","HTTP_STATELESS") != 0 &&
				Compare(propertyBag,"REMOTE_CALLS","HTTP_STATEFUL") != 0)
				return false;
			return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
		// Only the UMPV entry fails this check, so "Yes" and "No" are the only values it accepts.
		if(TypedCompare(propertyBag,value,"UMPV") == 0) // Use Model/Module Properties Value
				return false;
			return true;
		}
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Filtering m_values through IsValid means the offered list holds two of its three
			// entries, "Yes" and "No". The name lookups below still search the full array, so UMPV
			// can still be resolved by name.
			return CaldaTro.Common.Resolvers.ResolverBase.Where(m_values, delegate(ValuesItem v) { return IsValid(propertyBag,v.Value);});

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

		/// <summary>
		/// Each ValuesItem pairs a stored value with its display name. GetValueFromName,
		/// GetNameFromValue and GetValues all read this array.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem( "Yes","Yes" )
															 , new ValuesItem( "No","No" )
															 , new ValuesItem("UMPV","Use Environment property value")};
		/// <summary>
		/// Lists the two properties that IsVisible reads.
		/// </summary>
		private static string[] m_dependencies = new string[]{ "IS_WEB_GEN","REMOTE_CALLS" };
	}

	/// <summary>
	/// This property stores the value of the help URL that will be used in the deployed system.
	/// </summary>
	internal sealed class CSHARPHELPURLResolver:CSHARPResourceResolverBase,IDefaultResolver,IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Help";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Uses the same visibility rule as the compression flag: the help URL is shown when
			// web generation is on or remote calls use either HTTP mode.
			if(TypedCompare(propertyBag,"IS_WEB_GEN",true) != 0 && 
				Compare(propertyBag,"REMOTE_CALLS","HTTP_STATELESS") != 0 &&
				Compare(propertyBag,"REMOTE_CALLS","HTTP_STATEFUL") != 0) 
				return false;
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static string[] m_dependencies = new string[]{ "IS_WEB_GEN","REMOTE_CALLS" };
	}

	/// <summary>
	/// Compiler selected to be used in the generation
	/// </summary>
	internal sealed class CSHARPCompilerResolver:CSHARPResourceResolverBase
	{
		public string[] GetDependencies()
		{
			// Returns null rather than an empty array. The class implements no capability
			// interface of its own, so only members inherited from CSHARPResourceResolverBase add
			// behavior.
			return null;
		}
	}

	/// <summary>
	/// Options for the reorganization process
	/// </summary>
	internal sealed class CSHARPReorganizationOptionsResolver:CSHARPResourceResolverBase,IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is a single option string. Several options go into one space-separated
			// string, as the Create DataBase default shows.
			value = "-nogui";
			return true;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Options for the Create DataBase process
	/// </summary>
	internal sealed class CSHARPCreateDataBaseOptionsResolver:CSHARPResourceResolverBase,IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "-nogui -noverifydatabaseschema";
			return true;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}

	#region VS.NET Deployment
	/// <summary>
	/// This property stores whether the application is deployed to the cloud.
	/// </summary>
	internal sealed class CSHARPDEPLOY_CLOUDResolver:CSHARPResourceResolverBase,IDefaultResolver,IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "No";
			return true;
		}
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Unlike the filtered resolvers, this returns the whole array, so both "Yes" and "No"
			// are offered.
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
		/// <summary>
		/// The stored values "Yes" and "No" are the strings that other resolvers compare
		/// DEPLOY_CLOUD against, so renaming them would change those checks.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem( "Yes","Yes" )
															 , new ValuesItem( "No","No" )};
	}

	/// <summary>
	/// This resolver is used fot a dummy property to force visual studio host to get refreshed (See CSharpDeployCloudSettingsModified).
	/// We need to force the host to get refreshed as the retarget might have been modified (See CSharpDeployCloudModified).
	/// </summary>
	internal sealed class CSHARPDeployCloudSettingsChangedResolver : CSHARPResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is a boolean false, not the "Yes"/"No" strings used by other properties.
			value = false;

			return true;
		}
		/// <summary>
		/// Always read-only and always hidden, so the user never sees or edits this property. Only
		/// its applicability follows DEPLOY_CLOUD.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// The property applies only when DEPLOY_CLOUD equals "Yes". Any other value, including
			// "No", makes it not applicable.
			if (TypedCompare(propertyBag, "DEPLOY_CLOUD", "Yes") == 0)
			{
				return true;
			}
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		private static string[] m_dependencies = new string[] { "DEPLOY_CLOUD" };
	}

	/// <summary>
	/// This property stores the value of where the deployment cloud will be stored.
	/// </summary>
	internal sealed class CSHARPDEPLOY_WEBROOTResolver:CSHARPResourceResolverBase,IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Shown only when DEPLOY_CLOUD is "Yes". This is the reverse of the web server choice,
			// which is hidden in exactly that case.
			if(TypedCompare(propertyBag,"DEPLOY_CLOUD","Yes") != 0) 
				return false;
			return true;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		private static string[] m_dependencies = new string[]{"DEPLOY_CLOUD"};
	}

	/// <summary>
	/// This property stores the value of where the deployment cloud virtual directory.
	/// </summary>
	internal sealed class CSHARPDEPLOY_CLOUD_VIRTUAL_DIRECTORYResolver:CSHARPResourceResolverBase,IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Uses the same rule as the web root location: the virtual directory is visible only
			// when DEPLOY_CLOUD is "Yes".
			if(TypedCompare(propertyBag,"DEPLOY_CLOUD","Yes") != 0) 
				return false;
			return true;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		private static string[] m_dependencies = new string[]{"DEPLOY_CLOUD"};
	}

	/// <summary>
	/// This property stores the value of web server to be used at execution time.
	/// </summary>
	internal sealed class CSHARPidWebServerResolver:CSHARPResourceResolverBase,IValidResolver,IVisibleResolver,IValuesResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The web server choice is hidden when DEPLOY_CLOUD is "Yes" and shown for any other
			// value.
			if(TypedCompare(propertyBag,"DEPLOY_CLOUD","Yes") == 0) 
				return false;
			return true;
		}
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
		// The WEBRICK and APACHE entries are rejected here, so only the first three entries of
		// m_values pass.
		if(TypedCompare(propertyBag,value,"idWebServer_WEBRICK") == 0) 
				return false;
			if(TypedCompare(propertyBag,value,"idWebServer_APACHE") == 0) 
				return false;
			return true;
		}
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// The offered list is filtered through IsValid, so it yields the IIS, WEBDEV and
			// WEBDEV2 entries in array order. The two rejected entries can still be resolved by
			// name.
			return CaldaTro.Common.Resolvers.ResolverBase.Where(m_values, delegate(ValuesItem v) { return IsValid(propertyBag,v.Value);});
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
		private static ValuesItem[] m_values = new ValuesItem[] { 
																 new ValuesItem("idWebServer_IIS","Internet Information Server"),
																 new ValuesItem("idWebServer_WEBDEV","ASP.NET Development Web Server"),
																 new ValuesItem("idWebServer_WEBDEV2","WebDev.WebServer2"),
																 new ValuesItem("idWebServer_WEBRICK","Thin HTTP Server"),
																 new ValuesItem("idWebServer_APACHE","Apache HTTP Server")
															 };
		private static string[] m_dependencies = new string[]{"DEPLOY_CLOUD"};
	}

	/// <summary>
	/// This property stores the value of IIS version running in the dev environment.
	/// </summary>
	internal sealed class CSHARPIIS_VERSIONResolver:CSHARPResourceResolverBase,IApplyResolver,IValuesResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// The IIS version applies when the chosen web server is IIS or when deploying to the
			// cloud. Either condition is enough, so a cloud deployment needs it even though the
			// web server property is hidden then.
			if(TypedCompare(propertyBag,"idWebServer","idWebServer_IIS") == 0 || TypedCompare(propertyBag,"DEPLOY_CLOUD","Yes") == 0)
				return true;
			return false;
		}
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Returns all three versions unfiltered, because this class has no IsValid.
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
		private static ValuesItem[] m_values = new ValuesItem[] { 
																 new ValuesItem("idIIS_VERSION_IIS8","IIS8"),
																 new ValuesItem("idIIS_VERSION_IIS7","IIS7"),
																 new ValuesItem("idIIS_VERSION_IIS6","IIS6 or lower")
															 };
		/// <summary>
		/// Lists the two properties that IsApplicable reads.
		/// </summary>
		private static string[] m_dependencies = new string[]{"idWebServer","DEPLOY_CLOUD"};
	}

	/// <summary>
	/// This property stores the value of web root acording to the script language.
	/// </summary>
	internal sealed class CSHARPWebRootResolver:CSHARPResourceResolverBase,IDefaultResolver, IReadOnlyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// This default stays in effect only while the property is editable. Once DEPLOY_CLOUD
			// is "Yes", IsReadOnly locks the field.
			value = "http://localhost/services/";
			return true;
		}
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// The web root becomes read-only only for cloud deployment. For any other DEPLOY_CLOUD
			// value it stays editable.
			if (TypedCompare(propertyBag, "DEPLOY_CLOUD", "Yes") == 0)
				return true;
			return false;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		private static string[] m_dependencies = new string[] { "DEPLOY_CLOUD" };
	}
	#endregion

	#region VS.NET Generation language specific resolvers
	/// <summary>
	/// Resolves the searchable flag: the default "0" means false, the property is hidden when the
	/// context marks the object as not a business component, and GetValues offers "1" and "0" but
	/// drops UMPV through IsValid.
	/// </summary>
	internal sealed class CSHARPSEARCHABLEResolver : CSHARPResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "0";
			return true;
		}

		public bool IsVisible (IPropertyBag propertyBag)
		{
			// This reads idISBUSINESSCOMPONENT through CompareFromContext rather than
			// TypedCompare, and a zero result (meaning "0") hides the property.
			if (CompareFromContext(propertyBag, "idISBUSINESSCOMPONENT", "0") == 0)
				return false;

			return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if(TypedCompare(propertyBag,value,"UMPV") == 0) // Use Model/Module Properties Value
				return false;
			return true;
		}
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return CaldaTro.Common.Resolvers.ResolverBase.Where(m_values, delegate(ValuesItem v) { return IsValid(propertyBag,v.Value);});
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
			// Returns null even though IsVisible consults idISBUSINESSCOMPONENT.
			return null;
		}
		private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem( "1", "True" )
															 , new ValuesItem( "0", "False" )
															 , new ValuesItem( "UMPV","Use Environment property value")};
	}

	/// <summary>
	/// Chooses the search engine. The only value offered is the Lucene entry, which is also the
	/// default, and the choice is hidden unless the object is a business component with SEARCHABLE
	/// not set to "0".
	/// </summary>
	internal sealed class CSHARPSEARCH_ENGINEResolver : CSHARPResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "SEARCH_ENGINE_LUCENE";

			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The business-component check comes first. If it hides the property, SEARCHABLE is
			// not read.
			if (CompareFromContext(propertyBag, "idISBUSINESSCOMPONENT", "0") == 0)
				return false;

			// SEARCHABLE at its default "0" hides the engine choice, so with default settings this
			// property is not visible.
			if (TypedCompare(propertyBag, "SEARCHABLE", "0") == 0)
				return false;
			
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

		private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem( "SEARCH_ENGINE_LUCENE", "Lucene") };

		/// <summary>
		/// Names SEARCHABLE, which IsVisible reads through TypedCompare.
		/// </summary>
		private static string[] m_dependencies = new string[] { "SEARCHABLE" };
		}

	/// <summary>
	/// Supplies the Lucene index folder, with a default one directory above the working location.
	/// It is visible for business components but applies only when search is on and Lucene is the
	/// engine.
	/// </summary>
	internal sealed class CSHARPLUCENE_INDEX_DIRECTORYResolver : CSHARPResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = @"..\LuceneIndex";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (CompareFromContext(propertyBag, "idISBUSINESSCOMPONENT", "0") == 0)
				return false;

			return true;
		}

		public bool IsApplicable (IPropertyBag propertyBag)
		{
			// Both conditions must hold. With SEARCHABLE at its default "0" the directory does not
			// apply, whatever SEARCH_ENGINE holds.
			if (TypedCompare(propertyBag, "SEARCHABLE", "1") == 0 && TypedCompare(propertyBag, "SEARCH_ENGINE", "SEARCH_ENGINE_LUCENE") == 0)
				return true;

			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		/// <summary>
		/// Lists the two properties that IsApplicable compares.
		/// </summary>
		private static string[] m_dependencies = new string[] { "SEARCHABLE", "SEARCH_ENGINE" };
	}
	#endregion

}
