/*
 * Carries a status change for a knowledge-base object, keeping its own KBObjectStatus in Status
 * while the base status is created as Unknown. Setting Object keeps the inherited Name and Type in
 * step with it, and clears them when set to null.
 */
using Jalnora.Common.Diagnostics;
using System;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.Common.Services
{
	public class KBObjectStatusArgs : EntityStatusArgs
	{
		public KBObjectStatusArgs(KBObjectStatus status, KBObject obj) : this(status, obj, null)
		{
		}

		/// <summary>
		/// obj must be non-null here, because its KB, name and type are read before the body sets
		/// Object.
		/// </summary>
		public KBObjectStatusArgs(KBObjectStatus status, KBObject obj, IOutputMessages output) : this(obj.KB, status, obj.QualifiedName.ToString(), obj.Type, output)
		{
			Object = obj;
		}

		public KBObjectStatusArgs(KnowledgeBase kb, KBObjectStatus status, string objName, Guid objType, IOutputMessages output) : base(kb, EntityStatus.Unknown, objName, objType, output)
		{
			Status = status;
		}

		public IKnowledgeManagerImport Import { get; set; }

		public KBObject Object
		{
			get
			{
				return m_Obj;
			}
			set
			{
				m_Obj = value;
				if (m_Obj == null)
				{
					Name = null;
					Type = Guid.Empty;
					return;
				}
				Name = m_Obj.QualifiedName.ToString();
				Type = m_Obj.Type;
			}
		}
		private KBObject m_Obj;

		public KBObjectStatus Status { get; set;}
	}
}
