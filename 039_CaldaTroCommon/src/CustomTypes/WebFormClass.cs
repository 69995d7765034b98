/*
 * Holds a selection of form classes as an array of ids and converts it to and from two
 * comma-separated forms. The displayed string lists form class names, resolved through
 * FormClassManager in the context's model. StringStorage keeps the numeric ids. In both
 * directions, entries that cannot be resolved or parsed are dropped, so the result holds only
 * known ids or names.
 */
namespace CaldaTro.Common.CustomTypes
{
	using System;
    using System.Collections.Generic;
    using System.Collections;

    using System.ComponentModel;

	using Jalnora.Common;
	using Jalnora.Architecture.Common.Entities;
    using Jalnora.Architecture.Common.Objects;
    using Jalnora.Architecture.Common.Collections;

    using CaldaTro.Common.Objects;
    using CaldaTro.Common.Helpers;
    using CaldaTro.Common.Parts;
    using Jalnora.Architecture.Common.Helpers;
    using Jalnora.Common.Properties;
    using CaldaTro.Common.Services;
    using CaldaTro.Common.Parts.Form.DOM;

	[TypeConverter(typeof(FormClassSelectorConverter))]
    public class FormClassSelector
	{
        /// <summary>
        /// Ids in the order they were read; List exposes this array itself.
        /// </summary>
        int[] m_List;

        public FormClassSelector(int[] formClassIdList)
        {
            m_List = formClassIdList;
        }

        public IEnumerable List
        {
            get
            {
                return m_List;
            }
        }
	}

	public class FormClassSelectorConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || sourceType == typeof(StringStorage);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string) || destinationType == typeof(StringStorage);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
            if (value == null)
                return null;

            List<int> l = new List<int>();

            // Example: "A,Missing", where only A exists as a form class, gives a selector holding
            // A's id alone.
            if (value.GetType() == typeof(string))
            {
                KBModel model = PropertyContextHelper.GetModel(context);
                string strItems = (string)value;
                string[] items = strItems.Split(',');

                foreach (string smartFormClassName in items)
                {
					FormClass smt = FormClassManager.GetByName(model, smartFormClassName);
                    if (smt != null)
                        l.Add(smt.Id);
                }
            }
			else if (value.GetType() == typeof(StringStorage))
			{
                StringStorage storageItems = (StringStorage)value;
                string[] items = storageItems.Data.Split(',');

				int smartFormClassId;

                foreach (string smartFormClassIdStr in items)
                {
					// Int32.TryParse accepts surrounding spaces but rejects empty items: stored
					// "3, 7" gives [3, 7], and an empty string gives an empty selector.
					if (Int32.TryParse(smartFormClassIdStr, out smartFormClassId))
					{
						l.Add(smartFormClassId);
					}
                }
			}
            // Any non-null input yields a selector, possibly an empty one.
            return new FormClassSelector(l.ToArray());
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
            if (value == null)
                return null;

            // The value must be a FormClassSelector; any other type throws InvalidCastException
            // here.
            IEnumerable items = ((FormClassSelector)value).List;

            if (destinationType == typeof(string))
            {
                List<string> names = new List<string>();
                KBModel model = PropertyContextHelper.GetModel(context);

                foreach (int itemId in items)
                {
                    FormClass smart = FormClassManager.Get(model, itemId);
                    if (smart != null)
                        names.Add(smart.Name);
                }

                // Ids whose form class no longer exists are skipped, so there may be fewer names
                // than ids.
                return String.Join(",", names.ToArray());
            }
            if (destinationType == typeof(StringStorage))
            {
                List<string> ids = new List<string>();

                foreach (int itemId in items)
                {
                    ids.Add(itemId.ToString());
                }
                return new StringStorage(String.Join(",", ids.ToArray()));
            }
            // Any other destination gives null.
            return null;
		}
	}
}
