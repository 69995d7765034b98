/*
 * Edits attribute data types as AttCustomType values and leaves the text form to
 * ElderenTypeConverter. ConvertFrom turns the parsed ElderenType into an AttCustomType. ConvertTo
 * rebuilds an ElderenType from the edited object and the value before formatting it. The drop-down
 * comes from the model's DataTypeProvider and is filtered by the property spec's own valid-value
 * check. CustomProviderContext wraps an existing context to pass a different type provider into
 * GetStandardValues, and forwards every other context member.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Collections;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Datatypes;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Properties;
using static Jalnora.Common.Properties.PropertyManager;
using CaldaTro.Common.Types;

namespace CaldaTro.Common.CustomTypes
{
	/// <summary>
	/// Converts attribute data types by going through ElderenTypeConverter, and lists the data
	/// types valid for the edited object.
	/// </summary>
	public class AttCustomTypeConverter : TypeConverter
	{
		/// <summary>
		/// One ElderenTypeConverter instance serves every conversion made by this converter.
		/// </summary>
		readonly ElderenTypeConverter m_GxTypeConverter = new ElderenTypeConverter();

		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			ArrayList stdValues = new ArrayList();
			PropertySpecDescriptor spec = GetSpecDescriptor(context);
			// Without a context, an instance or a PropertySpecDescriptor, the list is empty.
			if (context != null && context.Instance != null && spec != null)
			{
				try
				{
					PropertiesObject propObj = PropertiesObject.GetFrom(context.Instance);
					if (propObj != null)
					{
						KBModel model = PropertyContextHelper.GetModel(context);
						DataTypeProvider typeProvider = DataTypeProvider.GetProvider(model);

						System.Collections.Generic.IEnumerable<ITypedObjectInfo> dataTypes;
						// A CustomProviderContext makes the provider draw types from its own
						// IModelDataTypeProvider instead of the model. Both calls key the list on
						// the edited object's runtime type.
						if (context is CustomProviderContext)
						{
							dataTypes = typeProvider.GetTypes(((CustomProviderContext)context).CustomProvider, propObj.GetType());
						}
						else
						{
							dataTypes = typeProvider.GetTypes(model, propObj.GetType());
						}
						if (dataTypes != null)
						{
							foreach (ITypedObjectInfo info in dataTypes)
							{
								AttCustomType aCT = DataTypeProvider.CreateAttCustomType(info);
								// Only candidates that the property spec accepts reach the
								// drop-down.
								if (spec.IsValidValue(aCT))
								{
									stdValues.Add(aCT);
								}
							}
						}
					}
				}
				catch (Exception ex)
				{
					// Any failure is logged, and the values gathered before it are still returned.
					ExceptionManager.LogException(ex);
				}
			}
			return new StandardValuesCollection(stdValues);
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			return true;
		}

		#region IConverter

		#region ConvertTo

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			// Only string, StringStorage and KMString are supported, in both directions.
			return sourceType == typeof(string) || sourceType == typeof(StringStorage) ||
				sourceType == typeof(KMString);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string) || destinationType == typeof(StringStorage) ||
				destinationType == typeof(KMString);
		}

		#endregion

		#region ConvertFrom


		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			ElderenType type = m_GxTypeConverter.ConvertFrom(context, culture, value) as ElderenType;
			// A null result, or one that isn't an ElderenType, from the inner converter gives
			// null.
			if (type == null)
				return null;
			return DataTypeProvider.CreateAttCustomType(type);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			object obj = null;
			// A value that isn't an AttCustomType gives null for every destination type.
			if (value is AttCustomType)
			{
				ElderenType gxType = ElderenType.Create(PropertiesObject.GetFrom(context.Instance), (AttCustomType)value);
				obj = m_GxTypeConverter.ConvertTo(context, culture, gxType, destinationType);

			}
			return obj;
		}

		#endregion

		#endregion

		private static PropertySpecDescriptor GetSpecDescriptor(ITypeDescriptorContext context)
		{
			if (context != null && context.PropertyDescriptor is PropertySpecDescriptor)
				return context.PropertyDescriptor as PropertySpecDescriptor;
			return null;
		}

		#region Custom Context

		public class CustomProviderContext : ITypeDescriptorContext
		{
			private readonly ITypeDescriptorContext m_BaseContext;
			private readonly Types.IModelDataTypeProvider m_CustomProvider;

			public CustomProviderContext(ITypeDescriptorContext baseContext, Types.IModelDataTypeProvider customProvider)
			{
				// The wrapped context is required, but the custom provider is stored as given,
				// with no null check.
				if (baseContext == null)
					throw new ArgumentNullException("baseContext");

				this.m_BaseContext = baseContext;
				this.m_CustomProvider = customProvider;
			}

			#region ITypeDescriptorContext Members

			public IContainer Container
			{
				get { return this.m_BaseContext.Container; }
			}

			public object Instance
			{
				get { return this.m_BaseContext.Instance; }
			}

			public void OnComponentChanged()
			{
				this.m_BaseContext.OnComponentChanged();
			}

			public bool OnComponentChanging()
			{
				return this.m_BaseContext.OnComponentChanging();
			}

			public PropertyDescriptor PropertyDescriptor
			{
				get { return this.m_BaseContext.PropertyDescriptor; }
			}

			#endregion

			#region IServiceProvider Members

			public object GetService(Type serviceType)
			{
				return this.m_BaseContext.GetService(serviceType);
			}

			#endregion

			/// <summary>
			/// Read by GetStandardValues to choose where the data types come from.
			/// </summary>
			public Types.IModelDataTypeProvider CustomProvider
			{
				get { return this.m_CustomProvider; }
			}
		}

		#endregion
	}
}
