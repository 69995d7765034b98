/*
 * Links struct cells to .NET property metadata. GetPropertyDescriptor finds the property named by
 * the cell's column on the item's Data object and pairs its TypeConverter with a context. The
 * public methods use the result to decide whether a cell gets a combobox, to store the descriptor
 * on a RepositoryItemComboboxProperty and to fill the combo's items. Every call builds a new
 * descriptor.
 */
using System;
using System.ComponentModel;
using Jalnora.Common.Properties;
using DevExpress.XtraTreeList.ViewInfo;

namespace Jalnora.Common.Controls.Editors.ItemEditors
{
    internal static class ItemPropertyHelper
    {
        public static bool UseCombobox(StructCell cell)
        {
            ItemPropertyDescriptor desc = GetPropertyDescriptor(cell);
            // bool properties are excluded even though their converter offers true/false as
            // standard values, so only non-bool properties with a standard-values list get a
            // combobox.
            return desc != null && desc.Descriptor.PropertyType != typeof(bool) && desc.GetStandardValuesSupported();
        }

        public static void SetPropertyDescriptor(CellInfo cellInfo, RepositoryItemComboboxProperty combo)
        {
            if (cellInfo != null && cellInfo.RowInfo != null)
            {
                // A node or column that has no struct item or column behind it yields null, and
                // the combo is left untouched.
                StructCell cell = StructCell.CellFrom(cellInfo.RowInfo.Node, cellInfo.Column);
                if (cell != null)
                {
                    SetPropertyDescriptor(cell, combo);
                }
            }
        }

        public static void SetPropertyDescriptor(StructCell cell, RepositoryItemComboboxProperty combo)
        {
            ItemPropertyDescriptor desc = GetPropertyDescriptor(cell);
            // Null is assigned too, which clears a descriptor left over from another cell.
            combo.PropertyDescriptor = desc;
        }

        public static void CustomizeCombobox(ComboboxPropertyItemEditor itemEditor, RepositoryItemComboboxProperty combo)
        {
            SetPropertyDescriptor(itemEditor.Cell, combo);
            ItemPropertyDescriptor desc = combo.PropertyDescriptor;

            // An exclusive list turns off direct text entry, so only listed values can be chosen.
            if (desc.GetStandardValuesExclusive())
            {
                itemEditor.DirectEdit = false;
            }

            foreach (object value in desc.GetStandardValues())
            {
                combo.Items.Add(value);
            }
        }

        private static ItemPropertyDescriptor GetPropertyDescriptor(StructCell cell)
        {
            if (cell == null || cell.Item.Data == null)
            {
                return null;
            }

            ItemPropertyDescriptor desc = new ItemPropertyDescriptor();
            // A null result means Data has no property with the column's name, so the cell has no
            // descriptor.
            desc.Descriptor = PropertyAccessor.GetDescriptor(cell.Item.Data, cell.Column.Name);
            if (desc.Descriptor == null)
            {
                return null;
            }

            desc.Converter = desc.Descriptor.Converter;
            desc.Context = new TypeDescriptorContext(desc.Descriptor, cell.Item.Data);
            return desc;
        }
    }
}
