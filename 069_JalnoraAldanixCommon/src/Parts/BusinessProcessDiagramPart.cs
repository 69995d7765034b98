using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Properties;
using CaldaTro.Common.Helpers;
using Jalnora.Aldanix.Common.Helpers;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Serialization;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Serialization.Rule;
using Jalnora.Aldanix.Diagram;
using Jalnora.Aldanix.Diagram.Serialization;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Jalnora.Aldanix.Common.Parts
{
	[Serializable]
	[Guid("5A51075A-E991-44a6-9E1E-84937CD973F3")]
	[KBObjectPartDescriptor("Diagram", "Jalnora.Aldanix.Common.Resources.Images, Diagram")]
	public class BusinessProcessDiagramPart : DiagramPart
	{
		/// <summary>
		/// Snapshot of the document as last loaded or saved. New and deleted elements are found by
		/// comparing it with the live document.
		/// </summary>
		private BusinessProcessDiagramDocument m_LockedDocument = new BusinessProcessDiagramDocument();
		private List<LegacyReference> m_LegacyReferences = new List<LegacyReference>();

		/// <summary>
		/// Retired property names. Their values are cleared from elements, and any callable targets
		/// they held become legacy references.
		/// </summary>
		private static readonly HashSet<string> s_DeprecatedProps = new HashSet<string>() { "PWFTaskSbjRulePrc", "PWFTaskLopRuleApp", 
			"PWFTaskMIRuleApp", "PWFEventTimerLapseExprRuleApp", "PWFSeqConnCndRulePrg"};

		private const int VERSION_0 = 0;
		private const int VERSION_1 = 1;

		public BusinessProcessDiagramPart(KBObject kbObject)
			: base(typeof(BusinessProcessDiagramPart).GUID, kbObject)
		{
		}

		public override string Name
		{
			get { return "Diagram"; }
			set { }
		}

		[KmwElement(Name = "DiagramDocument", CustomSerializerType = typeof(DiagramPartKmwSerializer))]
		public BusinessProcessDiagramDocument BPDiagramDocument 
		{ 
			get { return base.Document as BusinessProcessDiagramDocument; } 
		}

		public BusinessProcessDiagramDocument LockedBPDiagramDocument
		{
			get { return m_LockedDocument; }
		}

		public IEnumerable<LegacyReference> LegacyReferences
		{
			get { return m_LegacyReferences; }
			// Copies the sequence so the caller's collection is not shared with the part.
			set { m_LegacyReferences = new List<LegacyReference>(value); }
		}

		#region BusinessProcessReferences
		public BusinessProcessDiagramTrnsInfo GetTransactionsInfo()
		{
			return new BusinessProcessDiagramTrnsInfo(this);
		}
		#endregion

		#region Document Collection

		/// <summary>
		/// Rebuilds the snapshot as a deep copy of every layer, keeping layer ids. Element Guids
		/// must survive the copy for the Guid lookups to match.
		/// </summary>
		public void ResetLockedDocument()
		{
			m_LockedDocument = new BusinessProcessDiagramDocument();
			// Names are turned off, presumably so copies keep their original names and are not
			// renamed.
			m_LockedDocument.AutoAssignNames = false;
			m_LockedDocument.Layers.Clear();

			CopyDictionary copiedObjects = new CopyDictionary();
			foreach (DiagramLayer layer in base.Document.Layers)
			{
				DiagramLayer newLayer = new DiagramLayer(m_LockedDocument);
				newLayer.Id = layer.Id;
				m_LockedDocument.Layers.Add(newLayer);

				foreach (DiagramElement element in layer)
				{
					DiagramElement copiedElement = copiedObjects.Copy(element) as DiagramElement;
					newLayer.Add(copiedElement);
				}
			}

			// Has to run after all elements are copied, so copies that point at other elements are
			// completed once every target exists.
			copiedObjects.FinishDelayedsCopies();
		}

		/// <summary>
		/// Elements whose Guid is not in the snapshot, meaning added since the last load or save.
		/// </summary>
		public IEnumerable<DiagramElement> GetNewElements()
		{
			foreach (DiagramElement element in this.BPDiagramDocument)
			{
				if (m_LockedDocument.GetElementByGuid(element.Guid) == null)
				{
					yield return element;
				}
			}
		}

		/// <summary>
		/// Snapshot elements whose Guid is gone from the live document.
		/// </summary>
		public IEnumerable<DiagramElement> GetDeletedElements()
		{
			foreach (DiagramElement element in m_LockedDocument)
			{
				if (BPDiagramDocument.GetElementByGuid(element.Guid) == null)
				{
					yield return element;
				}
			}
		}
		#endregion

		#region EntityReferences

		/// <summary>
		/// Refreshes legacy references first. That also clears deprecated property values, so they
		/// are not reported twice from the element loop.
		/// </summary>
		public override IEnumerable<EntityReference> GetPartReferences()
		{
			KBModel model = this.Model;
			RefreshLegacyReferences();

			foreach (DiagramElement element in this.Document)
			{
				foreach (Property prop in element.Properties)
				{
					IHasEntityReferences entRefsHolder = prop.Value as IHasEntityReferences;
					if (entRefsHolder != null)
					{
						foreach (EntityReferenceTo entRef in entRefsHolder.GetReferences(prop.Context))
						{
							yield return new EntityReference(model, this.KBObject.Key, entRef);
						}
					}
				}
			}

			foreach (LegacyReference legacyRef in m_LegacyReferences)
			{
				if (legacyRef.Reference != null && CaldaTro.Common.Helpers.KBObjectHelper.IsCallable(legacyRef.Reference.Type))
				{
					// Legacy links are reported as intentional, tagged with REF_INFO, so they can
					// be told apart from live links.
					yield return new EntityReference(model, this.KBObject.Key, legacyRef.Reference.EntityKey, 1, LegacyReference.REF_INFO, ReferenceType.Intentional);
				}
			}
		}
		#endregion

		#region Serialization

		public override DiagramDocumentXmlSerializer CreateXmlSerializer()
		{
			return new BusinessProcessDiagramDocumentXmlSerializer();
		}

		protected override byte[] SerializeData()
		{
			// Every save is written in the current format. Only reading keeps the version-0 path.
			this.TypeVersionId = VERSION_1;

			return base.SerializeData();
		}

		protected override void DeserializeData(byte[] data)
		{			
			// Version 0 data is converted to a string and read with the Version1 XML serializer.
			// Version 1 and any unknown version go to the base reader.
			switch (this.TypeVersionId)
			{
#if VERSION1_DIAGRAM_SERIALIZER // the reader of the version-0 format is not in the tree (README)
				case VERSION_0:
					BusinessProcessDiagram.Serialization.Version1.BusinessProcessDiagramDocumentXmlSerializer serializer = new BusinessProcessDiagram.Serialization.Version1.BusinessProcessDiagramDocumentXmlSerializer();
					string xml = Jalnora.Common.Helpers.Convert.ToString(data, this);
					serializer.Deserialize<StringStorage>(this, xml);
					break;
#endif
				case VERSION_1:
				default:
					base.DeserializeData(data);
					break;
			}

			// The snapshot is reset after each load so the change tracking starts from the stored
			// state.
			ResetLockedDocument();
		}

		protected override DiagramDocument CreateDocument()
		{
			return new BusinessProcessDiagramDocument() { Part = this };
		}

		#endregion

		protected override void AfterSaveKBObject()
		{
            base.AfterSaveKBObject();
			// After a save, the stored state becomes the new baseline for new and deleted
			// elements.
			ResetLockedDocument();
		}

		/// <summary>
		/// Collects references to be kept as legacy: callable targets in deprecated properties,
		/// then snapshot references no longer in the live element. The live element may be deleted,
		/// or may have changed the property. Duplicates per element Guid are skipped.
		/// </summary>
		private void RefreshLegacyReferences()
		{
			// One timestamp for the whole pass, so all entries from this pass share a deletion
			// date.
			DateTime now = DateTime.UtcNow;

			foreach (DiagramElement element in this.Document)
			{
				foreach (string deprecatedProp in s_DeprecatedProps)
				{
					Property prop = element.GetProperty(deprecatedProp);
					if (prop != null)
					{
						IHasEntityReferences entRefsHolder = prop.Value as IHasEntityReferences;
						if (entRefsHolder != null)
						{
							foreach (EntityReferenceTo entRef in entRefsHolder.GetReferences(prop.Context))
							{
								if (CaldaTro.Common.Helpers.KBObjectHelper.IsCallable(entRef.To.Type))
								{
									LegacyReference legRef = CreateLegacyReference(element, this.KBObject.VersionId, entRef.To, prop.Name, true, now);
									if (!m_LegacyReferences.Contains(legRef))
									{
										m_LegacyReferences.Add(legRef);
									}
								}
							}
						}
						// Runs for any deprecated property found, even one with no references, so
						// its value is always cleared.
						element.SetPropertyValue(deprecatedProp, null); //Removing the property value should remove reference.
					}
				}
			}

			foreach (DiagramElement element in m_LockedDocument)
			{
				DiagramElement newElement = this.Document.GetElementByGuid(element.Guid);
				foreach (Property prop in element.Properties)
				{
					IHasEntityReferences entRefsHolder = prop.Value as IHasEntityReferences;
					if (entRefsHolder != null)
					{
						List<EntityReferenceTo> newReferences = new List<EntityReferenceTo>();
						if (newElement != null)
						{
							Property newProp = newElement.GetProperty(prop.Name);
							// The live element of the same Guid may no longer have the property,
							// in which case it holds no references.
							IHasEntityReferences newEntRefsHolder = newProp != null ? newProp.Value as IHasEntityReferences : null;
							if (newEntRefsHolder != null)
							{
								newReferences.AddRange(newEntRefsHolder.GetReferences(newProp.Context));
							}
						}

                        string propName = prop.Name;
                        // When the property stands in for another one, the referenced descriptor's
                        // name is used, so the display name comes from the real property.
                        var realPropDesc = Jalnora.Aldanix.Common.Helpers.PropertiesHelper.GetReferencedPropertyDescriptor(element, prop.Name);
                        if (realPropDesc != null)
                            propName = realPropDesc.Name;

						foreach (EntityReferenceTo entRef in entRefsHolder.GetReferences(prop.Context))
						{
							// Only references that are absent from the live element are recorded.
							// Unlike the deprecated pass, these are not filtered to callable
							// types.
							if (!newReferences.Contains(entRef))
							{
								LegacyReference legRef = CreateLegacyReference(element, this.KBObject.VersionId, entRef.To, propName, true, now);
								if (!m_LegacyReferences.Contains(legRef))
								{
									m_LegacyReferences.Add(legRef);
								}
							}
						}

					}
				}
			}
		}

		private LegacyReference CreateLegacyReference(DiagramElement element, int diagramVersion, EntityKey key,
			string propName, bool deprecated, DateTime date)
		{
			LegacyReference legRef = new LegacyReference();
			legRef.Reference = new KBObjectReference(key);
			legRef.DiagramVersion = diagramVersion;
			legRef.DeletionDate = date;
			legRef.ElementId = element.Id;
			legRef.ElementGuid = element.Guid;
			legRef.ElementType = element.GetType().Name;
			INamedDiagramElement namedElem = element as INamedDiagramElement;
			if (namedElem != null)
			{
				legRef.ElementName = namedElem.ElementName;
			}
			// Stores the display name, not the internal property name.
			legRef.PropertyName = element.GetPropertyDescriptor(propName).DisplayName;
			legRef.Deprecated = deprecated;
			return legRef;
		}
	}
}
