/*
 * Builds the default Java classpath as a semicolon-separated string wrapped in ClassPathType.
 * GetDefaultValue picks the driver archive from the environment's JDBCLogEnabled setting and
 * appends a fixed archive list. It then appends what GetClassPath computes from the model.
 * GetClassPath adds a servlet archive for web generation or a desktop archive otherwise, then
 * every file in the target's drivers folder and more fixed archives. It adds reporting archives
 * when any environment uses the INFORM generator. Both methods use the environment's target model
 * and fall back to the current model when none is set.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Entities;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.IO;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Helpers.CodeDeploy;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Resolvers
{
    public class ClasspathDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members
        /// <summary>
        /// Empty array returned by GetDependencies, so no properties are declared as inputs.
        /// </summary>
        private readonly string[] m_Dependencies = new string[0];
        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            KBModel currentModel = ResolverHelper.GetModel(properties);
            KBModel model = currentModel.Environment.TargetModel ?? currentModel;
            GxModel gxModel = model.GetAs<GxModel>();
            GxEnvironment env = gxModel.Environment;

            string defaultLogEnabled = Jalnora.Common.Properties.PropertyAccessor.GetValueString(env, "JDBCLogEnabled");
            string driver = "gxclassr.zip";
            // Only the exact string "1" selects gxclassd.zip; any other value keeps gxclassr.zip.
            if (defaultLogEnabled.Equals("1"))
            {
                driver = "gxclassd.zip";
            }
            string classpath = ClasspathDefaultResolver.GetClassPath(currentModel, properties);
            string defaultvalue = driver + ";GxUtils.jar;.;lucene-core-2.2.0.jar;iText.jar;jackson-core-asl-1.5.5.jar;jersey-core-1.4.jar;commons-lang-2.4.jar;joda-time-2.8.2.jar;";
            // GetClassPath returns null for models that are neither environment nor knowledge
            // base, leaving only the fixed list. That list ends with ';', so appending needs no
            // separator.
            if (!string.IsNullOrEmpty(classpath))
            {
                defaultvalue += classpath;
            }
            value = new ClassPathType(defaultvalue);
            return true;
        }



        internal static string GetClassPath(KBModel model, IPropertyBag properties)
        {
            if (model.Type != ModelType.Environment && model.Type != ModelType.KnowledgeBase)
            {
                return null;
            }

            KBModel currentModel = model.Environment.TargetModel ?? model;
            GxModel gxModel = currentModel.GetAs<GxModel>();
            // True when any environment of the model uses the INFORM generator; decides whether
            // the last two archives are appended.
            bool reporting = gxModel.Environments.Any(env => env.Generator == (int)CaldaTro.Common.Types.Generator.INFORM);
            StringBuilder classPath = new StringBuilder();
            string path = null;
            // Cast directly, so IS_WEB_GEN must resolve to a bool in the bag.
            if ((bool)properties.GetPropertyValue("IS_WEB_GEN"))
            {
                string tomcatPath = JavaCompilerDefaultResolver.TomcatPath;

                // Without a TomcatPath only the bare servlet archive name is added. With one, the
                // full path under it is used: the common\lib sub-folder when TomcatVersion is
                // "5.5", otherwise lib.
                if (tomcatPath == null)
                    classPath.Append("servlet-api.jar;");
                if (tomcatPath != null)
                {
                    if (JavaCompilerDefaultResolver.TomcatVersion.Equals("5.5"))
                        classPath.Append(System.IO.Path.Combine(tomcatPath, "common\\lib\\servlet-api.jar") + ";");
                    else
                        classPath.Append(System.IO.Path.Combine(tomcatPath, "lib\\servlet-api.jar") + ";");
                }
            }
            else
            {
                path = gxModel.TargetFullPath;
                classPath.Append("swt.jar;");
            }
            // For web generation path is still null here, so the web target folder is used. For
            // other generation it is used only when TargetFullPath is empty.
            if (string.IsNullOrEmpty(path))
                path = gxModel.WebTargetFullPath;
            string dirPath = System.IO.Path.Combine(path, "drivers");
            if (System.IO.Directory.Exists(dirPath))
            {
                foreach (string file in Directory.GetFiles(dirPath))
                {
                    // Removing the folder prefix leaves the leading separator, so dirPath +
                    // "\a.jar" becomes ".\drivers\a.jar;".
                    classPath.AppendFormat(".\\drivers{0};", file.Replace(dirPath, ""));
                }
            }
            classPath.Append("bcprov-jdk15on-147.jar;bcpkix-jdk15on-147.jar;xmlsec.jar;jdom-2.0.0.jar;commons-logging.jar;commons-io-2.2.jar;xercesImpl.jar;xml-apis-1.4.01.jar;activation.jar;mail.jar;");
            // The reporting suffix has no trailing ';', so it must stay the last thing appended.
            if (reporting)
                classPath.Append("log4j-1.2.15.jar;commons-lang-2.4.jar");
            return classPath.ToString();
        }

        public string[] GetDependencies()
        {
            return m_Dependencies;
        }

        #endregion
    }
}
