/*
 * Refers to a table index by entity key and converts it between the stored id, the displayed index
 * name and a SpecString. The converter offers the indexes of the TableIndexesPart found in the
 * context as the only allowed values. A None singleton with an empty key stands for no index: it
 * reports no references, is stored as an empty string and shows as an empty name.
 */
namespace CaldaTro.Common.CustomTypes
{
	using System;
	using System.Collections.Generic;
	using System.Collections;

	using System.ComponentModel;
    

	using Jalnora.Architecture.Common.Objects;

	using Jalnora.Common.Properties;

	using Jalnora.Udm.Framework;
	using Jalnora.Udm.Framework.References;

	using CaldaTro.Common.Helpers;
	using CaldaTro.Common.Objects;
	using CaldaTro.Common.Parts.WebForm;

	using CaldaTro.Common.Parts;

	[TypeConverter(typeof(TableIndexConverter))]
	public class TableIndexReference: IHasEntityReferences
	{
		EntityKey m_IndexKey;
		/// <summary>
		/// Created lazily on first access to None. The converter compares against it by reference,
		/// so only this instance counts as None.
		/// </summary>
		static TableIndexReference m_None;

		public TableIndexReference(EntityKey key)
		{
			m_IndexKey = key;
		}

		public static TableIndexReference None
		{
			get
			{
				if (m_None == null)
				{
					m_None = new TableIndexReference(EntityKey.Empty);
				}
				return m_None;
			}
		}

		public EntityKey Key
		{
			get
			{
				return m_IndexKey;
			}
		}

		public IEnumerable<EntityReferenceTo> GetReferences(ITypeDescriptorContext context)
		{
			// Yields a single reference when the key is set, and nothing when it is null or empty.
			if (m_IndexKey != null && m_IndexKey != EntityKey.Empty)
			{
				yield return new EntityReferenceTo(
						m_IndexKey,
						1,
						ReferenceType.KNOWLEDGE);
			}
		}
	}

	class TableIndexConverter: TypeConverter
	{
		public TableIndexConverter()
		{
		}

		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			return true;
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			ArrayList lsi = new ArrayList();
	
			TableIndexesPart part = ContextWebProp.GetPart<TableIndexesPart>(context);
			// A context without a TableIndexesPart, or a part with no index list, yields an empty
			// set of choices.
			if (part != null && part.Indexes != null)
			{
				foreach (TableIndex index in part.Indexes)
				{
                    lsi.Add(new TableIndexReference(index.Index.Key));
				}
			}
           
			return new StandardValuesCollection(lsi);
		}		

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || sourceType == typeof(StringStorage) || sourceType == typeof(KMString);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string) || destinationType == typeof(StringStorage) || destinationType == typeof(KMString) ||
					destinationType == typeof(SpecString);
		}

		/// <summary>
		/// Stored text is parsed as an index id, while names (string or KMString) are looked up in
		/// the context's model. Any non-null input that cannot be resolved becomes None, and null
		/// stays null. Example: StringStorage "5" gives the key for index 5, and StringStorage ""
		/// fails TryParse and gives None.
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			int i = 0;
			if (value != null)
			{
				if (value.GetType() == typeof(StringStorage))
				{
					if (Int32.TryParse(value.ToString(), out i))
					{
						return new TableIndexReference(EntityKey.CreateKey<Index>(i));
					}
				}
				else if (value.GetType() == typeof(string) || value.GetType() == typeof(KMString))
				{
					string str = value.GetType() == typeof(string) ? value.ToString() : ((KMString)value).Data;
					KBModel model = ContextWebProp.GetModel(context);
					Index index = Index.Get(model, str);
					if (index != null)
					{
						return new TableIndexReference(index.Key);
					}
				}
				return TableIndexReference.None;
			}
			return null;
		}

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
            TableIndexReference index = value as TableIndexReference;
            // A value that is not a TableIndexReference gives null for every destination except
            // SpecString.
            if (index == null && destinationType != typeof(SpecString))
                return null;

            if (destinationType == typeof(StringStorage))
            {
                // None is stored as an empty string, which ConvertFrom reads back as the same None
                // instance, so None survives the round trip.
                if (index == TableIndexReference.None)
                    return new StringStorage(String.Empty);

                return new StringStorage(index.Key.Id.ToString());
            }

            if (destinationType == typeof(KMString) || destinationType == typeof(string))
            {
                string str;

                if (index == TableIndexReference.None)
                {
                    str = String.Empty;
                }
                else
                {
                    KBModel model = ContextWebProp.GetModel(context);
                    // A non-None reference is looked up in the model here; one that no longer
                    // resolves shows as an empty name.
                    Index materialized = Index.Get(model, index.Key.Id);
                    str = materialized != null ? materialized.Name : String.Empty;
                }
                if (destinationType == typeof(KMString))
                    return new KMString(str);

                return str;
            }

            if (destinationType == typeof(SpecString))
            {
                // A null index gives SpecString.Default; any other reference is written as its
                // numeric id tagged "num".
                if (index == null)
                    return SpecString.Default;

                return new SpecString(index.Key.Id.ToString(), "num");
            }
            return null;
		}
	}
}
