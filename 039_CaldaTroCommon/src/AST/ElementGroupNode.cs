/*
 * Represents a group of output elements and finds the structure item it describes by going up
 * through enclosing groups. A top-level group maps to the root of the object's OutputSDT, which
 * may be an SDT or a transaction. A nested group looks up its own name among the items of its
 * parent group's item, and follows collection levels and custom-typed SDT items. The result is
 * cached after the first lookup. The type check reports an invalid member when nothing was found,
 * unless the group is marked nooutput.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Common.Helpers.Structure;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Types;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Language;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Language.Helpers;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.AST
{
	public class ElementGroupNode : ASTNode<IParserElementGroup>, ITypeCheckASTNode
	{
		/// <summary>
		/// This flag is separate because a failed lookup caches null, and m_item alone could not
		/// tell that apart from a lookup that has not run yet.
		/// </summary>
		private bool m_itemCached;
		private IStructureItem m_item;

		internal ElementGroupNode(IParserElementGroup p)
			: base(p)
		{
		}

		protected override void PopulateSubTree()
		{
			base.PopulateSubTree();

			if (Element.Body != null)
				foreach (IParserObjectBase procCall in Element.Body)
				{
					AddChild(procCall);
				}
		}

		public string Name
		{
			get
			{
				return Element.Name.ToString().Trim();
			}
		}

		internal bool IsNoOutputGroup
		{
			get
			{
				if (Element.Conditions != null)
				{
					foreach (IParserObjectBase cond in Element.Conditions)
					{
						// Matches a condition whose text, lower-cased and trimmed, is exactly
						// [nooutput].
						if (cond.ToString().ToLower().Trim() == "[nooutput]")
							return true;
					}
				}

				return false;
			}
		}

		public IStructureItem Item
		{
			get
			{
				if (m_itemCached)
					return m_item;

				// Set before the search so that every exit, including the final null, is
				// remembered and the search runs only once.
				m_itemCached = true;

				// Reads the parent group's Item, which resolves its own parent first, so
				// resolution always begins at the top-level group.
				if (this.Parent is ElementGroupNode)
				{
					IStructureItem parent = ((ElementGroupNode)this.Parent).Item;

					if (parent is SDTLevel)
					{
						// A group named like the collection's item name stands for the collection
						// itself, so it takes the parent item instead of one of its children.
						if (((SDTLevel)parent).IsCollection &&
							((SDTLevel)parent).CollectionItemName.ToLower().Trim() == this.Name.ToLower())
						{
							m_item = parent;
							return parent;
						}

						foreach (IStructureItem item in ((SDTLevel)parent).Items)
						{
							// Names are compared without regard to case by lower-casing both
							// sides.
							if (item.Name.ToLower() == Name.ToLower())
							{
								m_item = item;
								return item;
							}
						}
					}
					else if (parent is SDTItem)
					{
						if (((SDTItem)parent).IsCollection &&
							((SDTItem)parent).CollectionItemName.ToLower().Trim() == this.Name.ToLower())
						{
							m_item = parent;
							return parent;
						}
						// An SDT item's custom type can point to another SDT. In that case the
						// group's name is searched among that SDT's top-level items.
						AttCustomType att = ((SDTItem)parent).GetPropertyValue<AttCustomType>("ATTCUSTOMTYPE");
						EntityKey ekey = AttCustomType.GetEntityKey(Part.Model, att);
						if (ekey != null)
						{
							CaldaTro.Common.Objects.SDT root = KBObject.Get(Part.Model, ekey) as CaldaTro.Common.Objects.SDT;

							if (root != null)
							{
								foreach (IStructureItem item in root.SDTStructure.Root.Items)
								{
									if (item.Name.ToLower() == Name.ToLower())
									{
										m_item = item;
										return item;
									}
								}
							}
						}
					}
					else if (parent is TransactionLevel)
					{
						foreach (IStructureItem item in ((TransactionLevel)parent).Items)
						{
							if (item.Name.ToLower() == Name.ToLower())
							{
								m_item = item;
								return item;
							}
						}
					}
				}
				else
				{
					// At the top level, the object's OutputSDT property gives the starting
					// structure. Any object kind other than an SDT or a transaction leaves the
					// item null.
					KBObjectReference objRef = Part.KBObject.GetPropertyValue<KBObjectReference>("OutputSDT");
					if (objRef != null)
					{
						KBObject obj = objRef.GetKBObject(Part.Model);
						if (obj is CaldaTro.Common.Objects.SDT)
						{
							m_item = ((CaldaTro.Common.Objects.SDT)obj).SDTStructure.Root;
							return m_item;
						}
						else if (obj is Transaction)
						{
							m_item = ((Transaction)obj).Structure.Root;
							return m_item;
						}
					}
				}

				return null;
			}
		}

		#region ITypeCheckASTNode implementation
		IList<TypeError> ITypeCheckASTNode.GetTypeErrors()
		{
			IList<TypeError> list = new List<TypeError>();

			if (Item == null && !IsNoOutputGroup)
			{
				TypeError error = new TypeError();
				error.Message = string.Format("Invalid Member '{0}'", Name);
				error.Node = this;

				list.Add(error);
			}


			return list;
		}
		#endregion
	}
}
