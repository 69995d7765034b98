/*
 * Decides whether a control type number is acceptable for an item. IsValid first rejects non-int
 * values and check boxes on enumerations without exactly two values. It then finds the custom
 * type, from the bag or else from the grid parent, and applies image rules. If the value matches a
 * registered user control definition, it checks platform, settings, the definition's own resolver
 * and its data-type filter. The candidate is published under ValidatingControlType during the
 * check so code calling GetValidatingControlType sees it, and it is cleared before the final
 * return. Subclasses change only the platform test and image support.
 */
using System;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Services;

namespace CaldaTro.Common.Resolvers
{
	public class ControlTypeValidResolver : IValidResolver
	{
		/// <summary>
		/// Used to find the grid parent when the bag has no ATTCUSTOMTYPE of its own.
		/// </summary>
		private IParentResolver m_parent = new ControlParentResolver();

		#region IValidResolver Members

		/// <summary>
		/// Key of the transient bag property holding the control type under validation.
		/// </summary>
		private const string VALIDATING_FLAG = "ValidatingControlType";

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Only a boxed int qualifies; a string "1" or a long is rejected.
			if (!(value is int))
				return false;

			if ((int)value == (int)CaldaTro.Common.Types.RuntimeControlType.CTRL_CHECK)
			{
				bool isenumerated = false;
				EnumValues values = null;
				// Lookup failures are swallowed, leaving isenumerated false so the check-box rule
				// is skipped.
				try
				{
					isenumerated = propertyBag.GetPropertyValue<bool>("IsEnumerated");
					values = propertyBag.GetPropertyValue<EnumValues>("IDEnumDefinedValues");
				}
				catch
				{
				}
				// A check box on an enumeration needs exactly two values. Three values reject it,
				// and so does an empty list.
				if (isenumerated && 
					values != null && values.Values.Count != 2)
					return false;
			}

			// Set only after the early returns above, so those paths have nothing to clear.
			SetValidatingControlType(propertyBag, (int)value);
			KBModel currentModel = PropertyContextHelper.GetModel(propertyBag);
			AttCustomType attDescription = propertyBag.GetPropertyValue("ATTCUSTOMTYPE") as AttCustomType;
			if (attDescription == null) // Para reglas de usuario, no aplica ATTCUSTOMTYPE, verifico si estoy en un grid
			{
				object parent = m_parent.GetParent(propertyBag, "");
				if (parent != null)
				{
					attDescription = Jalnora.Common.Properties.PropertyAccessor.GetValue(parent, "ATTCUSTOMTYPE") as AttCustomType;
				}
			}

			bool isValidUserControl = true;
			if (attDescription != null)
			{
				if (this.SupportsImageControlType() && attDescription.DataType == (int)eDBType.IMAGE)
				{
					// While the knowledge base is importing, the image restrictions are skipped
					// and every control type passes this step.
					if (BLServices.IsKnowledgeManagerAvailable && BLServices.KnowledgeManager.GetIsImporting(currentModel.KB) == true)
					{ }
					else
					{
						switch ((CaldaTro.Common.Types.RuntimeControlType)value)
						{
							case CaldaTro.Common.Types.RuntimeControlType.CTRL_COMBO:
							case CaldaTro.Common.Types.RuntimeControlType.CTRL_RADIO:
							case CaldaTro.Common.Types.RuntimeControlType.CTRL_EDIT:
							case CaldaTro.Common.Types.RuntimeControlType.CTRL_CHECK:
							case CaldaTro.Common.Types.RuntimeControlType.CTRL_DYNCOMBO:
							case CaldaTro.Common.Types.RuntimeControlType.CTRL_LISTBX:
							case CaldaTro.Common.Types.RuntimeControlType.CTRL_DYNLISTBX:
								isValidUserControl = false;
								break;
						}
					}
				}
				else if ((int)value == (int)CaldaTro.Common.Types.RuntimeControlType.CTRL_USERCONTROL)
				{
					isValidUserControl = false;
				}

				// Without a custom type or without the knowledge manager, a value that got this
				// far stays valid.
				if (isValidUserControl == true)
				{
					if (BLServices.IsKnowledgeManagerAvailable)
					{
						foreach (ControlDefinition ctrlDef in CalroRaServices.UserControlsManager.ControlDefinitionCollection)
						{
							// Only the first definition whose id matches is examined; every path
							// below ends the loop.
							if ((int)value == ctrlDef.ControlInfoId)
							{
								isValidUserControl = ValidPlatform(ctrlDef) && CaldaTro.Common.Resolvers.Attributes.ControlTypeSettingsAttribute.SupportsUserControl(propertyBag, "ControlType");
								if (!isValidUserControl)
								{
									break;
								}
								Services.IUserControlValidResolver validResolver = ctrlDef.UserControlResolverFactory;
								if (validResolver != null)
								{
									isValidUserControl = validResolver.IsValidUserControl(propertyBag);
								}
								// A definition resolver that rejects ends the check here. One that
								// accepts still reaches the data-type filter below, but only for
								// Image.
								if (validResolver != null && isValidUserControl == false)
								{
									break;
								}
								//Only used in attributes managment, when a domain is given this resolver updates the attCustomtype (att type),
								//so the domain is not needed to be checked.
								var attDataType = attDescription.GetDescription(currentModel);
								// For structured types, the type description comes from the bag's
								// own typed object or the ControlType parent, narrowed to a field
								// when needed. It is used only when that object has a standard
								// type.
								if (CaldaTro.Common.Helpers.StructureHelper.IsStructuredType((eDBType)attDescription.DataType, null))
								{
									ITypedObject domainOrDataProvider = propertyBag as ITypedObject ?? ControlParentResolver.Instance.GetParent(propertyBag, "ControlType") as ITypedObject;
									if (domainOrDataProvider != null)
									{
										domainOrDataProvider = COL_COUNTDefaultResolver.GetFieldIfNeeded(propertyBag, domainOrDataProvider);
										if (CaldaTro.Common.Types.BasicDataTypeInfo.IsStandardType(domainOrDataProvider.Type))
										{
											PropertiesObject propObj = PropertiesObject.GetFrom(domainOrDataProvider);
											if (propObj != null)
											{
												ElderenType attType = ElderenType.Create(propObj, domainOrDataProvider.Type);
												attDataType = attType.GetDescription(currentModel);
											}
										}
									}
								}
								// The filter applies when the definition has no resolver or the
								// type is Image. On failure it retries with "dom:" plus the domain
								// name, and with no domain the type stays rejected.
								if (validResolver == null || attDataType == "Image")
								{
									isValidUserControl = IsValidControlType(attDataType, ctrlDef);
									if (!isValidUserControl)
									{
										BasedOnReference attDomain = propertyBag.GetPropertyValue<BasedOnReference>("idBasedOn");
										if (attDomain == null)
										{
											break;
										}
										isValidUserControl = IsValidControlType(string.Format("dom:{0}", attDomain.ObjName), ctrlDef);
									}
								}
								break;
							}
						}
					}
				}
			}
			SetValidatingControlType(propertyBag, null);
			return isValidUserControl;
		}

