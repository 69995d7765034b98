/*
 * Extends the KB object reference converter so a table reference can travel as a KMString built
 * from the table's primary key. ConvertTo writes one "type-name" entry per key attribute,
 * separated by ';'. ConvertFrom splits that string and resolves each entry to an entity key. It
 * then returns either the single table named directly or the table whose key matches the collected
 * keys. Blank or unresolvable input raises GxException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Globalization;

using Jalnora.Architecture.Common.Converters;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Resources;
using Jalnora.Udm.Framework;
using Jalnora.Common.Framework;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Converters
{
	public class TableCompositionConverter : KBObjectReferenceConverter
	{
		/// <summary>
		/// Length of a GUID in text form. It sizes the builder and skips past the type part and its
		/// '-' when an entry's name is reported.
		/// </summary>
		const int GUID_LEN = 36;

		protected override object ConvertToValidObjReference(ITypeDescriptorContext context, CultureInfo culture, Type destinationType, KBObjectReference objRef)
		{
			if (destinationType == typeof(KMString))
			{
				KBModel model = KBObjectReferenceHelper.GetModel(context);
				Table table = objRef.GetKBObject(model) as Table;
				// Capacity hint per key attribute: the type text, about ten characters of name and
				// a separator.
				StringBuilder sb = new StringBuilder(table.TableStructure.PrimaryKey.Count * (GUID_LEN + 10 + 1));
				foreach (TableAttribute attRef in table.TableStructure.PrimaryKey)
				{
					sb.Append(attRef.Attribute.Key.Type.ToString() + '-' + attRef.Name + ';');
				}
				// Drops the trailing ';', so a two-attribute key gives "<type1>-A;<type2>-B".
				return new KMString(sb.ToString(0, sb.Length - 1));
			}
			return base.ConvertToValidObjReference(context, culture, destinationType, objRef);
		}

		protected override object ConvertFromValidValue(object value, ITypeDescriptorContext context)
		{
			if (value is KMString)
			{
				KBModel model = KBObjectReferenceHelper.GetModel(context);
				// Each composite entry is resolved against a fresh context that carries only the
				// model.
				ITypeDescriptorContext context2 = new TypeDescriptorContext(null, model);

				List<EntityKey> KeyCollection = new List<EntityKey>();
				string compositeString = value.ToString();
				string[] uniqueKeys = compositeString.Split(';');
				foreach (string s in uniqueKeys)
				{
					KBObjectReference keyRef = ConvertFromCompositeKey(context2, s);
					if (keyRef == null)
						throw new GxException(Messages.FormatKeyAttributeXAssociatedTableDoesNotExist(s.Substring(GUID_LEN + 1)));
					KeyCollection.Add(keyRef.EntityKey);
				}
				// A single entry that is itself a table key refers to that table. Otherwise the
				// table is looked up by the whole set of keys.
				if (KeyCollection.Count == 1 && KeyCollection[0].Type == ObjClass.Table)
					return new KBObjectReference(KeyCollection[0]);
				else
				{
					Table table = Table.GetWithKey(model, KeyCollection);
					if (table == null)
						throw new GxException(Messages.NoAssocTableForUserPrompt);
					return new KBObjectReference(table);
				}
			}
			return base.ConvertFromValidValue(value, context);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			// A whitespace-only KMString is rejected before the base conversion sees it.
			if (value is KMString && string.IsNullOrEmpty(value.ToString().Trim()))
				throw new GxException(Messages.NoAssocTableForUserPrompt);
			return base.ConvertFrom(context, culture, value);
		}

	}
}
