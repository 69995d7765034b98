using System.Collections.Generic;
using System.ComponentModel;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;

namespace CaldaTro.Common.CustomTypes
{
	public partial class ThemeClassReferenceList
	{
		/// <summary>
		/// One property reference for each class the list names by key; names of missing classes
		/// have no key and give no reference.
		/// </summary>
		public IEnumerable<EntityReferenceTo> GetReferences(ITypeDescriptorContext context)
		{
			foreach (ThemeClassReference classRef in this)
			{
				if (classRef != null && !classRef.IsMissingEntity)
					yield return new EntityReferenceTo(classRef.EntityKey, 1, ReferenceType.PropDescriptor);
			}
		}
	}
}
