using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using Nevron.GraphicsCore;

using Jalnora.Common.Helpers.STG;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using CaldaTro.Common.Parts.Diagram;
using CaldaTro.Common.Objects; 
using CaldaTro.Common.Parts;
using CaldaTro.Common; 
using Jalnora.Udm.Framework;
using CaldaTro.Common.Services;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Framework;
using Nevron.Dom; 
using Jalnora.Common.Helpers.GDI;
using CaldaTro.UI.Resources; 

namespace Jalnora.Packages.Diagram.Shapes
{
	[Serializable]
	public class TransactionShape: KBObjectDataShape
	{

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="TransactionShape"/> class.
		/// </summary>
		public TransactionShape()
		{
            this.StyleSheetName = NodeStyles.TransactionStyleName; 
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TransactionShape"/> class.
		/// </summary>
		/// <param name="transactionNode">The transaction node.</param>
		/// <param name="model">The model.</param>
		public TransactionShape(TransactionNode transactionNode, KBModel model)
			: base(transactionNode, model)
		{
            this.StyleSheetName = NodeStyles.TransactionStyleName; 
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TransactionShape"/> class.
		/// </summary>
		/// <param name="transaction">The transaction KB Object.</param>
		public TransactionShape(CaldaTro.Common.Objects.Transaction transaction)
			: base(transaction)
		{
            this.StyleSheetName = NodeStyles.TransactionStyleName; 
		}

		public TransactionShape(KBModel model, EntityKey entity)
			: base(model, entity)
		{
            this.StyleSheetName = NodeStyles.TransactionStyleName; 
		}

		/// <summary>
		/// The id is always treated as a transaction id when the entity key is built.
		/// </summary>
		public TransactionShape(KBModel model, int transactionId)
			: this(model, new EntityKey(ObjClass.Transaction, transactionId))
		{
		}

		#endregion Constructors



		/// <summary>
		/// Creates the model of the shape
		/// </summary>
		/// <returns></returns>
		public override Node CreateNode()
		{
			// The node reuses the shape's unique id so the saved node can be matched back to this
			// shape.
			TransactionNode transactionNode = new TransactionNode(this.UniqueId);

			transactionNode.Bounds = this.Bounds.ToRectangleF();

			transactionNode.KBObjectReference = this.ObjectId;

            // Saving the expanded state lets the shape reopen collapsed or expanded as it was.
            transactionNode.Expanded = this.Expanded; 
			return transactionNode;
		}

		/// <summary>
		/// Gets or sets the Transaction KB object.
		/// </summary>
		/// <value>The Transaction instance.</value>
		public CaldaTro.Common.Objects.Transaction Transaction
		{
			// Yields null when the underlying object is not a transaction.
			get { return this.Object as CaldaTro.Common.Objects.Transaction; }
			set { this.Object = value; }
		}

		/// <summary>
		/// Levels get the level icon and key attributes the key icon; otherwise only formula
		/// attributes get an icon, with the redundant variant taking precedence. Any other item
		/// gets null.
		/// </summary>
		public Bitmap GetBitmap(IStructureItem item)
		{
			if (item is TransactionLevel)
			{
				return GdiHelper.ToBitmap(Images.StructureLevel); 
			}

			TransactionAttribute transactionAttribute = item as TransactionAttribute;
			if (transactionAttribute == null)
			{
				return null;
			}
			else if (transactionAttribute.IsKey)
			{
				return GdiHelper.ToBitmap(Images.AttributeKey); 
			}
			else if (transactionAttribute.TableAttribute == null)
			{
				return null;
			}
			else if (transactionAttribute.TableAttribute.IsFormula && transactionAttribute.TableAttribute.IsRedundant)
			{
				return GdiHelper.ToBitmap(Images.AttributeFormulaRedundant); 
			}
			else if (transactionAttribute.TableAttribute.IsFormula)
			{
				return GdiHelper.ToBitmap(Images.AttributeFormula); 
			}
			return null;
		}

		protected void AddLevelDetail(int indent, TransactionLevel level)
		{
			foreach (IStructureItem attr in level.Items)
			{
				string description = "";
				// If the description check box is checked and the attribute has description but it is different from the Attribute name
				if (ConfigurationOptions.Options.ShowDescriptions)
				{
					TransactionAttribute transactionAttribute = attr as TransactionAttribute;
					// The description is appended only when it differs from the name once spaces
					// are removed, so a description of "Customer Id" adds nothing to an attribute
					// named CustomerId.
					if (transactionAttribute != null && !String.IsNullOrEmpty(transactionAttribute.Attribute.Description) && transactionAttribute.Attribute.Description.Replace(" ", "") != transactionAttribute.Name)
					{
						description = " " + transactionAttribute.Attribute.Description;
					}
				}

				this.AddDetailLine(indent, attr.Name + description, this.GetBitmap(attr));
				if (attr is TransactionLevel)
				{
					// Nested levels recurse with one more indent step, so root items sit at indent
					// 1, their sub-level items at 2, and so on; lines come out in depth-first
					// order.
					this.AddLevelDetail(indent + 1, (TransactionLevel)attr);
				}
			}
		}

		/// <summary>
		/// Rebuilds the detail lines of the shape from the transaction structure.
		/// </summary>
		public override void UpdateShapeFromKBObjectInfo()
		{
			base.UpdateShapeFromKBObjectInfo();

			CaldaTro.Common.Objects.Transaction transaction = this.Object as CaldaTro.Common.Objects.Transaction;
			// Existing detail lines are cleared before rebuilding so repeated updates do not
			// duplicate them; if there is no transaction or root, the shape keeps no detail lines.
			this.RemoveDetail();

			if (transaction != null && transaction.Structure.Root != null)
			{
				this.AddLevelDetail(1, transaction.Structure.Root);
			}
		}

		#region IInterObjectDependency Implementation

		/// <summary>
		/// Gets the subordinated shapes related with the current one.
		/// </summary>
		/// <param name="onlyNew">if set to <c>true</c> only the new sub-shapes will be retrieved.</param>
		/// <returns>The sub-shapes.</returns>
		public override IEnumerable<KBObjectDataShape> GetSubordinatedShapes(bool onlyNew)
		{
			if (this.Object != null)
			{
					// For each relation touching this transaction, the side counted as subordinate
					// depends on cardinality; superordinate shapes use the opposite cardinalities
					// for each direction, so the two methods never return the same relation's
					// partner.
					foreach (TransactionRelation transactionRelation in CalroRaServices.TransactionRelations.GetRelations(this.Object.Model, this.Object.Key))
					{
						EntityKey subordinated = null;
						if (transactionRelation.FromTransaction == this.Object.Key)
						{
							if (transactionRelation.RelationKind == RelationCardinality.OneToOne || transactionRelation.RelationKind == RelationCardinality.OneToMany)
							{
								subordinated = transactionRelation.ToTransaction;
							}
						}
						else if (transactionRelation.ToTransaction == this.Object.Key)
						{
							if (transactionRelation.RelationKind == RelationCardinality.ManyToOne || transactionRelation.RelationKind == RelationCardinality.ManyToMany)
							{
								subordinated = transactionRelation.FromTransaction;
							}
						}

						// With onlyNew set, partners that already have a shape in this document
						// are skipped; otherwise every related transaction is yielded, even if
						// already drawn.
						if (subordinated != null && (!onlyNew || !ShapeUtils.ExistTransactionShape(this.Document, subordinated.Id)))
						{
							yield return new TransactionShape(this.Model, subordinated);
						}
					}
			}
		}

		/// <summary>
		/// Gets the superordinated shapes related with the current one.
		/// </summary>
		/// <param name="onlyNew">if set to <c>true</c> only the new super shapes will be retrieved.</param>
		/// <returns>The super shapes.</returns>
		public override IEnumerable<KBObjectDataShape> GetSuperordinatedShapes(bool onlyNew)
		{
			if (this.Object != null)
			{
					foreach (TransactionRelation transactionRelation in CalroRaServices.TransactionRelations.GetRelations(this.Object.Model, this.Object.Key))
					{
						int transactionId = 0;
						if (transactionRelation.FromTransaction == this.Object.Key)
						{
							if (transactionRelation.RelationKind == RelationCardinality.ManyToOne || transactionRelation.RelationKind == RelationCardinality.ManyToMany)
							{
								transactionId = transactionRelation.ToTransaction.Id;
							}
						}
						else if (transactionRelation.ToTransaction == this.Object.Key)
						{
							if (transactionRelation.RelationKind == RelationCardinality.OneToOne || transactionRelation.RelationKind == RelationCardinality.OneToMany)
							{
								transactionId = transactionRelation.FromTransaction.Id;
							}
						}

						// An id of zero marks a relation whose cardinality does not make the
						// partner a superordinate, so nothing is yielded for it.
						if (transactionId != 0 && (!onlyNew || !ShapeUtils.ExistTransactionShape(this.Document, transactionId)))
						{
							yield return new TransactionShape(this.Model, transactionId);
						}
					}
			}
		}
		#endregion

		
	}
}
