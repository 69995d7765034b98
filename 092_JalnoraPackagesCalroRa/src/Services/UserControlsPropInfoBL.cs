/*
 * Decides when control-specific property behaviour applies by reading other properties in a
 * property bag, and supplies the grid templates offered in a property editor. The two apply
 * resolvers and the default-resolver wrapper compare a value fixed at construction with either the
 * integer ControlType property or the Id of the UserControlReference held in SflRender. The column
 * variant reads SflRender from the parent bag instead of its own. Each class reports the
 * properties it reads through GetDependencies. The type converter turns names into
 * UserControlReference values and back, taking candidates from the user controls manager's
 * definitions of the "grid" control type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Jalnora.Common.Properties;

using CaldaTro.Common.Parts.WebForm;
using CaldaTro.Common.CustomTypes;

namespace Jalnora.Packages.CalroRa.Services
{
	/// <summary>
	/// Determina cuando se debe aplicar el resolver de una propiedad del web console dada por el Control Template seleccionado.
	/// </summary>
	public class UserControlInfoApplyResolver : IApplyResolver
	{
		/// <summary>
		/// ControlType value that this resolver matches, fixed for the lifetime of the instance.
		/// </summary>
		private readonly int m_controlType;

		public UserControlInfoApplyResolver(int controlType)
		{
			m_controlType = controlType;
		}

		public bool IsApplicable(IPropertyBag properties)
		{
			// Matches only a boxed int equal to m_controlType: with m_controlType 3, a stored 3
			// gives true, while null, the string "3" or a long 3 give false.
			object controlTypeProperty = properties.GetPropertyValue("ControlType");
			if (controlTypeProperty is int && (int)controlTypeProperty == m_controlType)
				return true;

			return false;
		}

		/// <summary>
		/// Every call returns this same shared array instance, which names the one property that
		/// IsApplicable reads.
		/// </summary>
		private static string[] m_dependencies = new string[] { "ControlType" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Determina cuando se debe aplicar el default resolver de una propiedad del web console dada por el Control Template seleccionado.
	/// </summary>
	public class UserControlATTPropsDefaultResolverWrapper : IDefaultResolver
	{
		/// <summary>
		/// Inner resolver that produces the actual default once the control type matches.
		/// </summary>
		IDefaultResolver m_resolver;
		private readonly int m_controlType;

		internal UserControlATTPropsDefaultResolverWrapper(IDefaultResolver resolver, int controlType)
		{
			m_resolver = resolver;
			m_controlType = controlType;
		}

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			// The inner resolver is consulted only when ControlType is a boxed int equal to
			// m_controlType. Otherwise no default is offered and value is set to null.
			object controlTypeProperty = properties.GetPropertyValue("ControlType");
			if (controlTypeProperty is int && (int)controlTypeProperty == m_controlType)
			{
				return m_resolver.GetDefaultValue(properties, out value);
			}

			value = null;
			return false;
		}

		private static string[] m_dependencies = new string[] { "ControlType" };
		public string[] GetDependencies()
		{
			// Merges ControlType with the inner resolver's dependencies and skips a null list, so
			// an inner list {"A"} gives {"ControlType", "A"}. A new array is built on each call.
			List<string> dependencies = new List<string>();
			dependencies.AddRange(m_dependencies);
			if (m_resolver.GetDependencies() != null)
				dependencies.AddRange(m_resolver.GetDependencies());
			return dependencies.ToArray();
		}
	}

	/// <summary>
	/// Determina cuando se debe aplicar el resolver de una propiedad del web console dada por el Control Template seleccionado (Grid).
	/// </summary>
	public class UserControlGridApplyResolver : IApplyResolver
	{
		private readonly string m_controlType;

		public UserControlGridApplyResolver(string controlType)
		{
			m_controlType = controlType;
		}

		public bool IsApplicable(IPropertyBag properties)
		{
			object sflRenderProperty = properties.GetPropertyValue("SflRender");
			// Applies only when SflRender holds a UserControlReference whose Id equals the
			// template name given at construction. A plain string or null in SflRender never
			// matches.
			if (sflRenderProperty is UserControlReference && ((UserControlReference)sflRenderProperty).Id == m_controlType)
				return true;

			return false;
		}

		static string[] m_dependencies = new string[] { "SflRender" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Determina cuando se debe aplicar el resolver de una propiedad del control (Grid) del web console dada por el Control Template seleccionado.
	/// </summary>
	public class UserControlGridColumnApplyResolver : IApplyResolver
	{
		private readonly string m_controlType;

		public UserControlGridColumnApplyResolver(string controlType)
		{
			m_controlType = controlType;
		}
		public bool IsApplicable(IPropertyBag properties)
		{
			// The check runs on the parent bag returned by ContextWebProp.GetParent rather than on
			// this bag. A null parent means the resolver does not apply.
			IPropertyBag bag = ContextWebProp.GetParent(properties);
			if (bag != null)
			{
				object sflRenderProperty = bag.GetPropertyValue("SflRender");
				if (sflRenderProperty is UserControlReference && ((UserControlReference)sflRenderProperty).Id == m_controlType)
					return true;
			}

			return false;
		}

		public string[] GetDependencies()
		{
			// These dependencies refer to the parent, matching the parent lookup done in
			// IsApplicable.
			return ContextWebProp.DEPENDENCIES_PARENT;
		}
	}


	/// <summary>
	/// Helper que se usa para completar el StandardValuesCollection con los Templates disponibles.
	/// </summary>
	public class UserControlReferenceConverter : System.ComponentModel.TypeConverter
	{
		public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string);
		}

		public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string);
		}

		public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			if (!(value is string))
				return null;

			// When the edited object implements the filter interface, it limits which definitions
			// are accepted. Otherwise filter stays null and every definition is accepted.
			CaldaTro.Common.Services.IUserControlFilter filter = context.Instance as CaldaTro.Common.Services.IUserControlFilter;
			string controlName = value.ToString();
			// Takes the first definition whose name matches and whose ControlType is "grid". If
			// the filter rejects that match, the loop stops and null is returned without checking
			// later definitions. No match also gives null.
			foreach ( CaldaTro.Common.Services.ControlDefinition definition in CaldaTro.Common.Services.CalroRaServices.UserControlsManager.ControlDefinitionCollection )
			{
				if ( definition.Name == controlName && definition.ControlType == "grid" )
				{
					if (filter != null && !filter.Valid(definition))
						break;

					return new UserControlReference(definition.Name);
				}
			} 
			return null;
		}

		public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			// Only UserControlReference values have a text form, and anything else, including
			// null, becomes an empty string.
			if (value is UserControlReference)
			{
				return ((UserControlReference)value).Id;
			}
			return "";
		}

		public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
		{
			// Exclusive standard values limit the editor to the listed templates.
			return true;
		}

		public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
		{
			return true;
		}

		public override StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
		{
			CaldaTro.Common.Services.IUserControlFilter filter = context.Instance as CaldaTro.Common.Services.IUserControlFilter;
			List<UserControlReference> list = new List<UserControlReference>();
			// An entry with an empty Id is placed first, ahead of every grid template in the list.
			list.Add(new UserControlReference(""));

			foreach ( CaldaTro.Common.Services.ControlDefinition definition in CaldaTro.Common.Services.CalroRaServices.UserControlsManager.ControlDefinitionCollection )
			{
				// A definition is listed only if it passes the filter, when there is one, and has
				// the ControlType "grid".
				if (filter == null || filter.Valid(definition))
				{
					if ( definition.ControlType == "grid" )
						list.Add(new UserControlReference(definition.Name));
				}
			}

			return new StandardValuesCollection(list.ToArray());
		}
	}
}
