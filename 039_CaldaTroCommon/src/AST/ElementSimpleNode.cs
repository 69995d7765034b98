/*
 * AST node for one "name = value" element inside a group. The name resolves either to a variable,
 * when it starts with "&", or to a structure item of the enclosing group. That group can be an SDT
 * level, a transaction level or a collection SDT item. The type check then compares the value's
 * type with the target's type. The item lookup runs once and is cached, even when nothing is
 * found.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Common.Helpers.Structure;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Types;
using Jalnora.Udm.Framework;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace CaldaTro.Common.AST
{
	public class ElementSimpleNode : ASTNode<IParserElementSimple>, ITypeCheckASTNode
	{
		/// <summary>
		/// Set before the search runs, so a failed lookup is cached as null and never repeated.
		/// </summary>
		private bool m_itemCached;
		private IStructureItem m_item;

		internal ElementSimpleNode(IParserElementSimple p) : base(p)
		{

		}

		public string Name
		{
			get { return Element.Name.ToString().Trim(); }
		}

		protected override void PopulateSubTree()
		{
			base.PopulateSubTree();
			AddChild(Element.Value);
		}

		/// <summary>
		/// A no-output group is transparent: the item is looked up in that group's own parent.
		/// </summary>
		private AbstractNode GroupParent
		{
			get
			{
				if (Parent is ElementGroupNode && ((ElementGroupNode)Parent).IsNoOutputGroup)
				{
					return ((ElementGroupNode)Parent).Parent;
				}
				else
				{
					return Parent;
				}
			}
		}

		/// <summary>
		/// Walks every ancestor up to the root, not only the direct parent.
		/// </summary>
		private bool InsideSubgroup
		{
			get
			{
				AbstractNode parent = Parent;
				while (parent != null && !(parent is ElementSubgroupNode))
				{
					parent = parent.Parent;
				}
				return parent is ElementSubgroupNode;
			}
		}

		public AbstractNode Value
		{
			get { return GetChild(0); }
			set { AddChild(value, 0); }
		}

		public IStructureItem Item
		{
			get
			{
				if (m_itemCached) { return m_item; }
				m_itemCached = true;
				// Names starting with "&" are variables and never have a structure item. Matching
				// below ignores case.
				if (Name.Substring(0, 1) == "&") { return null; }
				if (GroupParent is ElementGroupNode)
				{
					ElementGroupNode groupParent = (ElementGroupNode)GroupParent;
					if (groupParent.Item is SDTLevel)
					{
						foreach (IStructureItem itm in ((SDTLevel)groupParent.Item).Items)
						{
							if (itm.Name.ToLower() == Name.ToLower())
							{
								m_item = itm;
								return m_item;
							}
						}
					}
					else if (groupParent.Item is TransactionLevel)
					{
						foreach (IStructureItem itm in ((TransactionLevel)groupParent.Item).Items)
						{
							if (itm.Name.ToLower() == Name.ToLower())
							{
								m_item = itm;
								return m_item;
							}
						}
					}
					else if (groupParent.Item is SDTItem && ((SDTItem)groupParent.Item).IsCollection)
					{
						if (((SDTItem)groupParent.Item).CollectionItemName.ToLower() == Name.ToLower())
						{
							m_item = groupParent.Item;
							return m_item;
						}
						else
						{
							AttCustomType attCustomType = ((SDTItem)groupParent.Item).GetPropertyValue<AttCustomType>("ATTCUSTOMTYPE");
							EntityKey customType = AttCustomType.GetEntityKey(Part.Model, attCustomType);
							if (customType != null)
							{
								SDT sdt = KBObject.Get(Part.Model, customType) as SDT;
								if (sdt != null)
								{
									foreach (IStructureItem itm in sdt.SDTStructure.Root.Items)
									{
										if (itm.Name.ToLower() == Name.ToLower())
										{
											m_item = itm;
											return m_item;
										}
									}
								}
							}
						}
					}
				}
				return m_item;
			}
		}

		public Variable Variable
		{
			get
			{
				// The "&" is stripped, and the rest is looked up among the variables of the KB
				// object that owns this part.
				if (Name.Substring(0, 1) == "&")
				{
					Variable varPayItem;
					if (ASTNodesHelpers.TryGetVariable(Part.KBObject, Name.Substring(1), out varPayItem))
					{
						return varPayItem;
					}
				}
				return null;
			}
		}

		IList<TypeError> ITypeCheckASTNode.GetTypeErrors()
		{
			IList<TypeError> result = new List<TypeError>();
			IStructureItem item = this.Item;
			// Inside a subgroup, members that are not variables are never checked, not even for
			// existence.
			if (Variable == null && InsideSubgroup) { return result; }
			if (item == null && Variable == null)
			{
				TypeError err = new TypeError();
				err.Message = string.Format("Invalid Member '{0}'", this.Name);
				err.Node = this;
				result.Add(err);
			}
			else
			{
				try
				{
					AttCustomType attCustomType;
					if (Variable != null)
					{
						attCustomType = Variable.GetPropertyValue<AttCustomType>("ATTCUSTOMTYPE");
					}
					else
					{
						// Assumes the item is an SDTItem. Any exception in this block is
						// swallowed, leaving only the errors already added.
						attCustomType = ((SDTItem)item).GetPropertyValue<AttCustomType>("ATTCUSTOMTYPE");
					}

					ElderenType elderenType;
					// The check only runs when the value node can report its type. A value whose
					// type is unknown passes.
					if (Value is ITypedASTNode && ((ITypedASTNode)Value).TryGetType(out elderenType))
					{
						if (!ASTNodesHelpers.CompatibleTypes(DataTypeProvider.CreateAttCustomType(elderenType), attCustomType))
						{
							TypeError err = new TypeError();
							err.Message = string.Format("Invalid Assignment '{0}' = '{1}'", attCustomType.GetDescription(Part.Model), DataTypeProvider.CreateAttCustomType(elderenType).GetDescription(Part.Model));
							err.Node = this;
							result.Add(err);
						}
					}
				}
				catch { }
			}
			return result;
		}
	}
}
