/*
 * Holds an application's GUID, version, name and description as strings and converts them to and
 * from JSON with Jayrock. The string methods parse or export text and hand off to the JsonObject
 * methods, which map each property to a key of the same name. ToApplication copies the same values
 * into the common Application type.
 */
using System;
using System.Collections.Generic;
using Jalnora.Udm.Framework;
using Jayrock.Json;

namespace Jalnora.Gam.Packager.BL.DataTypes
{
	class DTApplication
	{
		public DTApplication()
		{
        }

		#region Json

		public static DTApplication FromJson(string json)
		{
			// Null or empty text gives null rather than an exception.
			if(String.IsNullOrEmpty(json))
            {
				return null;
            }
			JsonObject obj = (JsonObject)Jayrock.Json.Conversion.JsonConvert.Import(typeof(JsonObject), json);
			return FromJsonObject(obj);
        }

		public static DTApplication FromJsonObject(JsonObject jsonObject)
        {
			if (jsonObject == null)
            {
				return null;
            }
			// Each key's value is cast to string, so a non-string JSON value makes the cast throw.
			DTApplication application = new DTApplication()
			{
				Description = (string)jsonObject["Description"],
				GUID = (string)jsonObject["GUID"],
				Name = (string)jsonObject["Name"],
				Version = (string)jsonObject["Version"],
				
			};
			return application;
        }

		public static string ToJson(DTApplication app)
        {
			if(app==null)
            {
				// A null application gives String.Empty, not null.
				return String.Empty;
            }
			JsonObject obj = ToJsonObject(app);
			if(obj!=null)
            {
				return Jayrock.Json.Conversion.JsonConvert.ExportToString(obj);
            }
			return String.Empty;
        }

		public static JsonObject ToJsonObject(DTApplication app)
		{
			if(app==null)
            {
				return null;
            }
			JsonObject json = new JsonObject()
			{
				{ "Description", app.Description},
				{ "GUID", app.GUID},
				{ "Name", app.Name},
				{ "Version", app.Version},
			};
			return json;
		}
		public JsonObject ToJsonObject()
		{
			return ToJsonObject(this);
		}

		public string ToJson()
        {
			return ToJson(this);
        }

		public static List<DTApplication> ListFromJson(string json)
        {
			// The list is created first, so null or empty text gives an empty list rather than
			// null.
			List<DTApplication> appsArr = new List<DTApplication>();
			if(!string.IsNullOrEmpty(json))
            {
				JsonArray jsonArray = (JsonArray)Jayrock.Json.Conversion.JsonConvert.Import(typeof(JsonArray), json);
				if(jsonArray!=null)
                {
					DTApplication app;
					foreach (JsonObject jsonObje in jsonArray)
					{
						// A null array element becomes a null JsonObject, FromJsonObject returns
						// null for it, and the check below drops it.
						app = FromJsonObject(jsonObje);
						if (app != null)
							appsArr.Add(app);
					}
				}
            }
			return appsArr;
        }

		public Jalnora.Gam.Common.Application ToApplication()
        {
			// The constructor takes the values in the order GUID, Name, Description, Version.
			Jalnora.Gam.Common.Application myApplication = new Jalnora.Gam.Common.Application(
				this.GUID,
				this.Name,
				this.Description,
				this.Version);
			return myApplication;

		}

		#endregion
		#region Propiedades
		public string GUID { get; set; }

		public string Version { get; set; }

		public string Name { get; set; }

		public string Description { get; set; }

		#endregion
	}

}
