/*
 * Converts a ResponsiveSizes to a JSON string and back. The string is an array with one object per
 * scale holding "scale" (xs, sm, md or lg), an optional "label" and an optional "rows" array; each
 * row is an array of cell objects with optional width, label, offset, move and visible members.
 * Only values whose default flag is false are written. On reading, an absent member or one of the
 * wrong JSON type leaves its flag set to default, so defaults survive a round trip as absent
 * members.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using Jayrock.Json.Conversion;
using Jayrock.Json;
using System.IO;
using System.ComponentModel;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Properties;
using System.Globalization;

namespace CaldaTro.Common.CustomTypes
{
	public class ResponsiveSizesConverter : TypeConverter
	{
		private const string EXTRA_SMALL = "xs";
		private const string SMALL = "sm";
		private const string MEDIUM = "md";
		private const string LARGE = "lg";

		private const string SCALE = "scale";
		private const string ROWS = "rows";
		private const string WIDTH = "width";
		private const string LABEL_WIDTH = "label";
		private const string OFFSET = "offset";
		private const string MOVE = "move";
		private const string VISIBLE = "visible";
	
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string);
		}

		/// <summary>
		/// Values outside the four cases give an empty string, which ScaleFromAbbreviation maps
		/// back to Large.
		/// </summary>
		public static string ScaleToAbbreviation(ResponsiveScale scale)
		{
			switch (scale)
			{
				case ResponsiveScale.ExtraSmall:
					return EXTRA_SMALL;
				case ResponsiveScale.Small:
					return SMALL;
				case ResponsiveScale.Medium:
					return MEDIUM;
				case ResponsiveScale.Large:
					return LARGE;
			}
			return string.Empty;
		}

		/// <summary>
		/// Any unknown, empty or missing abbreviation yields Large.
		/// </summary>
		private static ResponsiveScale ScaleFromAbbreviation(string scale)
		{
			switch (scale)
			{
				case EXTRA_SMALL:
					return ResponsiveScale.ExtraSmall;
				case SMALL:
					return ResponsiveScale.Small;
				case MEDIUM:
					return ResponsiveScale.Medium;
				case LARGE:
					return ResponsiveScale.Large;
			}
			return ResponsiveScale.Large;
		}

		public static string ConvertTo(ResponsiveSizes sizes)
		{
			StringBuilder builder = new StringBuilder();
			using (TextWriter writer = new StringWriter(builder))
			{
				using (JsonTextWriter jtw = new JsonTextWriter(writer))
				{
					jtw.WriteStartArray();
					foreach (ResponsiveScaleValues scale in sizes.Values)
					{
						jtw.WriteStartObject();
						jtw.WriteMember(SCALE);
						jtw.WriteString(ScaleToAbbreviation(scale.Scale));
						if (!scale.DefaultLabelWidthIsDefault)
						{
							jtw.WriteMember(LABEL_WIDTH);
							jtw.WriteNumber(scale.DefaultLabelWidthPercentage);
						}
						// Rows are written only if some row holds an explicit value. In that case
						// every row is written, default ones as arrays of empty objects, so row
						// indexes stay aligned on reading.
						if (!scale.Rows.All(p => p.IsDefault))
						{
							jtw.WriteMember(ROWS);
							jtw.WriteStartArray();
							foreach (ResponsiveRowsValues row in scale.Rows)
							{
								jtw.WriteStartArray();
								foreach (ResponsiveCellValues cell in row.Cells)
								{
									jtw.WriteStartObject();
									if (!cell.WidthIsDefault)
									{
										jtw.WriteMember(WIDTH);
										jtw.WriteNumber(cell.WidthPercentage);
									}
									if (!cell.LabelWidthIsDefault)
									{
										jtw.WriteMember(LABEL_WIDTH);
										jtw.WriteNumber(cell.LabelWidthPercentage);
									}
									if (!cell.OffsetIsDefault)
									{
										jtw.WriteMember(OFFSET);
										jtw.WriteNumber(cell.OffsetPercentage);
									}
									if (!cell.MoveIsDefault)
									{
										jtw.WriteMember(MOVE);
										jtw.WriteNumber(cell.MovePosition);
									}
									if (!cell.VisibleIsDefault)
									{
										jtw.WriteMember(VISIBLE);
										jtw.WriteBoolean(cell.Visible);
									}
									jtw.WriteEndObject();
								}
								jtw.WriteEndArray();
							}
							jtw.WriteEndArray();
						}
						jtw.WriteEndObject();
					}
					jtw.WriteEndArray();
				}
			}
			return builder.ToString();
		}

		/// <summary>
		/// RemoveDefaults runs on the caller's own object before writing. Converting therefore
		/// changes the value passed in: trailing default rows and cells are dropped, and matching
		/// move positions are flagged as defaults.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == (typeof(string)) && value is ResponsiveSizes)
			{
				ResponsiveSizes original = value as ResponsiveSizes;
				original.RemoveDefaults();
				return ConvertTo(original);
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			ResponsiveSizes sizes = new ResponsiveSizes();
			// Input that is not a string, or is empty, returns an empty ResponsiveSizes.
			if (value.GetType() == typeof(string) && !string.IsNullOrEmpty((string)value))
			{
				try
				{
					using (StringReader reader = new StringReader((string)value))
					{
						using (JsonTextReader jtr = new JsonTextReader(reader))
						{
							JsonArray arrayConfs = Jayrock.Json.Conversion.JsonConvert.Import(jtr) as JsonArray;
							if (arrayConfs != null)
							{
								foreach (JsonObject scaleConfs in arrayConfs)
								{
									ResponsiveScaleValues scale = new ResponsiveScaleValues();
									scale.Scale = ScaleFromAbbreviation((string)scaleConfs[SCALE]);
									object obj = scaleConfs[LABEL_WIDTH];
									// The assignment inside the condition sets the flag to true
									// when the member is absent or not a number, and reads the
									// value only otherwise. Each cell member below repeats the
									// same pattern.
									if (!(scale.DefaultLabelWidthIsDefault = !(obj is JsonNumber)))
										scale.DefaultLabelWidthPercentage = (uint)((JsonNumber)obj).ToInt32();
									JsonArray rowsConfs = scaleConfs[ROWS] as JsonArray;
									if (rowsConfs != null)
									{
										foreach (JsonArray rowConfs in rowsConfs)
										{
											ResponsiveRowsValues row = new ResponsiveRowsValues();
											foreach (JsonObject cellConfs in rowConfs)
											{
												ResponsiveCellValues cell = new ResponsiveCellValues();
												obj = cellConfs[WIDTH];
												if (!(cell.WidthIsDefault = !(obj is JsonNumber)))
													cell.WidthPercentage = (uint)((JsonNumber)obj).ToInt32();
												obj = cellConfs[LABEL_WIDTH];
												if (!(cell.LabelWidthIsDefault = !(obj is JsonNumber)))
													cell.LabelWidthPercentage = (uint)((JsonNumber)obj).ToInt32();
												obj = cellConfs[OFFSET];
												if (!(cell.OffsetIsDefault = !(obj is JsonNumber)))
													cell.OffsetPercentage = (uint)((JsonNumber)obj).ToInt32();
												obj = cellConfs[MOVE];
												if (!(cell.MoveIsDefault = !(obj is JsonNumber)))
													cell.MovePosition = ((JsonNumber)obj).ToInt32();
												obj = cellConfs[VISIBLE];
												// visible must be a JSON boolean; a number or string
												// leaves it at its default.
												if (!(cell.VisibleIsDefault = !(obj is bool)))
													cell.Visible = (bool)obj;
												row.Cells.Add(cell);
											}
											scale.Rows.Add(row);
										}
									}
									// A scale is added only after all its rows parse. A parse
									// error or an element of the wrong shape therefore drops that
									// scale and every later one, while scales already added are
									// still returned.
									sizes.Values.Add(scale);
								}
							}
						}
					}
				}
				catch (Exception ex)
				{
					// Errors are logged and not rethrown, so the caller always gets a
					// ResponsiveSizes, possibly a partial one.
					ExceptionManager.LogException(ex);
				}
			}
			return sizes;
		}
	}
}
