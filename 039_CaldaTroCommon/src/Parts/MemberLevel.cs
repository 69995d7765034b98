/*
 * Builds a tree of the structure members a user selected for a typed object.
 * ISelectAttributeVariableService shows the selection dialog, and NormalizeSelected turns the
 * chosen leaf items into a root MemberLevel. Its Members list mixes full member-name strings with
 * nested MemberLevel nodes for intermediate levels, collections and SDT levels. While the tree is
 * built, a stack of open levels is kept. SynchronizeLevels pops and pushes so the stack follows
 * each item's path from the variable's level, and AddItem then adds the member string or expands
 * an SDT through NormalizeMembers. An SDT level that is already on the stack becomes a recursive
 * node, and its leaf members are copied under the recursive prefix at the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;
using System.Windows.Forms;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Objects.Sdt;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Services;


namespace CaldaTro.Common.Parts
{
	public class MemberLevel
	{
		/// <summary>
		/// Horizontal gap, in pixels, between the read-only and free-style check boxes.
		/// </summary>
		private const int CHECK_X_SPACE = 10;

		/// <summary>
		/// Full member name that prefixes this level's members. It is null for the root node.
		/// </summary>
		private readonly string levelCommonMember;
		/// <summary>
		/// The structure item this node stands for. GetMatchCount compares it by reference and
		/// AddItem compares it with Equals to detect recursion. It is null for the collection nodes
		/// that AddItem creates.
		/// </summary>
		private readonly IStructureItem itemLevel;
		/// <summary>
		/// Holds strings for leaf member names and MemberLevel objects for nested levels, in
		/// insertion order.
		/// </summary>
		private readonly IList members = new ArrayList();
		private bool isCollection;
		private bool isRecursive;
		
		/// <summary>
		/// Root constructor. Here a level counts as a collection only when it has no parent.
		/// </summary>
		private MemberLevel(IStructureItem level)
		{
			this.itemLevel = level;
			this.isCollection = level.Parent == null && StructureHelper.IsCollection(level);
		}

		private MemberLevel(IStructureItem level, bool isCollection, string commonMember)
		{
			this.itemLevel = level;
			this.isCollection = isCollection;
			this.levelCommonMember = commonMember;
		}

		/// <summary>
		/// Stores the member name of level relative to varLevel, so every member of this node
		/// shares that prefix.
		/// </summary>
		private MemberLevel(IStructureItem level, IStructureItem varLevel)
		{
			this.itemLevel = level;
			this.levelCommonMember = StructureHelper.GetFullMemberName(varLevel, level);
			this.isCollection = StructureHelper.IsCollection(level);
		}
		
		/// <summary>
		/// True unless some nested level, at any depth, is a collection or recursive. String
		/// members do not affect the result, so an empty list gives true.
		/// </summary>
		public bool IsLeafLevel
		{
			get
			{
				foreach(object obj in members)
				{
					if(obj is MemberLevel)
					{
						MemberLevel level = obj as MemberLevel;
						
						if(level.isCollection || level.isRecursive || !level.IsLeafLevel)
							return false;
					}
				}

				return true;
			}
		}
		

		public bool IsCollection
		{
			get{return isCollection;}
			set{isCollection = value;}
		}

		public string CommonMember
		{
			get{return levelCommonMember;}
		}

		public IList Members
		{
			get{return members;}
		}

		/// <summary>
		/// Flattens the tree depth-first. Strings are yielded in list order, and each nested
		/// level's leaves appear in that level's place.
		/// </summary>
		public IEnumerable LeafMembers
		{
			get
			{
				foreach(object obj in members)
				{
					if(obj is MemberLevel)
					{
						foreach(object member in (obj as MemberLevel).LeafMembers)
							yield return member;
						
					}
					else
						yield return obj;
				}
			}
		}

		/// <param name="member">A member string, i.e. such as "Level.Lower_Level.Attribute"</param>
		/// <returns>The string immediately following the last '.' character of 'member'</returns>
		/// <remarks>In this class there are 2 syntaxes for member names: the 'old' syntax
		/// where members are specified "by name" (e.g. "Level.Attribute"), and the 'new' one
		/// where members are specified "by id" (e.g. "Item(2).Item(1)")
		/// <para>This method supposes 'old'-style member names</para>
		/// </remarks>
		public static string OldItemCaption(string member)
		{
			// With no '.', LastIndexOf returns -1, so the whole string comes back. For example,
			// "Attribute" gives "Attribute".
			return member.Substring(member.LastIndexOf('.') + 1);
		}

		/// <param name="typedObj">The object containing the BC structure</param>
		/// <param name="member">A member string correponding to an old- or a new-style member</param>
		/// <returns>The member's HORIZONTAL_DESCRIPTION, or the current default if not specified</returns>
		public static string GetTitle(ITypedObject typedObj, string member)
		{
			return ItemCaption(typedObj, member, "HORIZONTAL_DESCRIPTION");
		}

		/// <param name="typedObj">The object containing the BC structure</param>
		/// <param name="member">A member string correponding to an old- or a new-style member</param>
		/// <returns>The member's VERTICAL_DESCRIPTION, or the current default if not specified</returns>
		public static string GetColumnTitle(ITypedObject typedObj, string member)
		{
			return ItemCaption(typedObj, member, "VERTICAL_DESCRIPTION");
		}


		/// <summary>
		/// Walks the member's segments from the associated level. Segments of the form "item(...)"
		/// are skipped without descending. A name segment moves to the child whose name matches,
		/// ignoring case. For example, "Level.Item(1)" resolves to the child Level and takes its
		/// caption. The result is null when there is no associated level, no children or no match.
		/// </summary>
		private static string ItemCaption(ITypedObject typedObj, string member, string propertyName)
		{
			IStructureItem levelItem = StructureHelper.GetAssociatedLevel(typedObj);
			if(levelItem == null) return null;
			
			// member could be an old-style or a new-style member
			// subsequent segments from member string will be retrieved from old- or new-style items
			string itemName = member;
			char[] periodSeparator = new char[] {'.'};
			foreach(string argument in itemName.Split(periodSeparator))
			{
				string fieldLower = argument.ToLowerInvariant();
				if(!fieldLower.StartsWith("item(") || !fieldLower.EndsWith(")"))
				{
					IEnumerable<IStructureItem> items = StructureHelper.Items(levelItem);
					if(items == null) return null;
					levelItem = items.FirstOrDefault(item => item.Name.ToLowerInvariant() == fieldLower);
					if(levelItem == null) return null;
				}
			}
			
			PropertiesObject pObj = levelItem.Content as PropertiesObject;
			
			// The named property is used only when this properties object defines it. Otherwise
			// the caption falls back to the entity description, or to the item name when the
			// content is not an Entity.
			if(pObj != null && pObj.ContainsPropertyDefinition(propertyName))
				return pObj.GetPropertyValue<string>(propertyName);

			Entity entity = levelItem.Content as Entity;
			
			if(entity == null) return levelItem.Name;
			
			return entity.Description;
		}


		/// <summary>
		/// Loops until the dialog is cancelled, which returns null, or until the selection yields
		/// at least one usable leaf. A confirmed selection with no usable leaf reopens the dialog.
		/// </summary>
		public static MemberLevel SelectMembers(ITypedObject typedObj)
		{
			ICollection<IStructureItem> selectedItems;
			MemberLevel level;
			do
			{
				if(!Jalnora.Architecture.Common.Services.Services.GetService<CaldaTro.Common.Services.ISelectAttributeVariableService>().SelectMembers(typedObj, out selectedItems))
					return null;
				
				level = NormalizeSelected(typedObj, false, selectedItems);

			}while(level == null);

			return level;
		}

		/// <summary>
		/// When canBeEmpty is true, an empty selection is accepted and the root is returned with no
		/// members. asReadonly is false on cancel.
		/// </summary>
		public static MemberLevel SelectMembers(ITypedObject typedObj, bool canBeEmpty, out bool asReadonly)
		{
			CheckBox readOnly;
			ICollection<IStructureItem> selectedItems;
			MemberLevel level;
			do
			{
				// A new, unchecked box is made on each round, so a reopened dialog does not keep
				// the previous check state.
				readOnly = new CheckBox();
				readOnly.Text = Resources.Messages.ReadOnly;
				readOnly.Checked = false;
				if(!Jalnora.Architecture.Common.Services.Services.GetService<CaldaTro.Common.Services.ISelectAttributeVariableService>().SelectMembers(typedObj, readOnly, out selectedItems))
				{
					asReadonly = false;
					return null;
				}
				level = NormalizeSelected(typedObj, canBeEmpty, selectedItems);
			}while(level == null);
			asReadonly = readOnly.Checked;
			return level;
		}

		/// <summary>
		/// Hosts two check boxes in one container passed to the dialog. Both out flags are false on
		/// cancel; otherwise they take the final check states.
		/// </summary>
		public static MemberLevel SelectMembers(ITypedObject typedObj, out bool asReadonly, out bool asFreeStyle)
		{
			CheckBox readOnly;
			CheckBox freeStyle;
			Control additionalCheckBox;
			ICollection<IStructureItem> selectedItems;
			MemberLevel level;
			do
			{
				readOnly = new CheckBox(); //ReadOnly
				readOnly.Text = Resources.Messages.ReadOnly;
				readOnly.Checked = false;
				freeStyle = new CheckBox(); //FreeStyle
				freeStyle.Text = Resources.Messages.FreeStyle;
				freeStyle.Checked = false;
				additionalCheckBox = new Control();
				additionalCheckBox.Controls.Add(readOnly);
				additionalCheckBox.Controls.Add(freeStyle);
				// Places the free-style box to the right of the read-only box. The container is as
				// wide as the right edge of the free-style box and as tall as the taller box.
				freeStyle.Left = readOnly.Width + CHECK_X_SPACE;
				additionalCheckBox.Size = new System.Drawing.Size(freeStyle.Right, Math.Max(readOnly.Height, freeStyle.Height));
				if(!Jalnora.Architecture.Common.Services.Services.GetService<CaldaTro.Common.Services.ISelectAttributeVariableService>().SelectMembers(typedObj, additionalCheckBox, out selectedItems))
				{
					asReadonly = false;
					asFreeStyle = false;
					return null;
				}
				level = NormalizeSelected(typedObj, false, selectedItems);
			}while(level == null);
			asReadonly = readOnly.Checked;
			asFreeStyle = freeStyle.Checked;
			return level;
		}
		

		/// <summary>
		/// Processes the selected items in their given order. Items that are not leaves, or that
		/// have no full member name under the variable's level, are skipped. Items of one level
		/// that are not adjacent in the selection produce separate nodes for that level, because
		/// the stack is popped between them.
		/// </summary>
		private static MemberLevel NormalizeSelected(ITypedObject typedObj, bool canBeEmpty, IEnumerable<IStructureItem> selected)
		{
			IStructureItem varLevel = StructureHelper.GetAssociatedLevel(typedObj);
			// Starting from canBeEmpty lets an empty selection still return the root when that is
			// allowed.
			bool hasItem = canBeEmpty;
			MemberLevel rootLevel = new MemberLevel(varLevel);
			IDictionary<MemberLevel, MemberLevel> recursions = new Dictionary<MemberLevel, MemberLevel>();
			Stack<MemberLevel> levelStack = new Stack<MemberLevel>();
			levelStack.Push(rootLevel);

			foreach(IStructureItem item in selected)
			{
				if(!item.IsLeafItem) continue;
				string fullMemberName = StructureHelper.GetFullMemberName(varLevel, item);

				if(fullMemberName != null)
				{
					SynchronizeLevels(levelStack, varLevel, item);
					AddItem(levelStack, recursions, item, fullMemberName);
					hasItem = true;
				}
			}
			
			// For each recursive node, copies the string members of the level it recurs to. The
			// copies are renamed to the recursive node's member name plus the text after the last
			// '.'. For example, key "Tree.Children" with member "Tree.Name" adds
			// "Tree.Children.Name". Nested levels are not copied. This runs after all items, so
			// the target level is complete.
			foreach(KeyValuePair<MemberLevel, MemberLevel> recur in recursions)
			{
				string prefix = recur.Key.levelCommonMember + ".";

				foreach(object subMemb in recur.Value.members)
				{
					if(!(subMemb is MemberLevel))
					{
						string str = subMemb.ToString().Substring(subMemb.ToString().LastIndexOf('.')+1); // translate otherMemb
						recur.Key.members.Add(prefix + str);
					}
				}
			}

			return hasItem ? rootLevel : null;
		}

		/// <summary>
		/// Adds a node for the SDT level under the current top of the stack and pushes it. It then
		/// walks the level's items as "member.itemName", recursing into sublevels, and pops at the
		/// end so the caller's stack is unchanged. Sublevels receive false, so only this level
		/// inherits the passed collection flag.
		/// </summary>
		private static void NormalizeMembers(Stack<MemberLevel> levelStack, IDictionary<MemberLevel, MemberLevel> recursions, SDTLevel currLevel, bool isCollection, string member)
		{
			MemberLevel varLevel = new MemberLevel(currLevel, isCollection || currLevel.IsCollection, member);
			levelStack.Peek().members.Add(varLevel);
			levelStack.Push(varLevel);
			member += '.';
			
			foreach(ISDTStructureItem item in currLevel.Items)
			{
				string currMember = member + item.Name;
				if(item is SDTItem)
					AddItem(levelStack, recursions, item as SDTItem, currMember);
				else if(item is SDTLevel)
					NormalizeMembers(levelStack, recursions, item as SDTLevel, false, currMember);
			}

			levelStack.Pop();
		}

		/// <summary>
		/// Returns null unless the object is an SDT-typed ITypedObject whose ATTCUSTOMTYPE value
		/// resolves to an entity key and the loaded item is an SDTLevel.
		/// </summary>
		private static SDTLevel GetAssociatedSdtLevel(object typedObj)
		{
			ITypedObject obj = typedObj as ITypedObject;
			if(obj == null || obj.Type != eDBType.GX_SDT) return null;
			AttCustomType custom = PropertyAccessor.GetValue(obj, "ATTCUSTOMTYPE") as AttCustomType;
			if(custom == null)
				return null;
			EntityKey key = AttCustomType.GetEntityKey(obj.Model, custom);
			if(key == null)
				return null;
			bool isNotCorrespondingAtt = false;
			IStructureItem item = SDTLoader.GetItem(obj.Model, key, ref isNotCorrespondingAtt);
			return item as SDTLevel;
		}
		
		/// <summary>
		/// Items whose content is not an ITypedObject are ignored. A non-SDT item goes into the
		/// current top level, or into its own node when it is a collection. An SDT item is
		/// expanded, unless its level is already open on the stack.
		/// </summary>
		private static void AddItem(Stack<MemberLevel> levelStack, IDictionary<MemberLevel, MemberLevel> recursions, IStructureItem item, string member)
		{
			ITypedObject typedObj = item.Content as ITypedObject;
			if(typedObj == null) return;
			// The item itself may also be an ITypedObject marked as a collection.
			bool isCollection = typedObj.IsCollection || (item is ITypedObject && ((ITypedObject)item).IsCollection);
			MemberLevel curLevel;

			if(typedObj.Type != eDBType.GX_SDT)
			{
				if(isCollection)
				{
					curLevel = new MemberLevel(null, true, member);
					levelStack.Peek().members.Add(curLevel);
				}
				else
					curLevel = levelStack.Peek();
				curLevel.members.Add(member);
				return;
			}

			SDTLevel level = GetAssociatedSdtLevel(typedObj);
			if(level == null) return;
			// The stack enumerates from top to bottom, so any open ancestor, the top included,
			// counts as a recursion.
			foreach(MemberLevel recurLevel in levelStack)
			{
				if(level.Equals(recurLevel.itemLevel) )
				{
					MemberLevel recurMemb = new MemberLevel(level, isCollection|level.IsCollection, member);
					recurMemb.isRecursive = true;
					levelStack.Peek().members.Add(recurMemb);
					recursions[recurMemb] = recurLevel;
					return;
				}
			}
			
			NormalizeMembers(levelStack, recursions, level, isCollection, member);
		}

		/// <summary>
		/// Makes the stack follow the item's level path. For example, with a stack of root and A,
		/// and a path of [varLevel, B], the match count is 1: A is popped and a new node for B is
		/// pushed under the root. The root always matches the first element of the path, so it is
		/// never popped.
		/// </summary>
		private static void SynchronizeLevels(Stack<MemberLevel> levelStack, IStructureItem varLevel, IStructureItem item)
		{
			IList<IStructureItem> levelsPath = GetItemLevelsPath(varLevel, item);
			int matchCount = GetMatchCount(levelStack, levelsPath);

			while(levelStack.Count > matchCount)
				levelStack.Pop();

			while(matchCount < levelsPath.Count)
			{
				MemberLevel level = new MemberLevel(levelsPath[matchCount++], varLevel);
				levelStack.Peek().members.Add(level);
				levelStack.Push(level);
			}
		}

		/// <summary>
		/// Collects the ancestors between item and levelVar, outermost first, with levelVar in
		/// front. If the parent chain ends in null before reaching levelVar, the whole chain is
		/// kept after levelVar.
		/// </summary>
		private static IList<IStructureItem> GetItemLevelsPath(IStructureItem levelVar, IStructureItem item)
		{
			IList<IStructureItem> levels = new List<IStructureItem>();

			for(IStructureItem lvlItem = item.Parent; lvlItem != levelVar; lvlItem = lvlItem.Parent)
			{
				if(lvlItem == null) break;
				levels.Insert(0, lvlItem);
			}

			levels.Insert(0, levelVar);
			return levels;
		}

		/// <summary>
		/// Scans from the top down and returns the depth of the first stack node whose item equals
		/// the path entry at that same depth. Nodes below that depth are not rechecked.
		/// </summary>
		private static int GetMatchCount(Stack<MemberLevel> levelStack, IList<IStructureItem> itemPath)
		{
			int index = levelStack.Count;

			foreach(MemberLevel level in levelStack)
			{
				if(index <= itemPath.Count && level.itemLevel == itemPath[index-1])
					break;

				--index;
			}

			return index;
		}
	}
}
