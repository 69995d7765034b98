using System;
using System.Xml;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Cache;

namespace Jalnora.Packages.Patterns.Definition
{
	/// <summary>
	/// A file of objects that ships with the pattern and is imported into the model at the moments
	/// ImportOn names (for CreateObject and BeforeImport, only for objects of ObjectType when one
	/// is given); the model records the Version imported under the resource's Id.
	/// </summary>
	public class PatternResource : PatternDefinitionItem
	{
		private readonly string m_ObjectType;
		private KBObjectDescriptor m_TypeDescriptor;

		internal PatternResource(PatternDefinition definition, XmlElement resourceElement, XmlNamespaceManager namespaceMgr) : base(definition)
		{
			this.Id =		StringCache.Get(resourceElement.GetAttribute("Id"));
			this.File =		StringCache.Get(resourceElement.GetAttribute("File"));
			this.Version =	Jalnora.Common.Helpers.Strings.VersionString.Parse(resourceElement.GetAttribute("Version"));
			this.m_ObjectType = resourceElement.GetAttribute("ObjectType");

			string importOn = resourceElement.GetAttribute("ImportOn");
			this.ImportTime = string.IsNullOrEmpty(importOn)
				? PatternResourceImportTime.OpenKB
				: (PatternResourceImportTime)Enum.Parse(typeof(PatternResourceImportTime), importOn, true);
		}

		public string Id { get; private set; }
		public string File { get; private set; }
		public Version Version { get; private set; }
		public PatternResourceImportTime ImportTime { get; private set; }

		private bool IsForType(Guid? type)
		{
			if (type == null || string.IsNullOrEmpty(m_ObjectType))
				return true;
			if (m_TypeDescriptor == null)
				m_TypeDescriptor = KBObjectDescriptor.Get(m_ObjectType);
			return m_TypeDescriptor != null && m_TypeDescriptor.Id == type.Value;
		}

		internal bool NeedImportResource(PatternResourceImportTime importTime, Guid? type)
		{
			return (ImportTime & importTime) != 0 && IsForType(type);
		}

		internal bool HasImportOnBefore(Guid type)
		{
			return NeedImportResource(PatternResourceImportTime.BeforeImport, type);
		}
	}
}
