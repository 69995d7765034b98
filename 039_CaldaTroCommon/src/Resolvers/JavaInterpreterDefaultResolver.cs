/*
 * Defaults the java executable path: the JDK folder is preferred, then the JRE folder, each joined
 * with bin\java.exe. When neither is registered it falls back to the bare "java.exe" and reports
 * failure.
 */
using Jalnora.Common.Properties;
using System.IO;

namespace CaldaTro.Common.Resolvers
{
	public class JavaInterpreterDefaultResolver : IDefaultResolver
	{
		#region ICommandDefaultValueResolver Members

		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag properties, out object value)
		{
			// JDK first, then JRE; both come from the registry lookup in
			// JavaCompilerDefaultResolver.
			string javaPath = JavaCompilerDefaultResolver.JDKPath;
			if(javaPath == null)
			{
				javaPath = JavaCompilerDefaultResolver.JREPath;
				if(javaPath == null)
				{
					value = "java.exe";
					return false;
				}
			}
			
			value = Path.Combine(javaPath, @"bin\java.exe");
			return true;
		}
		
		#endregion
		
		#region IDefaultResolver Members
		private string[] m_dependencies = new string[0];
		
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
}
