/*
 * Binds a grid cell to a property of its row's data object, named by the column, reading and
 * writing through PropertyAccessor. Access is gated on the property's descriptor existing and
 * being browsable.
 */
using System;
using System.ComponentModel;
using Jalnora.Common.Properties;

namespace Jalnora.Common.Controls.Editors
{
    public class StructCellDefault: StructCell
    {
        public StructCellDefault(StructItem item, StructColumn column):
            base(item, column)
        {
        }

        /// <summary>
        /// Every member below calls this. A null result makes the cell unreadable, unwritable and
        /// untyped.
        /// </summary>
        protected PropertyDescriptor BoundProperty()
        {
            return PropertyAccessor.GetDescriptor(Item.Data, Column.Name);
        }

        public override object Value
        {
            get
            {
                if(CanRead())
                    return PropertyAccessor.GetValue(Item.Data, Column.Name);
                return null;
            }
            set
            {
                if(CanWrite())
                {
                    // String input takes a separate path from other values. When CanWrite fails,
                    // the assignment is dropped silently.
                    if(value is string)
                        PropertyAccessor.SetValueString(Item.Data, Column.Name, (string)value);
                    else
                        PropertyAccessor.SetValue(Item.Data, Column.Name, value);
                }
            }
        }

        public override Type ValueType
        {
            get 
            {
                PropertyDescriptor pp = BoundProperty();
                // A column that names no property yields a null type rather than an exception.
                if(pp==null)
                    return null;
                return pp.PropertyType;
            }
        }

        public override bool CanRead()
        {
            PropertyDescriptor pp = BoundProperty();
            return (pp!=null && pp.IsBrowsable);
        }

        public override bool CanWrite()
        {
            PropertyDescriptor pp = BoundProperty();
            // Read-only properties stay readable here but reject writes.
            return (pp!=null && pp.IsBrowsable && !pp.IsReadOnly);
        }
    }
}
