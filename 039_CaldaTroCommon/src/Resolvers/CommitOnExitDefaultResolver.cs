using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// If the commit exit is not specified then the default value is the one defined in the target platform.
	/// </summary>
	public	 class CommitOnExitDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		/// <summary>
		/// Takes the default from the target model of the owner's environment. It returns false
		/// only when there is no KBObject owner.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			PropertyManager pm = properties as PropertyManager;
			if (pm != null)
			{
				KBObject c = pm.Owner as KBObject;
				if (c != null)
				{
					value = c.Model.Environment.TargetModel.GetPropertyValue("CommitOnExit");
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
