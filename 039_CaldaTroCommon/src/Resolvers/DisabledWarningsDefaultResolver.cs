/*
 * Takes the default SPC_WARNINGS_DISABLED value from the object that the ObjectParentResolver
 * reports as the parent for that property. When there is no parent, it returns false with a null
 * value.
 */
using Jalnora.Common.Properties;
using Jalnora.Common.Resolvers;

namespace CaldaTro.Common.Resolvers
{
	public class DisabledWarningsDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;
			object owner = this.m_parent.GetParent(properties, "SPC_WARNINGS_DISABLED");
            if (owner != null)
            {
                value = PropertyAccessor.GetValue(owner, "SPC_WARNINGS_DISABLED");
                return true;
            }
            return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

        #endregion
        /// <summary>
        /// This single parent resolver is created with the instance and used on every call.
        /// </summary>
        IParentResolver m_parent = new ObjectParentResolver();
	}
}
