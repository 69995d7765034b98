/*
 * Lets a data-source property accept the custom data sources declared by its control type, as well
 * as the base converter's own list. Both conversion directions first ask the base converter. When
 * the knowledge manager is available and the base converter reports "(Unknown)", the string passes
 * through unchanged. This happens only if the control definition looked up from the bag's
 * ControlType value is valid and lists that string. GetStandardValues builds the drop-down the
 * same way: it keeps the base values that the descriptor's valid resolver accepts, then appends
 * the control's custom sources.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.ComponentModel;

using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Common.Properties;
using static Jalnora.Common.Properties.PropertyManager;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Services;

namespace CaldaTro.Common.Converters
{
	public class DataSourceFromTypeConverter : StandardValuesConverter
	{
		/// <summary>
		/// Takes the bag from the PropertySpecDescriptor's Manager when the descriptor is one, and
		/// otherwise from the edited instance. The result is null when the instance isn't an
		/// IPropertyBag.
		/// </summary>
		private IPropertyBag GetPropertyBagFromContext(ITypeDescriptorContext context)
		{
			IPropertyBag bag;
			if (context.PropertyDescriptor is PropertySpecDescriptor)
			{
				bag = ((PropertySpecDescriptor)context.PropertyDescriptor).Manager;
			}
			else
			{
				bag = context.Instance as IPropertyBag;
			}
			return bag;
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (BLServices.IsKnowledgeManagerAvailable && value is string)
			{
				string strValue = value as string;
				string typeDescription = base.ConvertTo(context, culture, value, destinationType) as string;
				// The base converter marks strings outside its own list with "(Unknown)". Such a
				// string is kept only if it is one of the control's custom data sources.
				if (typeDescription == "(Unknown)")
				{
					IPropertyBag bag = GetPropertyBagFromContext(context);
					ControlDefinition controlInfo = CalroRaServices.UserControlsManager.GetControlInfoById(bag.GetPropertyValue<int>("ControlType"));
					if (controlInfo != null && controlInfo.ValidControl && controlInfo.CustomDataSources.Contains(strValue))
					{
						return strValue;
					}
				}
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (BLServices.IsKnowledgeManagerAvailable && value is string)
			{
				string strValue = value as string;
				string typeDescription = base.ConvertFrom(context, culture, value) as string;
				// Unlike ConvertTo, a null result from the base converter also counts as
				// unrecognized here.
				if (typeDescription == null || typeDescription == "(Unknown)")
				{
					IPropertyBag bag = GetPropertyBagFromContext(context);
					ControlDefinition controlInfo = CalroRaServices.UserControlsManager.GetControlInfoById(bag.GetPropertyValue<int>("ControlType"));
					if (controlInfo != null && controlInfo.ValidControl && controlInfo.CustomDataSources.Contains(strValue))
					{
						return strValue;
					}
				}
			}
			return base.ConvertFrom(context, culture, value);
		}

		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			// Base values are filtered one by one. A null resolver, when the descriptor isn't a
			// PropertySpecDescriptor, keeps them all.
			StandardValuesCollection values = base.GetStandardValues(context);
			IValidResolver resolver = null;
			if (context.PropertyDescriptor is PropertySpecDescriptor)
			{
				resolver = ((PropertySpecDescriptor)context.PropertyDescriptor).Definition.ValidResolver;
			}
			IPropertyBag bag = GetPropertyBagFromContext(context);
			List<string> list = new List<string>();
			foreach (var s in values)
			{
				if (resolver == null || resolver.IsValid(bag, s))
					list.Add((string)s);
			}
			ControlDefinition controlInfo = CalroRaServices.UserControlsManager.GetControlInfoById(bag.GetPropertyValue<int>("ControlType"));
			if (controlInfo != null && controlInfo.ValidControl)
			{
				// Custom sources are appended after the filtered base values without passing
				// through the resolver.
				foreach (string source in controlInfo.CustomDataSources)
				{
					list.Add(source);
				}
			}
			return new StandardValuesCollection(list.ToArray());
		}
	}
}
