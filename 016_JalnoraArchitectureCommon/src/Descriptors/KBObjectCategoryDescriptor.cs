using System;
using System.Drawing;

namespace Jalnora.Architecture.Common.Descriptors
{
	/// <summary>
	/// A category object types are listed under (see <see cref="KBObjectDescriptor.Category"/>).
	/// </summary>
	public class KBObjectCategoryDescriptor : BaseDescriptor
	{
		public KBObjectCategoryDescriptor(Guid id, string name, Icon icon)
			: base(name)
		{
			Id = id;
			Icon = icon;
		}
	}
}
