using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Location;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Resources;
using Jalnora.Common.Collections;

namespace Jalnora.Architecture.Common.Location
{
	///<summary>Posición de una parte de un KBObject (preparada para realizar seguimiento de referencias).</summary>
	public class KBObjectPosition : IKBObjectPosition
	{
		private readonly EntityKey m_Object;
		protected Guid m_Part;
		private readonly string m_PositionString;

		///<summary>Obtiene un nuevo objeto KBObjectPosition.</summary>
		///<param name="part">Objeto a partir del cual se inicializa el objeto.</param>
		public KBObjectPosition(KBObjectPart part)
		{
			// Only the object key and part type are kept, not the part itself, so the position
			// identifies the part without holding the object alive.
			m_Object = part.KBObject.Key;
			m_Part = part.Type;
			// The description is built once from the object's full name and the part's type
			// description, so later renames are not reflected by ToString.
			m_PositionString = Messages.FormatObjectPartPosition(part.KBObject.GetFullName(), part.TypeDescriptor.Description);
		}
		public override string ToString()
		{
			return m_PositionString;
		}

		///<summary>Clave del objeto del tipo object key.</summary>
		public EntityKey Object
		{
			get
			{
				return m_Object;
			}
		}

		///<summary>Tipo de la parte.</summary>
		public Guid Part
		{
			get
			{
				return m_Part;
			}
		}
	}

	///<summary>Posición de un KBObject (prepara para realizar seguimiento de referencias).</summary>
	public class KBObjectAnyPosition : KBObjectPosition
	{
		private readonly string m_PositionString;

		///<summary>KBObjectAnyPosition</summary>
		///<param name="obj">KB Object</param>
		public KBObjectAnyPosition(KBObject obj)
			: base(obj.Parts.FirstOf())
		{
			// Shown text is just the object's full name, with no part description, since the
			// position refers to the object as a whole.
			m_PositionString = obj.GetFullName();
		}
		public override string ToString()
		{
			return m_PositionString;
		}
	}
}
