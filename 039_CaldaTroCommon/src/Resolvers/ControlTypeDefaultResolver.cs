using System;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Architecture.Language.Services;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Language.Format;
using Jalnora.Architecture.Language.Generator;
using Jalnora.Architecture.BL.Framework.Services;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Services;
using CaldaTro.Common.Parts.WebForm;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Structure.Domain;

namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// Chooses the default control type, first from the parent control, otherwise from data type,
	/// enumeration and variable flags.
	/// </summary>
	public class ControlTypeDefaultResolver : IDefaultResolver
	{
		/// <summary>
		/// Hook for subclasses to replace an inherited control type that is not valid in their
		/// context.
		/// </summary>
		protected virtual void CheckValid(IPropertyBag properties, ref object value)
		{
		}

		public ControlTypeDefaultResolver() { }

		private static string[] m_dependencies = new string[] { "AttType", "IsEnumerated", "IDEnumDefinedValues", "isVariable","DomainKey" };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			bool compatibility = false;
			// Cast throws unless the bag is a PropertyManager.
			object owner = ((Jalnora.Common.Properties.PropertyManager)properties).Owner;
			if (owner is CaldaTro.Common.Objects.Attribute)
			{
				compatibility = properties.GetPropertyValue<bool>("ControlTypeCompatibility");
			}
			// In compatibility mode for attributes the parent's control type is ignored and the
			// type-based rules below apply.
			if (!compatibility && ResolverHelper.GetAttControlParentValue(properties, "ControlType", out value))
			{
				if (value != null)
				{
					CaldaTro.Common.Parts.TransactionAttribute param = CaldaTro.Common.Parts.DefaultFormHelper.GetTransactionAttribute(properties);
					int aux;
					// The validating flag lets validators see the candidate type before it is
					// stored; it is cleared before each return below.
					if (int.TryParse(value.ToString(), out aux))
						ControlTypeValidResolver.SetValidatingControlType(properties, aux);
					if (param != null)
					{
						// Values above 100 or below 0 are taken as user controls; without user
						// control support they are forced to edit.
						if (CaldaTro.Common.Parts.DefaultFormHelper.ForceEdit(param) || value != null && int.TryParse(value.ToString(), out aux) && ((aux > 100 || aux < 0) && !(CaldaTro.Common.Resolvers.Attributes.ControlTypeSettingsAttribute.SupportsUserControl(properties, "ControlType"))))
						{
							//En un grid un ControlType para algunos de los renglones tiene algun UserControl/Exoticos, este ControlType
							//, en la grilla, se muestra como un edit pero en la celda no se puede editar. Se debe modificar el ControlType para estos casos. 
							value = (int)CaldaTro.Common.Types.RuntimeControlType.CTRL_EDIT;
							ControlTypeValidResolver.SetValidatingControlType(properties, null);
							return true;
						}
					}

					CheckValid(properties, ref value);
					ControlTypeValidResolver.SetValidatingControlType(properties, null);
					return true;
				}
			}

			object isVariable = properties.GetPropertyValue("isVariable");
			object isEnumerated = properties.GetPropertyValue("IsEnumerated");
			AttCustomType attCustomType = properties.GetPropertyValue("ATTCUSTOMTYPE") as AttCustomType;

			// Order matters: Boolean beats image, which beats enumerated, which beats variable.
			if (attCustomType != null && attCustomType.DataType == (int)eDBType.Boolean)
			{
				value = (int)CaldaTro.Common.Types.RuntimeControlType.CTRL_CHECK;
				return true;
			}
			else if (attCustomType != null && attCustomType.DataType == (int)eDBType.IMAGE)
			{
				value = (int)CaldaTro.Common.Types.RuntimeControlType.CTRL_USERCONTROL;
				return true;
			}
			else if (isEnumerated != null && (bool)isEnumerated)
			{
				EnumValues idEnumDefinedValues = properties.GetPropertyValue("IDEnumDefinedValues") as EnumValues;
				value = (int)CaldaTro.Common.Types.RuntimeControlType.CTRL_COMBO;
				return true;
			}
			else if (isVariable != null && (bool)isVariable)
			{
				value = (int)CaldaTro.Common.Types.RuntimeControlType.CTRL_EDIT;
				return true;

			}
			else
			{
				ElderenType expressionType = properties.GetPropertyValue<ElderenType>("ExoItemType");
				if (expressionType != null && expressionType.DataType == eDBType.Boolean)
				{
					value = (int)CaldaTro.Common.Types.RuntimeControlType.CTRL_CHECK;
					return true;
				}
				else
				{
					// The edit fallback is assigned but the method reports no default.
					value = (int)CaldaTro.Common.Types.RuntimeControlType.CTRL_EDIT;
				}
			}

			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}

	/// <summary>
	/// Windows forms fall back to edit when the inherited type fails the Windows validity rules.
	/// </summary>
	public class WinControlTypeDefaultResolver : ControlTypeDefaultResolver
	{
		protected override void CheckValid(IPropertyBag properties, ref object value)
		{
			IValidResolver validResolver = new ControlTypeValidResolver();
			if (!validResolver.IsValid(properties, value))
			{
				value = (int)CaldaTro.Common.Types.RuntimeControlType.CTRL_EDIT;
			}
		}
	}

	/// <summary>
	/// Web forms fall back to edit when the inherited type fails the web validity rules.
	/// </summary>
	public class WebControlTypeDefaultResolver : ControlTypeDefaultResolver
	{
		protected override void CheckValid(IPropertyBag properties, ref object value)
		{
			IValidResolver validResolver = new WebControlTypeValidResolver();
			if (!validResolver.IsValid(properties, value))
			{
				value = (int)CaldaTro.Common.Types.RuntimeControlType.CTRL_EDIT;
			}
		}
	}

	/// <summary>
	/// Grid columns cannot show radio or list boxes, so they become their combo equivalents before
	/// the Windows check.
	/// </summary>
	public class WinColumnControlTypeDefaultResolver : WinControlTypeDefaultResolver
	{
		protected override void CheckValid(IPropertyBag properties, ref object value)
		{
			int aux;
			if (value != null && int.TryParse(value.ToString(), out aux))
			{
				CaldaTro.Common.Types.RuntimeControlType type = (CaldaTro.Common.Types.RuntimeControlType)aux;
				switch (type)
				{
					case CaldaTro.Common.Types.RuntimeControlType.CTRL_RADIO:
					case CaldaTro.Common.Types.RuntimeControlType.CTRL_LISTBX:
						value = (int)CaldaTro.Common.Types.RuntimeControlType.CTRL_COMBO;
						break;
					case CaldaTro.Common.Types.RuntimeControlType.CTRL_DYNLISTBX:
						value = (int)CaldaTro.Common.Types.RuntimeControlType.CTRL_DYNCOMBO;
						break;
				}
			}
			base.CheckValid(properties, ref value);
		}
	}
}
