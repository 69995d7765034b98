/*
 * Holds an ordered list of string key/value pairs and round-trips it through a flat text form such
 * as a:1,b:2. It also holds a property-grid reference to a named event, with a converter that
 * lists, quotes and maps event names. CT_GXTXVAL_type parses the text with Split and UnEscape, and
 * CT_GXTXVAL_TypeConverter writes it back with Escape, so the escape rules on both sides must stay
 * in step. GxEventReferenceConverter keeps two pieces of static state that every caller shares: a
 * per-object-type cache of standard event names, and the preferred quote character, which AddEvent
 * updates and AddQuotesIfNeeded reads.
 */
using System;
using System.Text;
using System.Collections.Generic;

using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.Cache;

namespace CaldaTro.Common.CustomTypes
{
	#region XData: Servicio Web (tipo complejo)

    /// <summary>
    /// Ordered list of key/value string pairs. Duplicate keys are allowed and order is kept,
    /// because Equals compares the list by position and the converter writes pairs in list order.
    /// </summary>
    [Serializable]
	[CustomPropertyFeel]
	[System.ComponentModel.TypeConverter(typeof(CT_GXTXVAL_TypeConverter))]
    public class CT_GXTXVAL_type
    {   
        #region Private Vars

        /// <summary>
        /// Starts empty, so a value built with the parameterless constructor converts to an empty
        /// string.
        /// </summary>
        private System.Collections.Generic.IList<KeyValuePair<string, string>> m_Data = new List<KeyValuePair<string, string>>();
        #endregion
    
        #region Constructors
        public CT_GXTXVAL_type()
        {}

        /// <summary>
        /// Parses text in the form written by CT_GXTXVAL_TypeConverter.ConvertTo. Entries are split
        /// on unescaped commas, each entry is split on unescaped colons, and then the escapes are
        /// removed. For example, a:1,b\,c:\0 gives the pairs (a, 1) and (b,c, empty).
        /// </summary>
        public CT_GXTXVAL_type(string data)
        {
            string[] entries = Split(data, ',');
            foreach(string entry in entries)
            {
                // Unescaping happens only after both splits, so an escaped colon or comma inside a
                // key or value never acts as a separator.
                string[] keyValue = UnEscape(Split(entry, ':'));
                // Only the first two pieces are used, and an entry with no colon gets an empty
                // value.
                m_Data.Add(new KeyValuePair<string,string>(keyValue[0], keyValue.Length == 1 ? "" : keyValue[1]));
            }
        }

        #endregion
        
        #region Public Methods
        /// <summary>
        /// Exposes the live list rather than a copy. The setter can replace it, including with
        /// null, and Equals and GetHashCode both handle a null list.
        /// </summary>
        public IList<KeyValuePair<string, string>> Data
        {
            get { return m_Data; }
            set { m_Data = value; }
        }    
                
        /// <summary>
        /// Linear, case-sensitive scan that returns true at the first pair whose key equals the
        /// argument; two null keys also count as equal.
        /// </summary>
        public bool ContainsKey(string key)
        {
            foreach (KeyValuePair<string, string> pair in m_Data)
            {
                if (pair.Key == key)
                    return true;
            }
            return false;
        }
        
