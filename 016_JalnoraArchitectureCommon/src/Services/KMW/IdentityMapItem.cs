using System;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Services.KMW
{
	/// <summary>
	/// One entry of the identity map an export carries: how an object of the file is found in the
	/// target model (by guid, by table composition ...). The name is the object's qualified name,
	/// "module.name" for an object inside a module.
	/// </summary>
	public abstract class IdentityMapItem
	{
		private readonly Guid m_Type;
		private readonly string m_FullName;

		protected IdentityMapItem(Guid type, string fullName)
		{
			m_Type = type;
			m_FullName = fullName;
		}

		public Guid Type
		{
			get { return m_Type; }
		}

		public string FullName
		{
			get { return m_FullName; }
		}

		/// <summary>
		/// The name without its module.
		/// </summary>
		public string Name
		{
			get
			{
				string parent, name;
				QualifiedName.Partition(m_FullName, out parent, out name);
				return name;
			}
		}

		/// <summary>
		/// The module part of the qualified name; empty for an object at the root.
		/// </summary>
		public string Parent
		{
			get
			{
				string parent, name;
				QualifiedName.Partition(m_FullName, out parent, out name);
				return parent;
			}
		}

		public virtual Guid Guid { get; set; }

		/// <summary>
		/// The object of the model the entry identifies; null when the model has none.
		/// </summary>
		public abstract KBObject Get(IKBModelObjects objects);

		public abstract EntityKey GetKey(IKBModelObjects objects);
	}
}
