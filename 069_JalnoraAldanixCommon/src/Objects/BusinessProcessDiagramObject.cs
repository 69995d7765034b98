/*
 * Declares the business process diagram as a KB object type made of a diagram part, a relevant
 * data part and a documentation part, and gives typed access to it. The part properties fetch
 * those parts from the object's Parts collection. The static Get overloads find one object in a
 * given model by id, qualified name or entity key, and GetAll lists every object of this type in
 * the model.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;

using Jalnora.Aldanix.Common.Parts;
using Jalnora.Aldanix.Common.Parts.RelevantDataCollection;

namespace Jalnora.Aldanix.Common.Objects
{
	/// <summary>
	/// A business process of the KB: its diagram (pools, lanes, events, tasks, gateways and the
	/// connectors between them) and its relevant data.
	/// </summary>
	[KBObjectDescriptor("A6D0C0B1-5657-4D45-93DA-9692A81B075D", "BusinessProcessDiagram", "Business Process Diagram", "Jalnora.Aldanix.Common.Resources.Images, Diagram",
		Description = "Business process diagram",
		Namespace = "Business processes",
		Flags = ObjectTypeFlags.ShowInTree | ObjectTypeFlags.AllowFavorite)]
	[ObjectPropertyDefinition("BusinessProcessDiagram", DefinitionLoader = "CaldaTro.Resolvers.BusinessProcessDiagramDefinitionLoader, Jalnora.Aldanix.Resolvers")]
	[KBObjectComposition(true, typeof(BusinessProcessDiagramPart), typeof(RelevantDataCollectionPart), typeof(CaldaTro.Common.Parts.DocumentationPart))]
	[Guid("0EBD2DDC-0E62-47B0-903A-9411433ECD16")]
	public class BusinessProcessDiagramObject : KBObject
	{
		/// <summary>
		/// The class's own Guid attribute is passed as the object type id, so that attribute
		/// identifies the type and must not change.
		/// </summary>
		public BusinessProcessDiagramObject(KBModel model) : base(model, typeof(BusinessProcessDiagramObject).GUID) { }

		public BusinessProcessDiagramPart DiagramPart
		{
			get { return Parts.Get<BusinessProcessDiagramPart>(); }
		}

		public RelevantDataCollectionPart RelevantDataPart
		{
			get { return Parts.Get<RelevantDataCollectionPart>(); }
		}

		public static BusinessProcessDiagramObject Create(KBModel model)
		{
			return Create<BusinessProcessDiagramObject>(model);
		}

		public static BusinessProcessDiagramObject Get(KBModel model, int id)
		{
			// Id and name lookups search only the typed collection of this object type.
			return model.GetObjects<BusinessProcessDiagramObject>().Get(id);
		}

		public static BusinessProcessDiagramObject Get(KBModel model, QualifiedName name)
		{
			return model.GetObjects<BusinessProcessDiagramObject>().Get(name);
		}

		public static BusinessProcessDiagramObject Get(KBModel model, EntityKey key)
		{
			// The key lookup goes through the general KBObject lookup and casts the result. A key
			// belonging to another object type therefore yields null here.
			return KBObject.Get(model, key) as BusinessProcessDiagramObject;
		}

		public static IEnumerable<BusinessProcessDiagramObject> GetAll(KBModel model)
		{
			return model.GetObjects<BusinessProcessDiagramObject>();
		}

		protected override Regex RegexValidateName
		{
			get { return null; }
		}

		public override string ToString()
		{
			return this.Name;
		}
	}
}