		protected virtual bool SupportsImageControlType()
		{
			return false;
		}

		protected virtual bool ValidPlatform(ControlDefinition def)
		{
			return true;
		}

		/// <summary>
		/// Valid only if every FlagDataTypeFilter flag contains the type name as a case-insensitive
		/// substring. A non-image type with no flags still passes, because isDomain starts true.
		/// Image with no flags fails, because isDomain stays false. For example, a flag "image;png"
		/// accepts "Image".
		/// </summary>
		private bool IsValidControlType(string dType, ControlDefinition ctrlDef)
		{
			bool isValid = true;
			bool isDomain = (dType != "Image");

			foreach (Jalnora.Common.Properties.PropDefinition prop in ctrlDef.GetPropertiesDefinition())
			{
				string filterFlags;
				if (prop.HasFlag("FlagDataTypeFilter", out filterFlags))
				{
					isValid = isValid && (filterFlags.ToLower().Contains(dType.ToLower()));
					isDomain = true;
				}
			}
			if (isValid)
			{
				return isDomain;
			}
			return false;
		}

		/// <summary>
		/// Uses SilentSetPropertyValue on the PropertyManager when one exists, otherwise the bag's
		/// own setter. A null bag is ignored, and passing null clears the flag.
		/// </summary>
		public static void SetValidatingControlType(IPropertyBag propertyBag, object value)
		{
			if (propertyBag != null)
			{
				PropertyManager pm = PropertyManager.GetFrom(propertyBag);
				if (pm != null)
				{
					pm.SilentSetPropertyValue(VALIDATING_FLAG, value);
				}
				else
				{
					propertyBag.SetPropertyValue(VALIDATING_FLAG, value);
				}
			}
		}

		/// <summary>
		/// Prefers the in-flight value. When none is stored, or it is not an int, it falls back to
		/// the stored ControlType.
		/// </summary>
		public static int GetValidatingControlType(IPropertyBag properties)
		{
			object ret = properties.GetPropertyValue(VALIDATING_FLAG);
			if (ret != null && ret is int)
				return (int)ret;
			else
				return properties.GetPropertyValue<int>("ControlType");
		}

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}

	public class WebControlTypeValidResolver : ControlTypeValidResolver
	{
		/// <summary>
		/// Additionally requires the definition to support the web.
		/// </summary>
		protected override bool ValidPlatform(ControlDefinition def)
		{
			return CaldaTro.Common.Parts.WebForm.GxControlHelper.UserControlSupportsWeb(def);
		}
	}

	public class AttControlTypeValidResolver : ControlTypeValidResolver
	{
		/// <summary>
		/// Enables the image branch, so on IMAGE types the user-control type passes but combo,
		/// radio, edit, check and list controls fail.
		/// </summary>
		protected override bool SupportsImageControlType()
		{
			return true;
		}
	}
}
