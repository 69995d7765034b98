/*
 * Picks the transforms of a ThemeStylesPart to write. For file output of an existing part with
 * TypeVersionId below 4 it writes all of them, otherwise only those with at least one non-default
 * property.
 */
using System.Collections.Generic;
using Jalnora.Common;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Common.Helpers.Kmw;

namespace CaldaTro.Common.Objects.Themes.Serialization
{
	public class ThemeTransformationsKmwCollection : KmwCollectionEnumerator
	{
		public override IEnumerable<object> GetItems(object container, object collection, SerializationContext context)
		{
			ThemeStylesPart part = container as ThemeStylesPart;
			if (part == null)
			{
				throw new System.ArgumentNullException("container");
			}

			ThemeTransformCollection transforms = collection as ThemeTransformCollection;
			if (transforms == null)
			{
				throw new System.ArgumentNullException("collection");
			}
			// Example: an existing part with TypeVersionId 3 written to file exports every
			// transform, while with TypeVersionId 4 an all-default transform is left out.
			bool exportAll = KmwObjectSerialization.HasOption(context, SerializationMode.File) && part.Mode != Mode.New && part.TypeVersionId<4;
			foreach (ThemeTransform transform in transforms)
			{
				if(exportAll || !transform.HasAllPropertiesDefault())
				{
					yield return transform;
				}
			}
		}
	}
}
