/*
 * Supplies hidden property definitions for layout controls and the resolvers behind them. Every
 * factory method adds the shared InvisibleResolver, and most also add a default resolver.
 * Inherited values come from the based-on typed object, which GetBasedOnParent finds for data
 * items and simple grid items and caches in the property manager's Tag dictionary.
 * DataItemControlTypeResolvers validates control type ids against the layout kind and user-control
 * platforms, falls back to 2 when needed, and ensures user-control resources after a change.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Parts.WebForm;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Services;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Patterns.WorkWithDevices.Helpers;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Packages.Patterns;
using CaldaTro.Common.CustomTypes;
namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	internal static class ControlInfoBaseProperties
	{
		/// <summary>
		/// A single shared instance that hides a property in every case.
		/// </summary>
		private class InvisibleResolver : IVisibleResolver, IResolver
		{
			public static readonly IVisibleResolver Resolver = new InvisibleResolver();

			public bool IsVisible(IPropertyBag properties)
			{
				return false;
			}

			public string[] GetDependencies()
			{
				return null;
			}
		}

		/// <summary>
		/// The default is the based-on object itself, which may be null; a value is reported even
		/// then.
		/// </summary>
		private class ControlBasedOnTypeDefaultResolver : IDefaultResolver, IResolver
		{
			public bool GetDefaultValue(IPropertyBag properties, out object value)
			{
				value = InheritedDefaultResolver.GetBasedOnParent(properties);
				return true;
			}

			public string[] GetDependencies()
			{
				return null;
			}
		}

		/// <summary>
		/// Defaults to true, except on web layouts.
		/// </summary>
		private class IsSDControlDefaultResolver : IDefaultResolver, IResolver
		{
			public bool GetDefaultValue(IPropertyBag properties, out object value)
			{
				value = !WebLayoutHandler.IsWebLayout(properties);
				return true;
			}

			public string[] GetDependencies()
			{
				return null;
			}
		}

		public class DataItemControlTypeResolvers : IValidResolver, IAfterSetValueHandler, IDefaultResolver, IResolver
		{
			/// <summary>
			/// The library's control type default is tried first in GetDefaultValue.
			/// </summary>
			private IDefaultResolver m_parent = new CaldaTro.Common.Resolvers.ControlTypeDefaultResolver();

			/// <summary>
			/// Non-int values are invalid. The layout checks run only for a PropertyManager owned
			/// by element attributes while the knowledge manager is available; any other bag
			/// accepts every int.
			/// </summary>
			public bool IsValid(IPropertyBag propertyBag, object value)
			{
				if (!(value is int))
				{
					return false;
				}
				object bagAsManager;
				PropertyManager propertyManager;
				if ((bagAsManager = propertyBag as PropertyManager) is PropertyManager)
				{
					propertyManager = (PropertyManager)bagAsManager;
					if (BLServices.IsKnowledgeManagerAvailable)
					{
						object owner;
						PatternInstanceElementAttributes patternInstanceElementAttributes;
						if ((owner = propertyManager.Owner) is PatternInstanceElementAttributes)
						{
							patternInstanceElementAttributes = (PatternInstanceElementAttributes)owner;
							int controlType = (int)value;
							// Types 6 and 7 are accepted only on web layouts.
							if (!WebLayoutHandler.IsWebLayout(patternInstanceElementAttributes.Element) && (controlType == 7 || controlType == 6))
							{
								return false;
							}
							// A user control must support the layout kind: web layouts ask
							// GxControlHelper, and other layouts need the SmartDevices platform.
							// An id with no definition falls through and is accepted.
							if (CalroRaServices.UserControlsManager.IsUserControlType((int)value))
							{
								ControlDefinition controlInfoById = CalroRaServices.UserControlsManager.GetControlInfoById(controlType);
								if (controlInfoById != null)
								{
									if (WebLayoutHandler.IsWebLayout(patternInstanceElementAttributes.Element))
									{
										return GxControlHelper.UserControlSupportsWebLayout(controlInfoById);
									}
									return controlInfoById.Platforms.Contains("SmartDevices");
								}
							}
						}
					}
				}
				return true;
			}

			public string[] GetDependencies()
			{
				return null;
			}

			/// <summary>
			/// After a control type is set, the user control's resources are ensured for the owning
			/// object. Non-int values, bags without a PropertiesObject and unknown ids are skipped.
			/// </summary>
			public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
			{
				if (e.Value is int)
				{
					object obj = PropertiesObject.GetFrom(properties);
					if (obj != null)
					{
						int num = (int)e.Value;
						ControlDefinition controlInfoById = CalroRaServices.UserControlsManager.GetControlInfoById(num);
						if (controlInfoById != null)
						{
							global::Jalnora.Architecture.Common.Objects.KBObject objectHolder = global::CaldaTro.Common.Resolvers.ResolverHelper.GetObject(properties);
							CalroRaServices.UserControlsManager.EnsureResources(controlInfoById, objectHolder, (PropertiesObject)obj);
						}
					}
				}
			}

			public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
			{
			}

			/// <summary>
			/// Falls back to 2 when the library default is missing or fails IsValid, and replaces 4
			/// with 2 for an editable primary key. A default is always reported.
			/// </summary>
			public bool GetDefaultValue(IPropertyBag properties, out object value)
			{
				if (!m_parent.GetDefaultValue(properties, out value) || !IsValid(properties, value))
				{
					value = 2;
				}
				else if ((int)value == 4 && IsPrimaryKeyOnEdit(properties))
				{
					value = 2;
				}
				return true;
			}

			/// <summary>
			/// True only for a non-foreign-key, non-formula key attribute of the owning transaction,
			/// shown on a layout whose Type is not View.
			/// </summary>
			private bool IsPrimaryKeyOnEdit(IPropertyBag properties)
			{
				PatternInstanceElement element = PatternResolverHelper.GetElement(properties);
				if (element == null)
				{
					return false;
				}
				object obj = LayoutReferenceHelper.GetLayoutElement(element);
				// A missing layout element, or one whose Type is View, means the key is not being
				// edited here.
				if (obj == null || ((PropertiesObject)((PatternInstanceElement)obj).Attributes).GetPropertyValue<string>("Type") == "View")
				{
					return false;
				}
				AttributeVariableReference propertyValue = properties.GetPropertyValue<AttributeVariableReference>("attribute");
				if (propertyValue == null || !propertyValue.IsAttribute)
				{
					return false;
				}
				CaldaTro.Common.Objects.Transaction kBObject;
				// The attribute must belong to the structure of the transaction that owns the
				// pattern instance.
				if ((object)(kBObject = (element.Instance as PatternInstance)?.KBObject as CaldaTro.Common.Objects.Transaction) == null || kBObject.Structure == null)
				{
					return false;
				}
				TransactionAttribute attribute = kBObject.Structure.GetAttribute(propertyValue.TypedObject.Id);
				if (attribute == null || !attribute.IsKey || attribute.IsForeignKey || attribute.Attribute.Class == AttributeClass.Formula)
				{
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// The default is the same-named property of the based-on object. When there is no such
		/// object, no default is reported.
		/// </summary>
		private class InheritedDefaultResolver : IDefaultResolver, IResolver
		{
			/// <summary>
			/// A static guard that is set while the based-on type is looked up, so a re-entrant
			/// call returns null instead of recursing. Every instance shares it.
			/// </summary>
			private static bool s_GettingBasedOnParent;

			private readonly string m_PropertyName;

			public InheritedDefaultResolver(string propertyName)
			{
				m_PropertyName = propertyName;
			}

			public bool GetDefaultValue(IPropertyBag properties, out object value)
			{
				PropertiesObject basedOnParent = GetBasedOnParent(properties);
				if (basedOnParent != null)
				{
					value = basedOnParent.GetPropertyValue(m_PropertyName);
					return true;
				}
				value = null;
				return false;
			}

			/// <summary>
			/// Only PropertyManager bags take part, and their Tag is cast to a string-keyed
			/// dictionary that serves as the cache. Element types other than LayoutDataItem and
			/// LayoutSimpleGridItem return null without caching.
			/// </summary>
			internal static PropertiesObject GetBasedOnParent(IPropertyBag properties)
			{
				if (s_GettingBasedOnParent)
				{
					return null;
				}
				PropertyManager propertyManager = properties as PropertyManager;
				if (propertyManager != null)
				{
					object value;
					if (((Dictionary<string, object>)propertyManager.Tag).TryGetValue("WWSD_Cached_BasedOnParent", out value))
					{
						return (PropertiesObject)value;
					}
					PatternInstanceElement element = PatternResolverHelper.GetElement(properties);
					if (element.Type == "LayoutDataItem" || element.Type == "LayoutSimpleGridItem")
					{
						try
						{
							s_GettingBasedOnParent = true;
							ITypedObject baseOnDataType = LayoutReferenceHelper.GetBaseOnDataType(element);
							((Dictionary<string, object>)propertyManager.Tag)["WWSD_Cached_BasedOnParent"] = baseOnDataType;
							// The result is cached even when null, so later calls skip the lookup.
							// The finally block clears the guard if the lookup throws.
							return (PropertiesObject)(object)baseOnDataType;
						}
						finally
						{
							s_GettingBasedOnParent = false;
						}
					}
				}
				return null;
			}

			public string[] GetDependencies()
			{
				return null;
			}
		}

		/// <summary>
		/// A hidden object-typed property whose default is inherited from the based-on object under
		/// the same name.
		/// </summary>
		public static PropDefinition Definition(string name)
		{
			PropDefinition propDefinition = new PropDefinition(name, typeof(object));
			propDefinition.Resolvers.Add(InvisibleResolver.Resolver);
			propDefinition.Resolvers.Add(new InheritedDefaultResolver(name));
			return propDefinition;
		}

		/// <summary>
		/// Uses the same resolvers as BasedOnType, under a different property name.
		/// </summary>
		public static PropDefinition SdtItemObject()
		{
			PropDefinition propDefinition = new PropDefinition("PROP_SDT_ITEM_OBJECT", typeof(ITypedObject));
			propDefinition.Resolvers.Add(InvisibleResolver.Resolver);
			propDefinition.Resolvers.Add(new ControlBasedOnTypeDefaultResolver());
			return propDefinition;
		}

		public static PropDefinition BasedOnType()
		{
			PropDefinition propDefinition = new PropDefinition("CONTROL_BASED_ON_TYPE", typeof(ITypedObject));
			propDefinition.Resolvers.Add(InvisibleResolver.Resolver);
			propDefinition.Resolvers.Add(new ControlBasedOnTypeDefaultResolver());
			return propDefinition;
		}

		public static PropDefinition IsSDControl()
		{
			PropDefinition propDefinition = new PropDefinition("idIsSDControl", typeof(bool), "", "", true);
			propDefinition.Resolvers.Add(InvisibleResolver.Resolver);
			propDefinition.Resolvers.Add(new IsSDControlDefaultResolver());
			return propDefinition;
		}

		/// <summary>
		/// Only hides the property; unlike the other factories, it attaches no default resolver.
		/// </summary>
		public static PropDefinition IsAbstractLayoutControl()
		{
			PropDefinition propDefinition = new PropDefinition("IsAbstractLayoutControl", typeof(bool), "", "", true);
			propDefinition.Resolvers.Add(InvisibleResolver.Resolver);
			return propDefinition;
		}
	}
}
