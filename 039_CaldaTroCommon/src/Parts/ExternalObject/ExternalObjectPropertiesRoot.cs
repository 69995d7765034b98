/*
 * Acts as the parentless root of the external object properties in the structure tree. It makes
 * itself the Parent of every property it is given, and enumerates items through each property's
 * GetAllItems. It cannot be serialized or deserialized as XML, and it has no tag name.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Helpers.Structure;
using System.Xml;
using Jalnora.Common.Collections;

namespace CaldaTro.Common.Parts.ExternalObject
{
	public class ExternalObjectPropertiesRoot : IStructureItem
	{

		private IBaseCollection<ExternalObjectProperty> m_Properties;

		/// <summary>
		/// Only the properties present when the root is constructed get this root as their Parent.
		/// </summary>
		public ExternalObjectPropertiesRoot(IBaseCollection<ExternalObjectProperty> properties)
		{
			m_Properties = properties;
			foreach (var item in m_Properties)
			{
				item.Parent = this;
			}
		}

		#region IStructureItem Members

		public string Name
		{
			get { return "ExternalObjectPropertiesRoot"; }
		}

		public object Content
		{
			get { return null; }
		}

		/// <summary>
		/// Always null, and the setter discards its value, which marks this item as the top of the
		/// tree.
		/// </summary>
		public IStructureItem Parent
		{
			get
			{
				return null;
			}
			set
			{

			}
		}

		/// <summary>
		/// Yields nothing, because each ExternalObjectProperty's GetAllItems ends at once with
		/// yield break.
		/// </summary>
		public IEnumerable<TType> GetAllItems<TType>() where TType : class, IStructureItem
		{
			foreach (ExternalObjectProperty property in m_Properties)
			{
				foreach (TType item in property.GetAllItems<TType>())
				{
					yield return item;
				}
			}
		}

		public bool IsLeafItem
		{
			get { return false; }
		}

		/// <summary>
		/// Serialize, Deserialize and GetTagName always throw NotSupportedException.
		/// </summary>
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
