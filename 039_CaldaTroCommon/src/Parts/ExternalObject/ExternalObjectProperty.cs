/*
 * Describes one external object property, as the KMW element "ExternalProperty". It is also a leaf
 * in the structure tree: its Content is itself, it has no children, and it keeps the Parent that
 * is assigned to it, such as ExternalObjectPropertiesRoot. Its Structure is fixed at construction.
 * Its XML Serialize, Deserialize and GetTagName methods always throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers;
using CaldaTro.Common.Resources;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Types;
using Jalnora.Common.Helpers.Structure;
using System.Xml;

namespace CaldaTro.Common.Parts.ExternalObject
{
	[KmwElement(Name = "ExternalProperty")]
	[ObjectPropertyDefinition("EXOPROP", DefinitionLoader = "CaldaTro.Resolvers.EXOPROPDefinitionLoader, CaldaTro.Resolvers")]
	public class ExternalObjectProperty : ExternalObjectItem, IStructureItem
	{

		#region IStructureItem Members

		IStructureItem m_Parent;
		public ExternalObjectProperty(EXOStructurePart structure)
		{
			m_Structure = structure;
		}

		private readonly EXOStructurePart m_Structure;
		[Browsable(false)]
		public override EXOStructurePart Structure
		{
			get { return m_Structure; }
		}

		public object Content
		{
			get { return this; }
		}

		public IStructureItem Parent
		{
			get
			{
				return m_Parent;
			}
			set
			{
				m_Parent = value;
			}
		}

		public IEnumerable<TType> GetAllItems<TType>() where TType : class, IStructureItem
		{
			yield break;
		}

		public bool IsLeafItem
		{
			get { return true; }
		}

		public void Serialize(XmlWriter writer)
		{
			throw new NotSupportedException();
		}

		public void Deserialize(XmlNode document)
		{
			throw new NotSupportedException();
		}

		public string GetTagName()
		{
			throw new NotSupportedException();
		}


		#endregion
	}
}
