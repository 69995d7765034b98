/*
 * A text position (line, column) inside one part of a KB object, kept together with the object's
 * key and full name. The constructors differ only in where the key, part and name come from.
 */
using System;
using System.Xml.Serialization;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Resources;
using Jalnora.Common.Location;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Location
{
	public class SourcePosition : TextPosition, IKBObjectPosition
	{
		public SourcePosition()
		{
		}

		public SourcePosition(KBObjectPart part, int line, int column)
			: this(part.KBObject, part.Type, line, column)
		{
		}

		public SourcePosition(KBObject kbObject, Guid part, TextPosition position)
			: this(kbObject, part, position.Line, position.Char)
		{
		}

		public SourcePosition(KBObject kbObject, Guid part, int line, int column)
			: base(line, column)
		{
			if (kbObject != null)
			{
				Object = kbObject.Key;
				FullName = kbObject.QualifiedName.ToString();
			}
			Part = part;
		}

		public SourcePosition(KBModel model, EntityKey objKey, Guid part, int line, int column)
			: base(line, column)
		{
			Object = objKey;
			Part = part;

			// FullName stays null when the model has no name for the key.
			KBObjectNameKey n = model.Objects.GetName(objKey);
			if (n != null)
				FullName = n.GetFullName();
		}

		public string FullName
		{
			get;
			set;
		}

		/// <summary>
		/// The key is not serialized as such; ObjectType and ObjectId carry it instead, each setter
		/// rebuilding the key while keeping the other half, with Guid.Empty or 0 when no key exists
		/// yet.
		/// </summary>
		[XmlIgnore]
		public EntityKey Object
		{
			get;
			set;
		}

		public Guid ObjectType
		{
			get { return Object.Type; }
			set
			{
				int objId = (Object == null) ? 0 : Object.Id;
				Object = new EntityKey(value, objId);
			}
		}

		public int ObjectId
		{
			get { return Object.Id; }
			set
			{
				Guid objType = (Object == null) ? Guid.Empty : Object.Type;
				Object = new EntityKey(objType, value);
			}
		}

		public Guid Part
		{
			get;
			set;
		}

		public override string ToString()
		{
			string displayName = FullName;
			if (Part != Guid.Empty)
			{
				KBObjectPartDescriptor d = PackageManager.Manager.GetKBObjectPartDescriptor(Part);
				if (d != null)
				{
					displayName = (displayName != null) ?
						string.Format("{0} {1}", displayName, d.Description) :
						d.Description;
				}
			}

			if (displayName != null)
			{
				return (Line == 0) ? displayName : Messages.FormatPositionPartLineChar(displayName, base.ToString());
			}
			return (Line == 0) ? string.Empty : base.ToString();
		}
	}
}