        /// <summary>
        /// A non-null key or value is passed through StringCache.Get before it is stored, and a
        /// null is stored as null. The pair is appended without checking for an existing key.
        /// </summary>
        public void AddData(string key, string value)
        {
            m_Data.Add(new KeyValuePair<string, string>(key != null ? StringCache.Get(key) : null, value != null ? StringCache.Get(value) : null));
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Unescapes each element in place and returns the same array.
        /// </summary>
        private static string[] UnEscape(string[] text)
        {
            for(int i = 0; i < text.Length; i++)
            {
                text[i] = UnEscape(text[i]);
            }
            return text;
        }
        /// <summary>
        /// Reverses Escape: \: and \, become the bare separators, and \0, the marker for a null or
        /// empty string, becomes empty.
        /// </summary>
        private static string UnEscape(string text)
        {
            string sb = text.Replace("\\:", ":");
            sb = sb.Replace("\\0", "");
            return sb.Replace("\\,", ",");
        }

        /// <summary>
        /// Splits on separator unless the previous character was a backslash. The backslash stays
        /// in the piece so that UnEscape can remove it later. Example: a\:b:c split on ':' gives
        /// a\:b and c.
        /// </summary>
        private static string[] Split(string text, char separator)
        {
            List<string> strings = new List<string>();
            bool lastIsSlash = false;
            StringBuilder element = new StringBuilder();
            foreach(char c in text)
            {
                if (c == separator && !lastIsSlash)
                {
                    strings.Add(element.ToString());
                    element = new StringBuilder();
                }
                else
                {
                    element.Append(c);
                }
                lastIsSlash = (c == '\\');
            }
            // A trailing empty piece is dropped, so x, yields one piece and an empty input yields
            // an empty array. Empty pieces between two separators are kept.
            if (element.Length > 0)
            {
                strings.Add(element.ToString());
            }
            return strings.ToArray();
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Compares entries position by position, checking both key and value, so the same pairs in
        /// a different order are unequal. Reading past the end of the other list throws, and the
        /// catch treats that as a mismatch. Two null lists count as equal, and an argument of any
        /// other type is unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool result = true;
            CT_GXTXVAL_type val = obj as CT_GXTXVAL_type;
            if (val != null)
            {
                if (m_Data != null)
                {
                    int i = 0;
                    foreach (KeyValuePair<string, string> pair in m_Data)
                    {
                        try 
                        {
                            KeyValuePair<string, string> target = val.Data[i];
                            if (pair.Key != target.Key || pair.Value != target.Value)
                            {
                                result = false;
                                break;
                            }
                        }
                        catch
                        {
                            result = false;
                            break;
                        }
                        i++;
                    }                    
                }
                else if (val.Data != null)
                {
                    result = false;
                }
            }
            else
            {
                result = false;
            }
            return result;            
        }

        /// <summary>
        /// XORs the hash of every key and every value, with null contributing zero. The result
        /// therefore does not depend on entry order, and an empty or null list hashes to 0.
        /// </summary>
        public override int GetHashCode()
        {
            int result = 0;
            if (m_Data != null)
            {
                foreach (KeyValuePair<string, string> pair in m_Data)
                {
                    int keyDigest = 0;
                    int valueDigest = 0;
                    if (pair.Key != null)
                    {
                        keyDigest = pair.Key.GetHashCode();
                    }

                    if (pair.Value != null)
                    {
                        valueDigest = pair.Value.GetHashCode();
                    }
                    result = result ^ keyDigest ^ valueDigest;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the same text the converter produces for string, e.g. a:1,b:2.
        /// </summary>
        public override string ToString()
        {         
            return new CT_GXTXVAL_TypeConverter().ConvertToInvariantString(this);
        }
        #endregion
    }
    #endregion

    /// <summary>
    /// For string or KMString, writes a CT_GXTXVAL_type as escaped key:value pairs joined by
    /// commas; for SpecString, writes it as a bracketed list. Strings are read back through the
    /// CT_GXTXVAL_type constructor.
    /// </summary>
    public class CT_GXTXVAL_TypeConverter : System.ComponentModel.StringConverter
    {
        /// <summary>
        /// Null and empty both become \0, so both read back as an empty string. Commas and colons
        /// get a backslash so that Split does not treat them as separators.
        /// </summary>
        private static string Escape(string text)
        {
            if (string.IsNullOrEmpty(text))
                return "\\0";

            string sb = text.Replace(",", "\\,");
            sb = sb.Replace(":", "\\:");
            return sb;
        }

		public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, Type destinationType)
        {
			return destinationType == typeof(SpecString) || destinationType == typeof(KMString) || base.CanConvertTo(context, destinationType);
        }
       
        /// <summary>
        /// Only strings are parsed here; any other input goes to the StringConverter base.
        /// </summary>
        public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
			if (value is String)
			{
				return new CT_GXTXVAL_type(value.ToString());
			}
			else
			{
				return base.ConvertFrom(context, culture, value);
			}
        }

		public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) || destinationType == typeof(KMString))
            {
                CT_GXTXVAL_type local = value as CT_GXTXVAL_type;
                // Null, or a value of another type, gives an empty string.
                if (local == null) return string.Empty;
                StringBuilder sb = new StringBuilder();

                // Each pair is written as key:value followed by a comma, and the final comma is
                // stripped below. Example: (a, 1), (b,c, null) gives a:1,b\,c:\0.
                foreach(KeyValuePair<string, string> data in local.Data)
                {
                    string v = data.Value;

                    sb = sb.Append(Escape(data.Key));
                    sb = sb.Append(":");
                    sb = sb.Append(Escape(v));
                    sb = sb.Append(",");

                }
                if (sb.Length > 0) 
                {
                    sb.Remove(sb.Length-1, 1);
                }

                if (destinationType == typeof(KMString))
                {
					return new KMString(sb.ToString());
                }
				else
				{
					return sb.ToString();
				}
            } else
            {
				// A ConditionType request hands the original value to OrderConverter.ConvertFrom.
				if (destinationType == typeof(ConditionType))
				{
					Converters.OrderConverter converter = new Converters.OrderConverter();
					return converter.ConvertFrom(context, culture, value);
				}
				else
				{	// Distinct value attriute types
					if (destinationType == typeof(SpecString))
					{
						CT_GXTXVAL_type local = value as CT_GXTXVAL_type;
						// Null, or a value of another type, yields SpecString.Default.
						if (local == null)
							return SpecString.Default;
						string[] arr = new string[local.Data.Count];
						int i = 0;
						foreach (KeyValuePair<string, string> data in local.Data)
						{
							// Single quotes are doubled inside each quoted item, and a null key or
							// value formats as empty. Example: (a'b, 2) becomes ['a''b','2'].
							arr[i++] = string.Format("['{0}','{1}']", 
								data.Key == null? null : data.Key.Replace("'", "''"),
								data.Value == null? null : data.Value.Replace("'", "''"));
						}
						// Wraps the whole list in outer brackets, e.g. [['a','1'],['b','2']], and
						// tags it with values.
						return new SpecString(string.Format("[{0}]", string.Join(",", arr)), "values");
					}
					else
						return base.ConvertTo(context, culture, value, destinationType);
				}
            }
        }
    }


    /// <summary>
    /// Wraps an event name as typed in the property grid. Equals and GetHashCode use Key exactly,
    /// so differences in case or quotes make two references unequal.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(GxEventReferenceConverter))]

    public class GxEventReference
    {
        private string m_key = string.Empty;

        public GxEventReference(string key)
        {
            Key = key;
        }

        public string Key
        {
            get { return m_key; }
            set { m_key = value; }
        }

        public override string ToString()
        {
            return m_key;
        }

        /// <summary>
        /// True for a key that starts with either quote character, or for one that matches,
        /// ignoring case, a standard event name from the object's EventsPart. An empty key, or an
        /// object without an EventsPart and no match, gives false.
        /// </summary>
        public bool IsProgramableEvent(Jalnora.Architecture.Common.Objects.KBObject kbObj)
        {
            if (string.IsNullOrEmpty(m_key))
                return false;

            if (GxEventReferenceConverter.IsQuote(m_key[0]))
                return true;

            CaldaTro.Common.Parts.EventsPart evtParts = kbObj.Parts.Get<CaldaTro.Common.Parts.EventsPart>();
            if (evtParts != null)
            {
                foreach (string evtName in evtParts.GetStandardEventsNames())
                {
                    if (string.Compare(evtName, m_key, true) == 0)
                        return true;
                }
            }
            return false;
        }

        public override bool Equals(object obj)
        {
            GxEventReference other = obj as GxEventReference;
            if (other == null)
                return false;
            return Key.Equals(other.Key);
        }

        public override int GetHashCode()
        {
            return Key.GetHashCode();
        }
	}
	 
    /// <summary>
    /// Supplies the drop-down of event names for GxEventReference properties, and converts between
    /// event names and GxEventReference, StringStorage and SpecString.
    /// </summary>
    public class GxEventReferenceConverter : System.ComponentModel.TypeConverter
    {
        /// <summary>
        /// Set while the new-event dialog is open, so a re-entrant conversion of &lt;new&gt; is
        /// taken as plain text instead of opening a second dialog.
        /// </summary>
        private static bool s_IgnoreNew;
       
        /// <summary>
        /// Cache key used when the context yields no KB object.
        /// </summary>
        private static readonly Guid m_DefaultGuid = new Guid("{3E1CD591-A145-4c30-B35B-4CCCF838B4D8}");
        /// <summary>
        /// Standard event names per object type, built once per type. Access is locked because the
        /// cache is static and shared.
        /// </summary>
        private static readonly Dictionary<Guid, List<string>> m_Events = new Dictionary<Guid, List<string>>();


        /// <summary>
        /// Returns the cached list itself, so callers must not modify it; LoadEvents copies it with
        /// AddRange. Every type gets Cancel, Enter and Help. Transactions add the eight names
        /// listed below, and other types add Refresh.
        /// </summary>
        private static IEnumerable<string> GetStdEvents(System.ComponentModel.ITypeDescriptorContext context)
        {
            Jalnora.Architecture.Common.Objects.KBObject kbObj = CaldaTro.Common.Parts.WebForm.ContextWebProp.GetKBObject(context);            

            Guid objType = m_DefaultGuid;
            if (kbObj != null)
            {
                objType = kbObj.Type;
            }
            lock (m_Events)
            {
                if (!m_Events.ContainsKey(objType))
                {
                    List<string> defaultEvents = new List<string>();                                        
                    defaultEvents.Add("Cancel");
                    defaultEvents.Add("Enter");
                    defaultEvents.Add("Help");
                    if (objType == CaldaTro.Common.ObjClass.Transaction)
                    {
                        defaultEvents.Add("Check");
                        defaultEvents.Add("Delete");
                        defaultEvents.Add("First");
                        defaultEvents.Add("Get");
                        defaultEvents.Add("Last");
                        defaultEvents.Add("Next");
                        defaultEvents.Add("Previous");
                        defaultEvents.Add("Select");
                    }
                    else
                    {
                        defaultEvents.Add("Refresh");
                    }
                    m_Events.Add(objType, defaultEvents);
                }
                return m_Events[objType];
            } 
        }

        /// <summary>
        /// Appends the user-defined event names from the object's EventsPart through AddEvent.
        /// Names already present in the list, or among the standard events, are skipped, ignoring
        /// case.
        /// </summary>
        private static void LoadUserEvents(System.ComponentModel.ITypeDescriptorContext context, List<string> userEvents)
        {
            Jalnora.Architecture.Common.Objects.KBObject kbObj = CaldaTro.Common.Parts.WebForm.ContextWebProp.GetKBObject(context);
            
            if ( kbObj != null)
            {
                CaldaTro.Common.Parts.EventsPart evtParts = kbObj.Parts.ContainsKey(CaldaTro.Common.PartType.Events) ? kbObj.Parts[CaldaTro.Common.PartType.Events] as CaldaTro.Common.Parts.EventsPart : null;
                if (evtParts != null)
                {
                    foreach(string name in evtParts.GetUserEventsNames())
                    {
                        AddEvent(context, userEvents, name);                        
                    }
                }                
            }
        }

        /// <summary>
        /// Adds standard names first, then user names; the return value is always true.
        /// </summary>
        private static bool LoadEvents(System.ComponentModel.ITypeDescriptorContext context, List<string> events)
        {
            events.AddRange(GetStdEvents(context));
            LoadUserEvents(context, events);            
            return true;
        }

        public static IEnumerable<string> GetEvents(System.ComponentModel.ITypeDescriptorContext context)
        {
            List<string> events = new List<string>();            
            LoadEvents(context, events);
            return events;            
        }

        /// <summary>
        /// Adds eventName unless it already exists, ignoring case. A new name that starts with a
        /// quote also sets the preferred quote character, which AddQuotesIfNeeded then uses for
        /// every context.
        /// </summary>
        public static void AddEvent(System.ComponentModel.ITypeDescriptorContext context, List<string> userEvents, string eventName)
        {            
            if (!Exists(context, userEvents, eventName))
            {
                if (eventName.Length > 0 && IsQuote(eventName[0]))
                    s_PreferedQuotes = eventName[0];
                userEvents.Add(eventName);
            }
        }

        /// <summary>
        /// Rebuilds the full list of standard and user events for the context on each call, then
        /// searches it.
        /// </summary>
        private static bool Exists(System.ComponentModel.ITypeDescriptorContext context, string eventName)
        {
            List<string> events = new List<string>();
            LoadEvents(context, events);             

            return Exists(context, events, eventName); ;
        }

        /// <summary>
        /// Case-insensitive search, first of the given list and then of the standard events for the
        /// context's object type.
        /// </summary>
        private static bool Exists(System.ComponentModel.ITypeDescriptorContext context, List<string> userEvents, string eventName)
        {
            eventName = eventName.ToLower();
            foreach(string name in userEvents)
            {                
                if (name.ToLower() == eventName)
                    return true;
            }
            
            foreach(string name in GetStdEvents(context))
            {
                if (name.ToLower() == eventName)
                    return true;
            }
            return false;
        }
      
        public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// The drop-down is offered but is not exclusive, so typed names that are not in the list
        /// are accepted too.
        /// </summary>
        public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
        {
            return false;
        }

		/// <summary>
		/// &lt;new&gt; always comes first, followed by the standard events and then the user
		/// events. Choosing &lt;new&gt; triggers the dialog in ConvertFrom.
		/// </summary>
		public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
        {
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            list.Add("<new>");
            foreach(string eventName in GetEvents(context))
                list.Add(eventName);
			return new System.ComponentModel.TypeConverter.StandardValuesCollection(list);
        }

        public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, Type sourceType)
        {
			return sourceType == typeof(string) || sourceType == typeof(StringStorage);
        }

        public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || destinationType == typeof(StringStorage) || destinationType == typeof(SpecString) ;
        }

		public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
			if (destinationType == typeof(string))
            {
				// A GxEventReference gives its Key. Any other value is returned as it is, with
				// null becoming an empty string.
				if (value is GxEventReference)
					return ((GxEventReference)value).Key;
				else
					return value ?? string.Empty;
            }
            else if (destinationType == typeof(StringStorage))
            {
                if (value is GxEventReference)
                    return new StringStorage(((GxEventReference)value).Key);
                else
                    return new StringStorage(value == null ? string.Empty : value.ToString()); 
            }
            else if (destinationType == typeof(SpecString))
            {
                // A non-empty name is mapped through GetEventForSpec, using the KB object of the
                // edited instance. An empty name becomes an empty SpecString.
                string eventName = value is GxEventReference ? ((GxEventReference)value).Key : (value == null ? string.Empty : value.ToString());
                if (!string.IsNullOrEmpty(eventName))
                    eventName = GetEventForSpec(CaldaTro.Common.Helpers.KBObjectHelper.GetFromObject(context.Instance), eventName);

                return new SpecString(eventName);
            }
			return base.ConvertTo(context, culture, value, destinationType);
        }        

		public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
			// StringStorage data is wrapped as it is, without going through AddQuotesIfNeeded.
			if (value.GetType() == typeof(StringStorage))
                return new GxEventReference(((StringStorage)value).Data);

            // Choosing <new> opens a modal dialog over the main window. OK uses the name typed in
            // the dialog, and cancelling falls back to Enter. Either result then goes through
            // AddQuotesIfNeeded.
            if (value.ToString().Equals("<new>") && !s_IgnoreNew)
            {
                // Note: Setting a different thread won't work because all the windows messages 
                // will be processed in the EditDialog too.
                s_IgnoreNew = true;
                using (NewEventDialog dlg = new NewEventDialog())
                {
                    if (dlg.ShowDialog(Jalnora.Architecture.UI.Framework.Services.UIServices.Environment.MainWindow) == System.Windows.Forms.DialogResult.OK)
                    {
                        value = dlg.EventName;
                    }
                    else
                    {
                        value = "Enter";
                    }
                }
                s_IgnoreNew = false;
            }
            // Known names stay bare and unknown ones get quoted; with the default quote, MyEvent
            // becomes 'MyEvent'.
            string evt = AddQuotesIfNeeded(context, value.ToString());
            return new GxEventReference(evt);
        }

        /// <summary>
        /// Leaves the name unchanged when it is empty, is a known event for the context, or is
        /// already wrapped in matching quotes. Otherwise it adds the preferred quote at whichever
        /// end lacks one; with ', both 'Evt and Evt become 'Evt'. With a null context the
        /// known-event check is skipped.
        /// </summary>
        public static string AddQuotesIfNeeded(System.ComponentModel.ITypeDescriptorContext context, string eventName)
        {
            if (eventName.Length == 0)
                return string.Empty;

            if (context != null && Exists(context, eventName))
                return eventName;

            if (IsQuote(eventName[0]) && eventName[0] == eventName[eventName.Length - 1])
                return eventName;

            if (eventName[0] != s_PreferedQuotes)
                eventName = s_PreferedQuotes + eventName;
            if (eventName[eventName.Length - 1] != s_PreferedQuotes)
                eventName = eventName + s_PreferedQuotes;
            return eventName;
        }

        /// <summary>
        /// Starts as a single quote. AddEvent overwrites it with the leading quote of the most
        /// recently added quoted user event, and the value is shared by all contexts.
        /// </summary>
        private static char s_PreferedQuotes = '\'';

        public static bool IsQuote(char c)
        {
            return (c == '\'' || c == '"'); 

        }

        /// <summary>
        /// When the owner has a KB object with an EventsPart, resolves the name to its defined form
        /// and normalizes it for the spec. Otherwise returns the name unchanged.
        /// </summary>
        public static  string GetEventForSpec(object owner, string name)
        {
            Jalnora.Architecture.Common.Objects.KBObject kbObject = CaldaTro.Common.Helpers.KBObjectHelper.GetFromObject(owner);
            if (kbObject != null && !string.IsNullOrEmpty(name))
            {
                CaldaTro.Common.Parts.EventsPart evtParts = kbObject.Parts.Get<CaldaTro.Common.Parts.EventsPart>();
                if (evtParts != null)
                    return Jalnora.Architecture.Language.Helpers.TokenNormalizer.EventNameForSpec(evtParts.GetDefinedEventName(name));
            }
            return name;
        }
    }
}
