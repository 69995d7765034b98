/*
 * Copies GxFormat from the parent that ControlParentResolver finds, turning an int DefaultFormat
 * into mainFormat unless this control's ControlType is HTML; no parent, or a null parent value,
 * means no default.
 */
using Jalnora.Common;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Resolvers
{
	public class ControlAttFormatDefaultResolver : IDefaultResolver
	{
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value) 
        {
            //Valor por Default: el main, salvo que sea de tipo HTML.
            object parent = ControlParentResolver.Instance.GetParent(properties, "GxFormat");
            if (parent != null)
            {
                value = PropertyAccessor.GetValue(parent, "GxFormat");
                if (value != null)
                {
                    // Example: a parent DefaultFormat on a non-HTML control gives mainFormat, on
                    // an HTML control DefaultFormat is kept, and any non-int value passes through
                    // unchanged.
                    if (value is int && (int)value == (int)eAttFormat.DefaultFormat && properties.GetPropertyValue<int>("ControlType") != (int)eControlType.HTML)
                        value = (int)eAttFormat.mainFormat;
                    return true;
                }
            }
            value = null;
            return false;
		}

		public string[] GetDependencies()
        {
			return null;
		}

		#endregion
	}
}
