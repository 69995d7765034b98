using System;
using System.Collections.Generic;
using System.ComponentModel;
using Jayrock.Json;
using Jayrock.Json.Conversion;

namespace Jalnora.Gam.Helpers
{
	public static class ListHelpers
	{
		/// <summary>
		/// The items as a JSON array of strings, each read as a T first (a Guid list gives its
		/// GUIDs in the one form); an item that isn't a T gives the converter's exception.
		/// </summary>
		public static string ToJson<T>(IEnumerable<string> items)
		{
			TypeConverter converter = TypeDescriptor.GetConverter(typeof(T));
			JsonArray array = new JsonArray();
			foreach (string item in items)
				array.Add(converter.ConvertFromInvariantString(item).ToString());
			return JsonConvert.ExportToString(array);
		}
	}
}
