using System;
using Jalnora.Udm.Framework;
using Nevron.Dom;

namespace Jalnora.Packages.Diagram.Shapes.Filters
{
	/// <summary>
	/// Matches the shapes of the KB object of the given class and id.
	/// </summary>
	public class KbObjectIdFilter : NFilter
	{
		private readonly Guid objClass;
		private readonly int id;

		public KbObjectIdFilter(Guid objClass, int id)
		{
			this.objClass = objClass;
			this.id = id;
		}

		public KbObjectIdFilter(EntityKey key)
			: this(key.Type, key.Id)
		{
		}

		public override bool Filter(object obj)
		{
			KBObjectShape shape = obj as KBObjectShape;
			if (shape == null || shape.ObjectId == null || shape.ObjectId.EntityKey == null)
				return false;
			return shape.ObjectId.EntityKey.Type == objClass && shape.ObjectId.EntityKey.Id == id;
		}
	}
}
