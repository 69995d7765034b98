/*
 * Chooses which child styles of a ThemeStyle get written. Parents that are not referenceable
 * always pass all their children through, and an IncludeChildren flag in the context forces them
 * out too.
 */
using Jalnora.Common;
using Jalnora.Common.Collections;
using Jalnora.Common.Helpers.Kmw;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts;

namespace CaldaTro.Common.Objects.Themes.Serialization
{
	public class ThemeStyleStylesKmwCollection : KmwCollectionEnumerator
	{
		public override IEnumerable<object> GetItems(object container, object collection, SerializationContext context)
		{
			ThemeStyle parentStyle = container as ThemeStyle;
			if (parentStyle == null)
			{
				throw new System.ArgumentNullException("container");
			}

			ThemeStyleCollection styles = collection as ThemeStyleCollection;
			if (styles == null)
			{
				throw new System.ArgumentNullException("collection");
			}

			bool includeChildren;
			// An absent IncludeChildren key leaves the flag false. Example: a referenceable style
			// in an existing part with TypeVersionId 3, written to file, keeps its children. With
			// TypeVersionId 4, a New part or no part at all, none are written.
			context.TryGetValue("IncludeChildren", out includeChildren);

			// Do not serialize the children of referenceable styles, except when writing older part versions to File
			if(parentStyle.IsReferenceable() && !includeChildren && 
				(	!KmwObjectSerialization.HasOption(context, SerializationMode.File)		||
					parentStyle.Part == null			||
					parentStyle.Part.Mode == Mode.New	||
					parentStyle.Part.TypeVersionId >= 4
				)
			  )
			{
				yield break;
			}

			foreach (ThemeStyle style in styles)
			{
				yield return style;
			}
		}
	}
}
