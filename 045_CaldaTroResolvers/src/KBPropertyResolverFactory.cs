using System;
using System.Collections.Generic;
using System.Drawing;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Resolvers;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Forms;
using ObjClass = CaldaTro.Resolvers.VariableObjClass;

namespace CaldaTro.Resolvers
{
	#region TeamDev lock

	internal sealed class KBServerTeamDevLockModelResolver : KBResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver, IValuesResolver
	{
		/// <summary>
		/// The value is always "Yes" whatever the property bag holds.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// NO CAMBIAR. Si se comparte la KB dentro del contexto de una organización se guarda como "Yes"; si no, no se define (lo que equivale a "No")
			value = "Yes";
			return true;
		}

		/// <summary>
		/// The property is always read-only, so the default above is the only value the user sees
		/// applied.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		/// <summary>
		/// The default "Yes" must match one of these names exactly. The property is hidden and
		/// read-only, so the user never picks from this list and only the default applies.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("Yes", "Merge objects when Updating from Server"),
			new ValuesItem("No", "Force lock of objects before editing"),
		};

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

		/// <summary>
		/// Exactly one lock model applies; the values cannot be combined.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		/// <summary>
		/// A null result means no other property affects this value.
		/// </summary>
		public string[] GetDependencies()
		{
			// this value is readonly
			return null;
		}
	}

	#endregion

	#region IDE Language

	/// <summary>
	/// Only the visibility rule lives here; the default comes from IdeLanguageDefaultResolver.
	/// </summary>
	internal sealed class KBIDELanguageResolver : KBResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// We do this because this value is set on Architecture and we don't want to propagate too many modifications to Elderen
			return false;
		}

		public string[] GetDependencies()
		{
			// this value is default
			return null;
		}
	}

	#endregion

	#region GxWikiServerList

	/// <summary>
	/// Hidden only; the list is supplied elsewhere and not shown here.
	/// </summary>
	internal sealed class KBGxWikiServerListResolver : KBResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// We do this because this value is set on Architecture and we don't want to propagate too many modifications to Elderen
			return false;
		}

		public string[] GetDependencies()
		{
			// this value is default
			return null;
		}
	}
	#endregion

	#region ConversionNumber

	/// <summary>
	/// Hidden only; there is no default or read-only rule, so the value comes from elsewhere.
	/// </summary>
	internal sealed class KBConversionNumberResolver : KBResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// We do this because this value is pseudo read-only.
			return false;
		}

		public string[] GetDependencies()
		{
			// this value is default
			return null;
		}
	}
	#endregion

	#region KBStartupSettingsResolver

	/// <summary>
	/// Hidden only; there is no default resolver, so the stored value is kept as is.
	/// </summary>
	internal sealed class KBKBStartupSettingsResolver : KBResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// We do this because this value is not standarizable and it is very technical
			return false;
		}

		public string[] GetDependencies()
		{
			// this value is default
			return null;
		}
	}
	#endregion

	#region AUTORESIZE_SIZE

	/// <summary>
	/// The user picks the sizing source, so this property stays visible and editable.
	/// </summary>
	internal sealed class KBAUTORESIZE_SIZEResolver : KBResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// This default must be one of the names in m_values below, compared exactly.
			value = "CURRENT_TRANSLATION";
			return true;
		}


		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("MESSAGE_CODE", "Based on message code"),
			new ValuesItem("CURRENT_TRANSLATION", "Based on current translation"),
			new ValuesItem("LONGEST_TRANSLATION", "Based on longest available translation"),
		};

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
			// this value is default
			return null;
		}
	}
	#endregion

	#region KB Maximun Lenghth

	/// <summary>
	/// Registered under "WebMaximunEditLength", spelled as here. The key and the registration must
	/// match.
	/// </summary>
	internal sealed class KBWebMaximunEditLengthResolver : KBResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// These defaults are boxed ints, not strings, unlike the text defaults elsewhere in
			// this file.
			value = 80;
			return true;
		}

		public string[] GetDependencies()
		{
			// this value is default
			return null;
		}
	}

	internal sealed class KBWebMaximumSingleLineEditLengthResolver : KBResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 159;
			return true;
		}

		public string[] GetDependencies()
		{
			// this value is default
			return null;
		}
	}

	internal sealed class KBWebMaximumMultiLineEditLinesResolver : KBResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 10;
			return true;
		}

		public string[] GetDependencies()
		{
			// this value is default
			return null;
		}
	}

	internal sealed class KBWinMaximunEditLengthResolver : KBResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 60;
			return true;
		}

		public string[] GetDependencies()
		{
			// this value is default
			return null;
		}
	}

	internal sealed class KBWinMaximumSingleLineEditLengthResolver : KBResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 119;
			return true;
		}

		public string[] GetDependencies()
		{
			// this value is default
			return null;
		}
	}

	/// <summary>
	/// The Win multi-line default is 5 lines, half the Web default of 10.
	/// </summary>
	internal sealed class KBWinMaximumMultiLineEditLinesResolver : KBResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 5;
			return true;
		}

		public string[] GetDependencies()
		{
			// this value is default
			return null;
		}
	}

	/// <summary>
	/// 255 is the default edit length for reports, larger than the Web and Win defaults.
	/// </summary>
	internal sealed class KBReportMaximunEditLengthResolver : KBResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 255;
			return true;
		}

		public string[] GetDependencies()
		{
			// this value is default
			return null;
		}
	}

	internal sealed class KBReportMaximumMultiLineEditLinesResolver : KBResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 1;
			return true;
		}

		public string[] GetDependencies()
		{
			// this value is default
			return null;
		}
	}
	#endregion

	#region GxFormat

	internal sealed class KBGxFormatResolver : KBResourceResolverBase, IVisibleResolver, IValuesResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Text doesn't make sense on Hypertext variables
			if(TypedCompareFromContext(propertyBag,"AttType",(int)ObjClass.HyperText) == 0)
				return false;

			// Text doesn't make sense with objects (chart/webcomponent)
			if(TypedCompareFromContext(propertyBag,"AttType",(int)ObjClass.Object) == 0)
				return false;

			// Text doesn't make sense with Image variables
			if(TypedCompareFromContext(propertyBag,"AttType",(int)ObjClass.Image) == 0)
				return false;			



			return true;
		}


		/// <summary>
		/// These integer codes are the stored values. Each code must stay paired with its name, and
		/// a new format needs a new code rather than reusing one.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem(0, "Text"),
			new ValuesItem(1, "HTML"),
			new ValuesItem(2, "Raw HTML"),
            new ValuesItem(3, "Text with meaningful spaces")
			 };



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

		/// <summary>
		/// The value must be exactly one format, never a combination.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		/// <summary>
		/// Listing AttID ties this property to the attribute. Visibility itself reads AttType
		/// through the context.
		/// </summary>
		private static string[] m_dependencies = new string[] { "AttID" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	#endregion

	#region KBVersionRelatedResolver

	/// <summary>
	/// Hidden because the value is set by asking the user, not through the property grid.
	/// </summary>
	internal sealed class KBVersionRelatedResolver : KBResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// A boxed bool. The property is hidden, so only code that asks the user changes it
			// from false.
			value = false;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// We do this because this value is set asking to the user
			return false;
		}

		public string[] GetDependencies()
		{
			// this value is default
			return null;
		}
	}
	#endregion

	#region KBLinkedKBResolver

	/// <summary>
	/// Defaults to false and is hidden; it is only set through the user prompt.
	/// </summary>
	internal sealed class KBLinkedKBResolver : KBResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// We do this because this value is set asking to the user
			return false;
		}
		public string[] GetDependencies()
		{
			// this value is default
			return null;
		}
	}
	#endregion

	#region KBHostedKBResolver

	/// <summary>
	/// Defaults to false and is hidden; it is only set through the user prompt.
	/// </summary>
	internal sealed class KBHostedKBResolver : KBResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// We do this because this value is set asking to the user
			return false;
		}
		public string[] GetDependencies()
		{
			// this value is default
			return null;
		}
	}
	#endregion

	#region KBFromBCPResolver

	internal sealed class KBFromBCPResolver : KBResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Stays false unless set automatically, because the property is hidden.
			value = false;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			//We do this because this value is set automatically
			return false;
		}

		public string[] GetDependencies()
		{
			// this value is default
			return null;
		}
	}
	#endregion

	#region KBServerURIResolver

	internal sealed class KBServerURIResolver : KBResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// NO CAMBIAR. Si se comparte la KB dentro del contexto de una organización se guarda su ServerURI; si no, no se define (equivalente a una cadena en blanco)
			value = "";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// We do this because this value is set asking to the user
			return false;
		}

		public string[] GetDependencies()
		{
			// this value is default
			return null;
		}
	}
	#endregion

	#region KBRemoteKBResolver

	/// <summary>
	/// Hidden, with an empty default; set only through the user prompt.
	/// </summary>
	internal sealed class KBRemoteKBResolver : KBResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// NO CAMBIAR. Si se comparte la KB dentro del contexto de una organización se guarda su RemoteKB; si no, no se define (equivalente a una cadena en blanco)
			value = "";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// We do this because this value is set asking to the user
			return false;
		}

		public string[] GetDependencies()
		{
			// this value is default
			return null;
		}
	}
	#endregion

	#region KBRemoteVersionResolver

	/// <summary>
	/// Hidden, with an empty default; set only through the user prompt.
	/// </summary>
	internal sealed class KBRemoteVersionResolver : KBResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// NO CAMBIAR. Si se comparte la KB dentro del contexto de una organización se guarda su RemoteVersion; si no, no se define (equivalente a una cadena en blanco)
			value = "";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// We do this because this value is set asking to the user
			return false;
		}

		public string[] GetDependencies()
		{
			// this value is default
			return null;
		}
	}
	#endregion

	#region KBRemoteVersionIdResolver

	/// <summary>
	/// Hidden, with an int default of -1; set only through the user prompt.
	/// </summary>
	internal sealed class KBRemoteVersionIdResolver : KBResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// No cambiar
			value = -1;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// We do this because this value is set asking to the user
			return false;
		}

		public string[] GetDependencies()
		{
			// this value is default
			return null;
		}
	}
	#endregion

	#region KBRemoteKBGuidResolver

	/// <summary>
	/// No default resolver here, unlike the other remote connection properties.
	/// </summary>
	internal sealed class KBRemoteKBGuidResolver : KBResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// We do this because this value is set asking to the user
			return false;
		}

		public string[] GetDependencies()
		{
			// this value is readonly
			return null;
		}
	}
	#endregion

	#region KBDisconnectFromServerResolver

	internal sealed class KBDisconnectFromServerResolver : KBResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// We do this because this value is readonly
			return TypedCompare(propertyBag, "ServerURI", "") == 0 && false;
		}

		/// <summary>
		/// Listing ServerURI ties this property to it, so it is reconsidered when ServerURI
		/// changes.
		/// </summary>
		private static string[] m_dependencies = new string[] { "ServerURI" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	#endregion

	#region KB Category resolvers

	/// <summary>
	/// One property name may be registered in several tables to combine behaviours. For example,
	/// Name has a basic resolver, an after-set handler and a validity check.
	/// </summary>
	public sealed class KBPropertyResolverFactory : ResolverFactoryBase
	{
		public KBPropertyResolverFactory()
		{
			m_BasicResolvers.Add("Name", new KBNameResolver());
			m_AfterSetHandlersResolver.Add("Name", new ObjectNameAfterSetHandler());
			m_CustomValidResolver.Add("Name", new KBNameValidResolver());

			// Description takes its default from ObjectDescriptionResolver; the basic resolver
			// supplies the rest of its rules.
			m_CustomDefaultResolver.Add("Description", new ObjectDescriptionResolver());
			m_BasicResolvers.Add("Description", new KBDescriptionResolver());

			m_BasicResolvers.Add("HelpKeyword", new KBHelpKeywordResolver());

			m_BasicResolvers.Add("DKL_CUSTOM_PROPERTIES" ,new KBDKL_CUSTOM_PROPERTIESResolver());
			m_BasicResolvers.Add("DKL_OBJ_CUSTOM_PROPERTIES" ,new KBDKL_OBJ_CUSTOM_PROPERTIESResolver());
			m_BasicResolvers.Add("DKL_ROLES" ,new KBDKL_ROLESResolver());
			m_BasicResolvers.Add("DKL_BUILTIN_PROPERTIES" ,new KBDKL_BUILTIN_PROPERTIESResolver());

			m_BasicResolvers.Add("DKL_USE_TRN_REORG" ,new KBDKL_USE_TRN_REORGResolver());
			m_BasicResolvers.Add("DKL_CHECK_INTEGRITY" ,new KBDKL_CHECK_INTEGRITYResolver());
			m_BasicResolvers.Add("DKL_PRESERVE_CASING" ,new KBDKL_PRESERVE_CASINGResolver());
			m_BasicResolvers.Add("DKL_ACTIONS" ,new KBDKL_ACTIONSResolver());

			// MAX_NUMERIC_LEN is checked by its own validity resolver, separate from its basic
			// rules.
			m_CustomValidResolver.Add("MAX_NUMERIC_LEN", new MaxNumericLengthValidResolver());
			m_BasicResolvers.Add("MAX_NUMERIC_LEN" ,new KBMAX_NUMERIC_LENResolver());
			m_BasicResolvers.Add("STD_FUNC_SAVING" ,new KBSTD_FUNC_SAVINGResolver());
			m_BasicResolvers.Add("AttWidthScale", new KBAttWidthScaleResolver());
			m_BasicResolvers.Add("IMAGE_PATH" ,new KBIMAGE_PATHResolver());
			m_BasicResolvers.Add("VAR_WITH_UNDERSCORE" ,new KBVAR_WITH_UNDERSCOREResolver());

			// The basic resolver has no default for TranslateToLanguageId, so
			// KBLanguageDefaultResolver supplies it.
			m_CustomDefaultResolver.Add("TranslateToLanguageId", new KBLanguageDefaultResolver());
			m_BasicResolvers.Add ("TranslateToLanguageId", new KBTranslateToLanguageIdResolver());

			// The team lock model has both a KB-level and a server-level property, each with its
			// own resolver.
			m_BasicResolvers.Add ("TeamDevLockModel", new KBTeamDevLockModelResolver());
			m_BasicResolvers.Add ("ServerTeamDevLockModel", new KBServerTeamDevLockModelResolver());

			// The IDE language default comes from IdeLanguageDefaultResolver, while
			// KBIDELanguageResolver only hides the property.
			m_CustomDefaultResolver.Add ("IDELanguage", new IdeLanguageDefaultResolver());
			m_BasicResolvers.Add ("IDELanguage", new KBIDELanguageResolver());
			
			m_BasicResolvers.Add ("GxWikiServerList", new KBGxWikiServerListResolver());
			
			m_BasicResolvers.Add ("ConversionNumber", new KBConversionNumberResolver());
			m_BasicResolvers.Add ("KBStartupSettings", new KBKBStartupSettingsResolver());

			m_BasicResolvers.Add("AUTORESIZE_SIZE",new KBAUTORESIZE_SIZEResolver());

			m_BasicResolvers.Add("WebMaximunEditLength",new KBWebMaximunEditLengthResolver());			
			// The single-line defaults are twice the edit length minus one: 2×80−1 = 159 for Web
			// and 2×60−1 = 119 for Win. Keep that pairing if either number changes.
			m_BasicResolvers.Add("WebMaximumSingleLineEditLength",new KBWebMaximumSingleLineEditLengthResolver());
			m_BasicResolvers.Add("WebMaximumMultiLineEditLines",new KBWebMaximumMultiLineEditLinesResolver());

			m_BasicResolvers.Add("WinMaximunEditLength",new KBWinMaximunEditLengthResolver());
			m_BasicResolvers.Add("WinMaximumSingleLineEditLength",new KBWinMaximumSingleLineEditLengthResolver());			
			m_BasicResolvers.Add("WinMaximumMultiLineEditLines",new KBWinMaximumMultiLineEditLinesResolver());

			// Report has no single-line length setting, and its multi-line default is a single
			// line.
			m_BasicResolvers.Add("ReportMaximunEditLength",new KBReportMaximunEditLengthResolver());
			m_BasicResolvers.Add("ReportMaximumMultiLineEditLines",new KBReportMaximumMultiLineEditLinesResolver());

			// Also used for textblock!
			m_BasicResolvers.Add("GxFormat",new KBGxFormatResolver());

			m_BasicResolvers.Add("VersionRelated",new KBVersionRelatedResolver());

			m_BasicResolvers.Add("LinkedKB",new KBLinkedKBResolver());

			m_BasicResolvers.Add("HostedKB",new KBHostedKBResolver());

			m_BasicResolvers.Add("FromBCP",new KBFromBCPResolver());

			m_BasicResolvers.Add("ServerURI",new KBServerURIResolver());

			m_BasicResolvers.Add("RemoteKB",new KBRemoteKBResolver());

			m_BasicResolvers.Add("RemoteVersion",new KBRemoteVersionResolver());

			m_BasicResolvers.Add("RemoteVersionId",new KBRemoteVersionIdResolver());

			m_BasicResolvers.Add("RemoteKBGuid",new KBRemoteKBGuidResolver());

			m_BasicResolvers.Add("DisconnectFromServer",new KBDisconnectFromServerResolver());

			// This context resolver covers the shared dependencies that the per-property resolvers
			// read from the context.
			m_ContextResolver = new KBContextResolver();
		}

		#region KBContextResolver

		/// <summary>
		/// These context entries are the ones whose change makes dependent properties, such as
		/// GxFormat visibility through AttType, be evaluated again.
		/// </summary>
		private class KBContextResolver :	ContextResolverBase
		{
			// Types for several dependencies
			private string[] m_Dependencies = new String[] {
			 "IsStandardVariable",
			 "AttType"
		 };

			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
		}

		#endregion

	}



	#endregion

}
