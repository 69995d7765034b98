using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Common.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Factories;

namespace Jalnora.Common.Language.Parser.Factories
{
	/// <summary>
	/// Builds group nodes either from parsed data or from separate parsed parts.
	/// </summary>
	internal class ElementGroupFactory : IParserElementGroupFactory
	{
		public ElementGroupFactory(){}

		#region IParserElementGroupFactory Members

		public ElementGroup CreateElementGroupData()
		{
			return new ElementGroup();
		}

		/// <summary>
		/// Data that is not an ElementGroup becomes null, so the call returns null instead of
		/// throwing.
		/// </summary>
		public IParserElementGroup CreateElementGroupByData(ObjectBase ob)
		{
			return CreateElementGroup(ob as ElementGroup);
		}

		/// <summary>
		/// Create an instance of IParserElementGroup
		/// </summary>
		/// <returns></returns>
		public IParserElementGroup CreateElementGroup()
		{
			return new BLElementGroup();
		}

		/// <summary>
		/// Create an instance of IParserElementGroup
		/// </summary>
		/// <param name="elementgroup"></param>
		/// <returns></returns>
		public IParserElementGroup CreateElementGroup(ElementGroup elementgroup)
		{
			// Null data gives a null node rather than an empty group.
			if (elementgroup == null) return null;
			return new BLElementGroup(elementgroup);
		}
		
		/// <summary>
		/// Create an instance of IParserElementGroup
		/// </summary>
		/// <param name="elementgroup"></param>
		/// <param name="goParent"></param>
		/// <returns></returns>
		public IParserElementGroup CreateElementGroup(ElementGroup elementgroup, IParserObjectBase goParent)
		{
			if (elementgroup == null) return null;
			// The parent is set after construction, so the new node is attached to goParent while
			// its children point back to it.
			return new BLElementGroup(elementgroup) {Parent = goParent};
		}

		/// <summary>
		/// Create an instance of IParserElementGroup
		/// </summary>
		/// <param name="opengroup"></param>
		/// <param name="body"></param>
		/// <param name="closegroup"></param>
		/// <returns></returns>
		public IParserElementGroup CreateElementGroup(ObjectBase opengroup, ObjectBaseCollection body, ObjectBase closegroup)
		{
			// Children built here keep their own Parent as the factory set it; they are not
			// reparented to the new group, and Name stays null.
			return new BLElementGroup()
			{
				OpenGroup = FactoryManager.Factory.CreateObject(opengroup), 
				Body = FactoryManager.Factory.CreateObject(body), 
				CloseGroup = FactoryManager.Factory.CreateObject(closegroup)
			};
		}

		#endregion
	}
}
