/*
 * Writes a RectangleF as one KMW attribute in the form "X Y Width Height", and reads that text
 * back. It uses the invariant culture both ways, so the text does not depend on the current
 * locale.
 */
using System;
using System.Drawing;
using System.Globalization;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Kmw;
using CaldaTro.Common.Resources;

namespace CaldaTro.Common.Parts.Diagram
{
	internal class RectangleFSerializer : Jalnora.Common.Helpers.Kmw.KmwElementSerializer
	{
		#region KmwElementSerializer Members

		public override bool Serialize(object container, string property, Type type, object value, IKmwWriter writer, KmwElementAttribute options, SerializationContext context)
		{
			// Rejects any value that is not a RectangleF. The error message names this
			// serializer's type and the container's type.
			if (!(value is RectangleF))
				throw new GxException(Messages.FormatidSerializerCannotSerializeType(this.GetType().ToString(), container.GetType().ToString()));

			// Example: RectangleF(1.5, 2, 10, 20) is written as the attribute text "1.5 2 10 20".
			string serializedRectangle = ToInvariantString((RectangleF)value);
			writer.WriteValue(KmwElementType.Attribute, property, serializedRectangle);
			return true;
		}

		internal static string ToInvariantString(RectangleF rectangle)
		{
			return string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3}",
				rectangle.X,
				rectangle.Y,
				rectangle.Width,
				rectangle.Height);
		}

		/// <summary>
		/// Parts missing at the end keep the defaults 0, 0, 15, 15. Example: "3 4" gives X=3, Y=4,
		/// Width=15, Height=15.
		/// </summary>
		internal static RectangleF FromInvariantString(string invariantString)
		{
			// Splitting a non-null string always gives at least one part. An empty string
			// therefore yields one empty part, and float.Parse throws on it.
			string[] parts = invariantString.Split(new char[] { ' ' });
			int numParts = parts.Length;
			RectangleF retVal = new RectangleF(0, 0, 15, 15);
			// Each nested check reads one more field only when that many parts exist. A part that
			// is not a number, such as an empty part left by two spaces in a row, throws a
			// FormatException.
			if (numParts > 0)
			{
				retVal.X = float.Parse(parts[0], CultureInfo.InvariantCulture);
				if (numParts > 1)
				{
					retVal.Y = float.Parse(parts[1], CultureInfo.InvariantCulture);
					if (numParts > 2)
					{
						retVal.Width = float.Parse(parts[2], CultureInfo.InvariantCulture);
						if (numParts > 3)
						{
							retVal.Height = float.Parse(parts[3], CultureInfo.InvariantCulture);
						}
					}
				}
			}
			return retVal;
		}
		#endregion
	}
}
