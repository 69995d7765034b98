/*
 * Defines a knowledge-base object type made of a diagram part and a documentation part. Typed
 * accessors fetch each part from the part collection, and static helpers find instances in a model
 * by id or qualified name, or list all of them.
 */
using System;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CaldaTro.Common.Objects
{
	[KBObjectComposition(true, typeof(DiagramPart), typeof(DocumentationPart))]
	[Guid("280c149c-48b2-4284-a532-0c999df9e006")]
	[KBObjectDescriptor("38E2D36B-1E01-4dd2-B06C-C38C13516096",
		"Diagram", "Diagram", "CaldaTro.Common.Resources.Images, Diagram")]
	public class Diagram : KBObject
	{
		public Diagram(KBModel model)
			: base(model, TypeGuid)
		{
		}

		public DiagramPart DiagramPart
		{
			get { return Parts.Get<DiagramPart>(); }
		}

		public DocumentationPart Documentation
		{
			get { return Parts.Get<DocumentationPart>(); }
		}

		public static Guid TypeGuid
		{
			// The type id is read from the class's Guid attribute, so that attribute sets the
			// identity the constructor passes to the base.
			get { return typeof(Diagram).GUID; }
		}

		public static Diagram Get(KBModel model, int id)
		{
			return (model.GetObjects<Diagram>().Get(id));
		}

		public static Diagram Get(KBModel model, QualifiedName name)
		{
			return (model.GetObjects<Diagram>().Get(name));
		}

		public static IEnumerable<Diagram> GetAll(KBModel model)
		{
			return (model.GetObjects<Diagram>());
		}
	}
}
