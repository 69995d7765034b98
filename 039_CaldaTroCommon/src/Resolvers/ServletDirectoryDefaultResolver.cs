/*
 * Defaults the servlet classes directory for a web deployment. With a registered Tomcat
 * installation it builds webapps\<specifier>\WEB-INF\classes, where the specifier is the KB name,
 * then the environment name unless it is the trunk, then the target model name, with spaces
 * removed. Without Tomcat, only cloud deployments get a path under the target's web folder;
 * otherwise it returns an empty string and false.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.RegistryUtilities;
using System.IO;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Entities;

namespace CaldaTro.Common.Resolvers
{
	public class ServletDirectoryDefaultResolver : IDefaultResolver
	{
		#region ICommandDefaultValueResolver Members

		/// <summary>
		/// Same value as JavaCompilerDefaultResolver.TomcatPath: null when no Tomcat installation
		/// qualifies.
		/// </summary>
		internal static string ServletDirectoryPath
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

            string servletDirectoryPath = ServletDirectoryPath;
            if (servletDirectoryPath == null)
            {
            	GxEnvironment gxEnv = target.Environment;
                string deployCloud = PropertyAccessor.GetValueString(gxEnv, "DEPLOY_CLOUD");
                // The environment's "DEPLOY_CLOUD" setting must be exactly "Yes" to use the fixed
                // webapps\webapp layout under WebTargetFullPath.
                if (deployCloud.Equals("Yes"))
                {
                    string webTargetFullPath = target.WebTargetFullPath;
					value = Path.Combine(webTargetFullPath, @"webapps\webapp\WEB-INF\classes");
                    return true;
                }
                value = "";
                return false;
            }
            // Example: KB "My KB", a non-trunk environment "Dev" and target "Java" give
            // "MyKBDevJava", so the folder is webapps\MyKBDevJava\WEB-INF\classes. On the trunk
            // the environment name is left out.
            string specifier = model.KB.Name;
            if (model.Environment.IsTrunk)
            {
                specifier = specifier + target.Name;
            }
            else
            {
                specifier = specifier + model.Environment.Name + target.Name;
            }
            value = Path.Combine(servletDirectoryPath, @"webapps\" + specifier.Replace(" ", "") + @"\WEB-INF\classes");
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
