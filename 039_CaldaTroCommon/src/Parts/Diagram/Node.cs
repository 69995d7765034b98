/*
 * Provides diagram nodes that carry a Guid, floating-point bounds and an expanded flag, and that
 * can be loaded from KMW XML attributes. The XML import passes each attribute to a per-property
 * overload; derived classes override that overload to handle their own names and pass the rest on
 * to the base. KBObjectNode adds a KB object reference converted through its TypeConverter and
 * rejects nodes whose reference does not resolve to an entity with a nonzero id. ModuleNode only
 * fixes the node type to the Module class.
 */
using System;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Drawing;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Util;
using CaldaTro.Common.Objects;
using Jalnora.Common.IPC;
using Jalnora.Common.Properties;
using System.Xml;
using System.Globalization;

namespace CaldaTro.Common.Parts.Diagram
{
	[Serializable()]
	[KmwElement]
	public abstract class Node
	{
		private Guid id = Guid.Empty;
		/// <summary>
		/// New nodes are 15 by 15 at the origin until bounds are set or imported.
		/// </summary>
		private RectangleF bounds = new RectangleF(0, 0, 15, 15);
		private bool expanded;

		public Node()
			: this(Guid.Empty)
		{
		}

		public Node(Guid id)
		{
			this.id = id;
		}

		public Guid Id
		{
			get { return id; }
			set { id = value; }
		}

		/// <summary>
		/// Gets the node type.
		/// </summary>
		/// <value>The type.</value>
		public abstract Guid Type { get; }

		[KmwElement(Type = KmwElementType.Property, CustomSerializerType = typeof(RectangleFSerializer), Name = "Bounds")]
		public RectangleF Bounds
		{
			get { return bounds; }
			set { bounds = value; }
		}

		public PointF Location
		{
			get { return bounds.Location; }
			// Writes through to the bounds field, so moving or resizing keeps the other rectangle
			// components.
			set { bounds.Location = value; }
		}

		public float Width
		{
			get { return bounds.Width; }
			set { bounds.Width = value; }
		}

		public float Height
		{
			get { return bounds.Height; }
			set { bounds.Height = value; }
		}

		[KmwElement(Type = KmwElementType.Property)]
		public bool Expanded
		{
			get { return expanded; }
			set { expanded = value; }
		}

		/// <summary>
		/// Returns true for names it does not recognize, so unknown attributes are ignored rather
		/// than failing the import; a malformed Id, Bounds or Expanded value throws from the
		/// parser.
		/// </summary>
		internal virtual bool KmwImport(KBModel model, IReferenceResolver resolver, string propertyName, string propertyValue)
		{
			if (propertyName == "Id")
			{
				Id = new Guid(propertyValue);
				return true;
			}

			if (propertyName == "Bounds")
			{
				Bounds = RectangleFSerializer.FromInvariantString(propertyValue);
				return true;
			}

			if (propertyName == "Expanded")
			{
				Expanded = bool.Parse(propertyValue);
				return true;
			}

			return true;
		}

		internal virtual bool KmwImport(KBModel model, IReferenceResolver resolver, XmlNode xmlNode)
		{
			// Attributes are applied in document order, and the first overload call that returns
			// false stops the import.
			foreach (XmlAttribute xmlAttribute in xmlNode.Attributes)
			{
				if (!KmwImport(model, resolver, xmlAttribute.LocalName, xmlAttribute.Value))
					return false;
			}

			// A node with no Id attribute, or an empty one, gets a new Guid, so every imported
			// node ends up with a non-empty Id.
			if (Id == Guid.Empty)
				Id = Guid.NewGuid();

			return true;
		}
	}

	/// <summary>
	/// Represents a <see cref="Node"/> that is associated with a <see cref="KBObject"/>.
	/// </summary>
	/// <remarks>
	/// Derived classes should implement a default parameterless constructor.
	/// </remarks>
	[Serializable()]
	[KmwElement]
	public abstract class KBObjectNode : Node
	{
		private KBObjectReference objectReference;

		public KBObjectNode()
		{ }

		public KBObjectNode(Guid id)
			: base(id)
		{
		}

		[KmwElement(Type = KmwElementType.Property)]
		public KBObjectReference KBObjectReference
		{
			get { return objectReference; }
			set { objectReference = value; }
		}

		internal override bool KmwImport(KBModel model, IReferenceResolver resolver, string propertyName, string propertyValue)
		{
			if (propertyName == "KBObjectReference")
			{
				// The converter gets a context carrying the model, and the value is wrapped as
				// KMString and parsed with the invariant culture.
				TypeDescriptorContext ctx = new TypeDescriptorContext(null, model);
				TypeConverter converter = TypeDescriptor.GetConverter(typeof(KBObjectReference));
				// Returns false when no converter can read KMString, and that fails the whole XML
				// import.
				if (converter == null || !converter.CanConvertFrom(ctx, typeof(KMString)))
					return false;

				KMString refConverted = new KMString(propertyValue);
				KBObjectReference = converter.ConvertFrom(ctx, CultureInfo.InvariantCulture, refConverted) as KBObjectReference;
				return true;
			}

			return base.KmwImport(model, resolver, propertyName, propertyValue);
		}

		internal override bool KmwImport(KBModel model, IReferenceResolver resolver, XmlNode xmlNode)
		{
			if (!base.KmwImport(model, resolver, xmlNode))
				return false;

			// Even when every attribute imports, the node is rejected unless the reference exists
			// and its entity key has a nonzero id, for example when the attribute is missing.
			return KBObjectReference != null && KBObjectReference.EntityKey != null && KBObjectReference.EntityKey.Id != 0;
		}
	}


	[Serializable()]
	public class ModuleNode : KBObjectNode
	{
		public ModuleNode()
		{ }

		public ModuleNode(Guid id)
			: base(id)
		{
		}

		public override Guid Type
		{
			get { return Jalnora.Architecture.Common.KBObjectClasses.Module; }
		}
	}
}
