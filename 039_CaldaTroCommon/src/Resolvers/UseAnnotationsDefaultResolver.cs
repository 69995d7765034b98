/*
 * Decides whether annotations are used. The result is "Yes" when the environment's DEPLOY_CLOUD
 * property is "Yes". Otherwise it is also "Yes", unless the Tomcat version taken from
 * JavaCompilerDefaultResolver is exactly "6.0", which gives "No".
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.CustomTypes;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Resolvers
{
	public class UseAnnotationsDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members
		private string[] m_dependencies = new string[] { };
		/// <summary>
		/// Delegates to JavaCompilerDefaultResolver, so both resolvers read one Tomcat version.
		/// </summary>
		internal static string TomcatVersion
		{
			get
			{
				return JavaCompilerDefaultResolver.TomcatVersion;
			}
		}
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			KBModel targetModel = ResolverHelper.GetModel(properties);

			GxModel model = targetModel.GetAs<GxModel>();
			if (model.Environment.Properties.GetPropertyValue<string>("DEPLOY_CLOUD") == "Yes")
			{
				value = "Yes";
			}
			else
			{
				value = "Yes";
				string tomcat = TomcatVersion;
				// A null version keeps "Yes"; any version other than "6.0" does too.
				if (tomcat != null)
				{
					if(tomcat == "6.0")
						value = "No";
				}
			}
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}


}
