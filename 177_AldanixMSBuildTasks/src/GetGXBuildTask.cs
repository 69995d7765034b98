/*
 * Exposes an assembly's informational version as an MSBuild output item. Execute loads the
 * assembly named by the required Assembly item and takes the first
 * AssemblyInformationalVersionAttribute found through the generic attribute helpers. It then
 * stores that attribute's InformationalVersion in Build.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;

namespace Aldanix.MsBuild.Tasks
{
	public class GetGXBuildTask : Task
	{
		ITaskItem m_Assembly;
		ITaskItem m_Build;

		[Required]
		public ITaskItem Assembly
		{
			get { return m_Assembly; }
			set { m_Assembly = value; }
		}

		[Output]
		public ITaskItem Build
		{
			get { return m_Build; }
		}

		public override bool Execute()
		{
			// LoadFrom loads the assembly into the MSBuild process itself, so the file stays
			// loaded for the life of that process.
			Assembly asm = System.Reflection.Assembly.LoadFrom(m_Assembly.ItemSpec);

			string buildValue = GetAttribute<AssemblyInformationalVersionAttribute>(asm).InformationalVersion;
			m_Build = new TaskItem(buildValue);
			return true;
		}

		private static AttributeType GetAttribute<AttributeType>(ICustomAttributeProvider obj)
			where AttributeType : Attribute
		{
			IEnumerable<AttributeType> attributes = GetAttributes<AttributeType>(obj);

			foreach (AttributeType attr in attributes)
			{
				return attr;
			}

			// Reached only when the provider has no attribute of that type, and then returns null.
			return default(AttributeType);
		}

		private static IEnumerable<AttributeType> GetAttributes<AttributeType>(ICustomAttributeProvider obj)
			where AttributeType : Attribute
		{
			object[] attributes = obj.GetCustomAttributes(typeof(AttributeType), true);

			foreach (AttributeType attr in attributes)
			{
				yield return attr;
			}

		}
	}
}
