/*
 * CortanaCommands holds five string properties and a list of strings, and moves them to and from a
 * flat JSON object whose keys are the K_ constants. The string constructor parses JSON into the
 * properties, while GetJsonObject and ToJson write them back. Clone, Equals and GetHashCode all
 * work through that JSON text. CortanaCommandsTypeConverter uses the same two paths so the value
 * can be edited as a string.
 */
using System;
using System.Collections.Generic;
using Jayrock.Json;
using Jayrock.Json.Conversion;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using Jalnora.Architecture.Common.Services;

namespace CaldaTro.Common.CustomTypes
{
    [TypeConverter(typeof(CortanaCommandsTypeConverter))]
    public class CortanaCommands
    {
        #region Members
        /// <summary>
        /// The parsing constructor and GetJsonObject share these keys, so changing one changes both
        /// the read and the written format.
        /// </summary>
        public const string K_PREFIX = "prefix";
        public const string K_EXAMPLE = "example";
        public const string K_FEDBACK = "feedback";
        public const string K_LISTENFOR = "listenFor";
        public const string K_EVENT = "event";
        public const string K_VARIABLE = "variable";
        #endregion

        #region Properties
        public string CommandPrefix { get; set; }
        public string Example { get; set; }
        public string Feedback{ get; set; }
        public List<string> ListenFor { get; set; }
        public string Event{ get; set; }
        public string Variable{ get; set; }
        #endregion

        #region Constructors
        public CortanaCommands() 
        {
        }

        /// <summary>
        /// Absent or null keys become empty strings, and a listenFor value that is not an array
        /// leaves an empty list. The text must parse to a JSON object; anything else makes the
        /// reads below throw, and the type converter catches that.
        /// </summary>
        public CortanaCommands(string jsonString)
        {
            using (StringReader sr = new StringReader(jsonString))
            {
                using (JsonTextReader tr = new JsonTextReader(sr))
                {
                    JsonObject jsonObject = JsonConvert.Import(tr) as JsonObject;
                    CommandPrefix = jsonObject[K_PREFIX] != null ? jsonObject[K_PREFIX].ToString() : "";
                    Example = jsonObject[K_EXAMPLE] != null ? jsonObject[K_EXAMPLE].ToString() : "";
                    Feedback = jsonObject[K_FEDBACK] != null ? jsonObject[K_FEDBACK].ToString() : "";
                    Event = jsonObject[K_EVENT] != null ? jsonObject[K_EVENT].ToString() : "";
                    Variable = jsonObject[K_VARIABLE] != null ? jsonObject[K_VARIABLE].ToString() : "";
                    JsonArray jsonArray = jsonObject[K_LISTENFOR] as JsonArray;
                    // ListenFor is still null on a new instance, so this always starts a fresh
                    // list and the property is never null after parsing.
                    ListenFor = ListenFor ?? new List<string>();
                    if (jsonArray != null)
                    {
                        foreach (var item in jsonArray)
                        {
                            ListenFor.Add(item.ToString());
                        }
                    }
                }
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Round-trips through JSON, so the copy gets its own ListenFor list.
        /// </summary>
        public CortanaCommands Clone()
        {
            return new CortanaCommands(ToJson());
        }

        public string ToJson()
        {
            return GetJsonObject().ToString();
        }

        internal JsonObject GetJsonObject()
        {
            JsonObject jsonObject = new JsonObject();
            jsonObject[K_PREFIX] = CommandPrefix;
            jsonObject[K_EXAMPLE] = Example;
            jsonObject[K_FEDBACK] = Feedback;
            jsonObject[K_LISTENFOR] = ListenFor;
            jsonObject[K_EVENT] = Event;
            jsonObject[K_VARIABLE] = Variable;
            return jsonObject;
        }

        public override string ToString()
        {
            return ToJson();
        }

        /// <summary>
        /// Two instances are equal when their JSON texts match, which relies on the fixed key order
        /// in GetJsonObject. The exact type check keeps subclass instances unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || obj.GetType() != typeof(CortanaCommands))
            {
                return false;
            }
            return ToJson().Equals((obj as CortanaCommands).ToJson());
        }

        /// <summary>
        /// Hashing the same JSON text keeps this consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return ToJson().GetHashCode();
        }
        #endregion
    }

    public class CortanaCommandsTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string);
        }

        /// <summary>
        /// An empty string gives null rather than an empty object. A string that fails to parse is
        /// reported through CommonServices.Output and also gives null.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            CortanaCommands cc = null;
            if (value.GetType() == typeof(string) && !String.IsNullOrEmpty((string)value))
            {
                try
                {
                    cc = new CortanaCommands((string)value);
                }
                catch (Exception ex)
                {
                    CommonServices.Output.AddErrorLine(ex);
                    return cc;
                }

            }
            return cc;
        }

        /// <summary>
        /// Any other pair of destination type and value falls back to the base TypeConverter
        /// behaviour.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is CortanaCommands)
            {
                return (value as CortanaCommands).ToJson();
            }
            return base.ConvertTo(context, culture, value, destinationType);            
        }
    }
}
