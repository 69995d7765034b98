/*
 * Defaults the static content directory for a web deployment, using the same decision as the
 * servlet directory resolver. With a registered Tomcat installation the path is
 * webapps\<specifier>\static, the specifier being the KB name, the environment name when not on
 * the trunk, and the target model name, with spaces removed. Without Tomcat, cloud deployments use
 * webapps\webapp\static under the target's web folder. Otherwise the result is an empty string and
 * false.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.RegistryUtilities;
using System.IO;
using CaldaTro.Common.Entities;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
	public class StaticContentDirectoryDefaultResolver : IDefaultResolver
	{
		#region ICommandDefaultValueResolver Members

		/// <summary>
		/// Same value as JavaCompilerDefaultResolver.TomcatPath, so it is null when no Tomcat
		/// version qualifies.
		/// </summary>
		internal static string StaticContentDirectoryPath
		{
			get
			{
				return JavaCompilerDefaultResolver.TomcatPath;
			}
		}
		
		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag properties, out object value)
		{
			KBModel model = ResolverHelper.GetModel(properties);
			GxModel target = model.GetAs<GxModel>();

            string staticContentDirectoryPath = StaticContentDirectoryPath;
            if (staticContentDirectoryPath == null)
            {
                GxEnvironment gxEnv = target.Environment;
                string deployCloud = PropertyAccessor.GetValueString(gxEnv, "DEPLOY_CLOUD");
                // Only an exact "Yes" in the environment's "DEPLOY_CLOUD" setting picks the cloud
                // layout.
                if (deployCloud.Equals("Yes"))
                {
                    string webTargetFullPath = target.WebTargetFullPath;
                    value = Path.Combine(webTargetFullPath, @"webapps\webapp\static");
                    return true;
                }
                value = "";
                return false;
            }
            // Example: KB "Sales App", trunk environment, target "Web" gives "SalesAppWeb", so the
            // result is webapps\SalesAppWeb\static under the Tomcat folder.
            string specifier = model.KB.Name;
            if (model.Environment.IsTrunk)
            {
                specifier = specifier + target.Name;
            }
            else
            {
                specifier = specifier + model.Environment.Name + target.Name;
            }
            value = Path.Combine(staticContentDirectoryPath, @"webapps\" + specifier.Replace(" ", "") + @"\static");
            return true;
		}
		
		
		#endregion

		#region IDefaultResolver Members
		
		private readonly string[] m_Dependencies = new string[0];

		public string[] GetDependencies()
		{
			return m_Dependencies;
		}
		
		#endregion
	}
}
