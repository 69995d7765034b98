/*
 * Picks the top-level styles to write for a ThemeStylesPart. It uses the same legacy test as the
 * schema version writer: file output of an existing part with TypeVersionId below 4.
 */
using Jalnora.Common;
using Jalnora.Common.Collections;
using Jalnora.Common.Helpers.Kmw;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts;

namespace CaldaTro.Common.Objects.Themes.Serialization
{
	public class ThemeStylesPartStylesKmwCollection : KmwCollectionEnumerator
	{
		public override IEnumerable<object> GetItems(object container, object collection, SerializationContext context)
		{
			ThemeStylesPart part = container as ThemeStylesPart;
			if (part == null)
			{
				throw new System.ArgumentNullException("container");
			}

			BaseCollection<ThemeStyle> styles = collection as BaseCollection<ThemeStyle>;
			if (styles == null)
			{
				throw new System.ArgumentNullException("collection");
			}
			if (KmwObjectSerialization.HasOption(context, SerializationMode.File) && part.Mode != Mode.New && part.TypeVersionId < 4)
			{
				// Export all
				foreach (ThemeStyle style in styles)
				{
					yield return style;
				}
			}
			else
			{
				// Export only non-default
				foreach (ThemeStyle style in part.GetAllStyles())
				{
					// Referenceable styles come from the whole part rather than just this
					// collection. They are written first, and only when at least one property
					// differs from its default.
					if (style.IsReferenceable() && !style.HasAllPropertiesDefault())
					{
						yield return style;
					}
				}

				// Only non-referenceable styles are taken from this collection itself, after the
				// referenceable ones.
				foreach (ThemeStyle style in styles)
				{
					if (!style.IsReferenceable())
					{
						yield return style;
					}
				}
			}
		}
	}
}
