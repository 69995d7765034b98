/*
 * Supplies the palette colors to write, skipping any whose color type is None. GetItems is an
 * iterator, so the ArgumentNullException for a wrong collection type is thrown on first
 * enumeration, not at the call.
 */
using System.Collections.Generic;
using Jalnora.Common.Collections;
using Jalnora.Common.Helpers.Kmw;

namespace CaldaTro.Common.Objects.Themes.Serialization
{
	public class ThemePaletteColorsKmwCollection : KmwCollectionEnumerator
	{
		public override IEnumerable<object> GetItems(object container, object collection, SerializationContext context)
		{
			BaseCollection<PaletteColor> colors = collection as BaseCollection<PaletteColor>;
			if (colors == null)
			{
				throw new System.ArgumentNullException("collection");
			}

			foreach (PaletteColor color in colors)
			{
				if (color.Color.Type != CustomTypes.ColorType2Enum.None)
				{
					yield return color;
				}
			}
		}
	}
}
