/*
 * Generic base for properties whose value wraps one entry from a list of definitions supplied by a
 * subclass. ItemReference holds the definition and exposes Name, Identifier and display text.
 * ItemReferenceConverter offers the definitions as an exclusive list of standard values and
 * converts references to and from text. Stored forms use the numeric identifier (StringStorage,
 * invariant-culture string) or the name (KMString), while other cultures get the display text.
 * Reading accepts any of the three. Each lookup calls GetStandardDefinitions again, so the list
 * can depend on the context.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using System.Collections;
using System.Globalization;
using Jalnora.Architecture.Common.Resources;

namespace Jalnora.Architecture.Common.Converters
{
	public abstract class ItemReference<DEF>
	{
		public abstract string Name { get;}
		public abstract int Identifier { get;}

		protected DEF m_Definition;
		public DEF Definition 
		{
			get 
			{
				return m_Definition;	
			}
			set 
			{
				m_Definition = value;	
			}
		}

		/// <summary>
		/// The display text is the definition's own ToString, and GetDefinitionFromDescription
		/// matches input against this same text.
		/// </summary>
		public override string ToString()
		{
			return m_Definition.ToString();
		}
	}

	public abstract class ItemReferenceConverter<DEF, TYPE> : TypeConverter where TYPE : ItemReference<DEF>, new()
	{
		protected abstract IEnumerable<DEF> GetStandardDefinitions(ITypeDescriptorContext context);

		/// <summary>
		/// A null definition gives default(TYPE), which is null for a class, so unmatched input
		/// converts to null rather than to an empty reference.
		/// </summary>
		private TYPE CreateType(DEF definition)
		{
			if (definition == null)
			{
				return default(TYPE);
			}

			TYPE type = new TYPE();
			type.Definition = definition;

			return type;			
		}

		/// <summary>
		/// Reuses one TYPE instance as a probe, swapping in each candidate definition, and returns
		/// the first one whose display text equals the description with an ordinal, case-sensitive
		/// comparison.
		/// </summary>
		protected virtual bool GetDefinitionFromDescription(ITypeDescriptorContext context, string description, ref DEF definition)
		{
			IEnumerable<DEF> values = GetStandardDefinitions(context);

			if (values != null)
			{
				TYPE etd = new TYPE();

				foreach (DEF def in values)
				{
					etd.Definition = def;

					if (etd.ToString().Equals(description))
					{
						definition = def;
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Same probe scheme as the description lookup, matched on Name; the first match wins if
		/// names repeat.
		/// </summary>
		protected virtual bool GetDefinitionFromName(ITypeDescriptorContext context, string name, ref DEF definition)
		{
			IEnumerable<DEF> values = GetStandardDefinitions(context);

			if (values != null)
			{
				TYPE etd = new TYPE();

				foreach (DEF def in values)
				{
					etd.Definition = def;

					if (etd.Name.Equals(name))
					{
						definition = def;
						return true;
					}				
				}
			}

			return false;			
		}

		protected virtual bool GetDefinitionFromIdentifier(ITypeDescriptorContext context, int identifier, ref DEF definition)
		{
			IEnumerable<DEF> values = GetStandardDefinitions(context);

			if (values != null)
			{
				TYPE etd = new TYPE();

				foreach (DEF def in values)
				{
					etd.Definition = def;

					if (etd.Identifier == identifier)
					{
						definition = def;
						return true;
					}
				}
			}

			return false;
		}

		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			ArrayList values = new ArrayList();
			IEnumerable<DEF> defs = GetStandardDefinitions(context);

			if (defs != null)
			{
				foreach (DEF def in defs)
				{
					TYPE type = CreateType(def);
					if (!values.Contains(type))
					{
						values.Add(type);
					}
				}
			}

			return new TypeConverter.StandardValuesCollection(values);
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			// Exclusive means only the listed values are offered, not free text.
			return true;
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return ((sourceType == typeof(string)) || (sourceType == typeof(StringStorage)) || (sourceType == typeof(KMString)));
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return ((destinationType == typeof(string)) || (destinationType == typeof(StringStorage)) || (destinationType == typeof(KMString)));
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			object type = null;

			if (value != null)
			{
				Type sourceType = value.GetType();
				string descriptor = null;

				if (sourceType == typeof(string))
				{
					descriptor = (string)value;
				}
				else if (sourceType == typeof(StringStorage))
				{
					descriptor = (value as StringStorage).Data;
				}
				else if (sourceType == typeof(KMString))
				{
					descriptor = (value as StringStorage).Data;
				}
				else
				{
					throw new GxException(Messages.FormatMECanNotConvertValueForType(sourceType));
				}

				if (descriptor != null)
				{
					int identifier;
					DEF definition = default(DEF);

					// Lookup order is identifier, then name, then display text. For example, "12"
					// first looks for identifier 12; if none exists, it is tried as a name and
					// then as display text. Non-numeric input skips the identifier step.
					if (!int.TryParse(descriptor, out identifier) || !this.GetDefinitionFromIdentifier(context, identifier, ref definition))
					{
						if (!this.GetDefinitionFromName(context, descriptor, ref definition))
						{
							if (!this.GetDefinitionFromDescription(context, descriptor, ref definition))
							{
								definition = default(DEF);
							}
						}
					}

					type = CreateType(definition);
				}
			}

			return type;
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			object val = null;

			if (value != null)
			{
				if (destinationType == typeof(string))
				{
					// The invariant culture marks a stored form, so it writes the identifier that
					// ConvertFrom tries first; other cultures get the display text.
					if (culture == CultureInfo.InvariantCulture)
					{
						TYPE type = (TYPE)value;
						val = type.Identifier.ToString();
					}
					else
					{
						val = value.ToString();
					}
				}
				else if (destinationType == typeof(StringStorage))
				{
					TYPE type = (TYPE)value;
					val = new StringStorage(type.Identifier.ToString());
				}
				else if (destinationType == typeof(KMString))
				{
					TYPE type = (TYPE)value;
					// KMString carries the name rather than the identifier.
					val = new KMString(type.Name);
				}
				else
				{
					throw new GxException(Messages.FormatMECanNotConvertValueForType(destinationType));
				}
			}

			return val;
		}
	}
}
