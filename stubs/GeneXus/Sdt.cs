// Stand-in for the generated programs' runtime: structured data types, business component
// wrappers and collections, with their JSON form. Written from what the generated code calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using GeneXus.Application;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GeneXus.Utils
{
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public class GxSeudoAttribute : Attribute { }

	/// <summary>Names the item type of a collection field or property.</summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public class ObjectCollectionAttribute : Attribute
	{
		public Type ItemType { get; set; }
	}

	public partial interface IGxCollection : IList
	{
		object Item(int index);
		void Add(object item, int index);
		void FromXml(string xml, string name);
		string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace);
		short readxmlcollection(GeneXus.XML.GXXMLReader oReader, string sName, string itemName);
		void writexmlcollection(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, string itemName, string itemNameSpace);
		void ClearCollection();
		void RemoveElement(int index);
		Type ItemType { get; }
		object NewItem();
	}

	/// <summary>A list with 1-based Item access; Add(x, 0) appends, Add(x, n) inserts before n.</summary>
	[Serializable]
	public partial class GxSimpleCollection : ArrayList, IGxCollection
	{
		public GxSimpleCollection() { }

		public virtual Type ItemType => typeof(object);
		public virtual object NewItem() { return null; }

		public object Item(int index) { return this[index - 1]; }

		public void Add(object item, int index)
		{
			if (index <= 0 || index > Count) base.Add(item);
			else Insert(index - 1, item);
		}

		public void ClearCollection() { Clear(); }

		public void RemoveElement(int index)
		{
			if (index >= 1 && index <= Count) RemoveAt(index - 1);
		}

		public void Sort() { base.Sort(); }

		/// <summary>
		/// Reads the items of the collection element the reader is on, up to its end element;
		/// 1 when read, the (negative) result of the item that failed otherwise.
		/// </summary>
		public short readxmlcollection(GeneXus.XML.GXXMLReader oReader, string sName, string itemName)
		{
			ClearCollection();
			short result = oReader.Read();
			while (result > 0 && !(oReader.NodeType == 2 && StringUtil.StrCmp(oReader.Name, sName) == 0))
			{
				if (oReader.NodeType == 1 && StringUtil.StrCmp(oReader.LocalName, itemName) == 0)
				{
					object item = NewItem();
					if (item is GxUserType u)
					{
						short r = u.readxml(oReader, itemName);
						if (r <= 0) return r;
						base.Add(u);
					}
					else base.Add(oReader.Value);
				}
				result = oReader.Read();
			}
			return 1;
		}

		/// <summary>Writes the items inside an element of the given name.</summary>
		public void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexmlcollection(oWriter, sName, sNameSpace, "", sNameSpace);
		}

		/// <summary>Reads the items of the element the reader is on: one child element per item.</summary>
		public short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			ClearCollection();
			string xml = oReader.ReadRawXML();
			if (string.IsNullOrWhiteSpace(xml)) return 1;
			FromXml(xml, sName);
			return 1;
		}

		/// <summary>Writes the collection as an element holding one element per item.</summary>
		public void writexmlcollection(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, string itemName, string itemNameSpace)
		{
			oWriter.WriteStartElement(sName);
			if (!string.IsNullOrEmpty(sNameSpace)) oWriter.WriteAttribute("xmlns", sNameSpace);
			foreach (object o in this)
			{
				if (o is GxUserType u) u.writexml(oWriter, itemName, itemNameSpace);
				else oWriter.WriteElement(itemName, Convert.ToString(o, CultureInfo.InvariantCulture));
			}
			oWriter.WriteEndElement();
		}

		/// <summary>Reads the items from the XML of the collection: one child element per item.</summary>
		public void FromXml(string xml, string name)
		{
			ClearCollection();
			if (string.IsNullOrWhiteSpace(xml)) return;
			System.Xml.Linq.XElement root = System.Xml.Linq.XElement.Parse(xml);
			foreach (System.Xml.Linq.XElement e in root.Elements())
			{
				object item = NewItem();
				if (item is GxUserType u) { u.FromJObject(GxUserType.ToJObject(e)); base.Add(u); }
				else base.Add(e.Value);
			}
		}

		public string ToJSonString() { return ToJArray().ToString(Formatting.None); }

		/// <summary>The collection as XML: an element of the given name holding one element per item.</summary>
		public string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			var writer = new GeneXus.XML.GXXMLWriter();
			writexmlcollection(writer, name, sNameSpace, "", sNameSpace);
			string xml = writer.ResultingString;
			return includeHeader ? "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + xml : xml;
		}

		public void FromJSonString(string json)
		{
			ClearCollection();
			if (string.IsNullOrWhiteSpace(json)) return;
			FromJArray(JArray.Parse(json));
		}

		internal JArray ToJArray()
		{
			var a = new JArray();
			foreach (object o in this) a.Add(GxUserType.ToToken(o));
			return a;
		}

		internal void FromJArray(JArray a)
		{
			foreach (JToken t in a)
			{
				object item = NewItem();
				if (item is GxUserType u) { u.FromJObject(t as JObject); base.Add(u); }
				else base.Add(GxUserType.FromToken(t, ItemType == typeof(object) ? typeof(string) : ItemType));
			}
		}
	}

	/// <summary>A collection of SDTs whose item class is named by its type name and namespace.</summary>
	[Serializable]
	public class GxObjectCollection : GxSimpleCollection
	{
		[NonSerialized] protected IGxContext context;
		readonly Type itemType;

		public GxObjectCollection() { }

		public GxObjectCollection(IGxContext context, string xmlName, string xmlNamespace, string typeName, string typeNamespace)
		{
			this.context = context;
			itemType = Metadata.ClassLoader.FindType(typeNamespace, typeNamespace + "." + typeName);
		}

		public override Type ItemType => itemType ?? typeof(object);


		public override object NewItem()
		{
			if (itemType == null) return null;
			ConstructorInfo c = itemType.GetConstructor(new[] { typeof(IGxContext) });
			return c != null ? c.Invoke(new object[] { context }) : Activator.CreateInstance(itemType);
		}
	}

	[Serializable]
	public partial class GXBaseCollection<T> : GxSimpleCollection, IEnumerable<T> where T : class
	{
		[NonSerialized] protected IGxContext context;

		public GXBaseCollection() { }

		public GXBaseCollection(IGxContext context, string xmlName, string xmlNamespace)
		{
			this.context = context;
		}

		public override Type ItemType => typeof(T);

		public override object NewItem()
		{
			ConstructorInfo c = typeof(T).GetConstructor(new[] { typeof(IGxContext) });
			return c != null ? c.Invoke(new object[] { context }) : Activator.CreateInstance(typeof(T));
		}

		public new T Item(int index) { return (T)base.Item(index); }
		public void Add(T item) { base.Add(item); }

		IEnumerator<T> IEnumerable<T>.GetEnumerator()
		{
			foreach (object o in (ArrayList)this) yield return (T)o;
		}
	}

	/// <summary>The REST form of an SDT: wraps the SDT it shows.</summary>
	public abstract class GxGenericCollectionItem<T> where T : GxUserType
	{
		// REST forms of a structure read the wrapped SDT of the REST forms of its parts.
		public T sdt;

		protected GxGenericCollectionItem() { sdt = (T)Activator.CreateInstance(typeof(T)); }
		protected GxGenericCollectionItem(T psdt) { sdt = psdt; }

		public T sdt_value => sdt;

		protected string getHash() { return sdt.getHash(); }
		public GxUserType Sdt { get { return sdt; } set { sdt = (T)value; } }
	}

	/// <summary>The REST form of a collection of SDTs: one wrapper per item.</summary>
	public class GxGenericCollection<T> : List<T>
	{
		public GxGenericCollection() { }

		public GxGenericCollection(IGxCollection x)
		{
			if (x == null) return;
			foreach (object o in x) Add((T)Activator.CreateInstance(typeof(T), o));
		}

		/// <summary>Moves the wrapped SDTs back into a collection.</summary>
		public void LoadCollection(IGxCollection x)
		{
			x.ClearCollection();
			foreach (T item in this)
			{
				PropertyInfo p = typeof(T).GetProperty("sdt_value");
				x.Add(p != null ? p.GetValue(item, null) : item, 0);
			}
		}
	}

	/// <summary>
	/// Base of the structured data types. The JSON form is built from what ToJSON adds; a JSON
	/// text is read back through the gxTpr_ properties, by their XML element names.
	/// </summary>
	[Serializable]
	public abstract class GxUserType
	{
		[NonSerialized] protected IGxContext context;
		[NonSerialized] protected Assembly constructorCallingAssembly = Assembly.GetCallingAssembly();
		[NonSerialized] JObject jsonObject;

		[XmlIgnore] public IGxContext Context { get { return context; } set { context = value; } }

		public virtual string JsonMap(string value) { return null; }

		/// <summary>The XML form: the element holds one child per property, by its XML element name.</summary>
		public virtual string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			var writer = new GeneXus.XML.GXXMLWriter();
			writexml(writer, name, sNameSpace, includeState);
			string xml = writer.ResultingString;
			return includeHeader ? "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + xml : xml;
		}

		public string ToXml(string name, string sNameSpace) { return ToXml(false, true, name, sNameSpace); }

		public void FromXml(string s) { FromXml(s, ""); }

		public virtual void FromXml(string s, string name)
		{
			if (string.IsNullOrWhiteSpace(s)) return;
			FromJObject(ToJObject(System.Xml.Linq.XElement.Parse(s)));
		}

		/// <summary>Reads the element the reader is on, whole.</summary>
		public virtual short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			FromXml(oReader.ReadRawXML(), sName);
			return 1;
		}

		public virtual void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace) { writexml(oWriter, sName, sNameSpace, true); }

		public virtual void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			if (string.IsNullOrEmpty(sName))
			{
				var root = (XmlRootAttribute)Attribute.GetCustomAttribute(GetType(), typeof(XmlRootAttribute));
				sName = root != null && !string.IsNullOrEmpty(root.ElementName) ? root.ElementName : GetType().Name.Substring(3);
			}
			oWriter.WriteStartElement(sName);
			if (!string.IsNullOrEmpty(sNameSpace)) oWriter.WriteAttribute("xmlns", sNameSpace);
			foreach (PropertyInfo p in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				if (!p.Name.StartsWith("gxTpr_", StringComparison.Ordinal) || p.GetIndexParameters().Length > 0 || !p.CanRead) continue;
				string element = JsonName(p);
				if (!sIncludeState && (element.EndsWith("_Z") || element.EndsWith("_N") || element == "Mode" || element == "Initialized")) continue;
				object v = p.GetValue(this, null);
				if (v is GxUserType u) u.writexml(oWriter, element, sNameSpace, sIncludeState);
				else if (v is GxSimpleCollection c) c.writexmlcollection(oWriter, element, sNameSpace, "", sNameSpace);
				else if (v is DateTime d) oWriter.WriteElement(element, new GxDatetimeString(d).value);
				else if (v is bool b) oWriter.WriteElement(element, b ? "true" : "false");
				else if (v != null) oWriter.WriteElement(element, Convert.ToString(v, CultureInfo.InvariantCulture));
			}
			oWriter.WriteEndElement();
		}

		public virtual void ToJSON() { ToJSON(true); }
		public virtual void ToJSON(bool includeState) { }
		public virtual GXProperties GetMetadata() { return new GXProperties(); }

		public void AddObjectProperty(string name, object value, bool includeState)
		{
			jsonObject[name] = ToToken(value);
		}

		public void AddObjectProperty(string name, object value)
		{
			AddObjectProperty(name, value, true);
		}

		internal JObject ToJObject()
		{
			JObject saved = jsonObject;
			jsonObject = new JObject();
			ToJSON();
			JObject result = jsonObject;
			jsonObject = saved;
			return result;
		}

		public string ToJSonString() { return ToJObject().ToString(Formatting.None); }

		/// <summary>The MD5 of the JSON form, as hex: tells whether the content changed.</summary>
		protected internal string getHash()
		{
			using (var md5 = System.Security.Cryptography.MD5.Create())
			{
				byte[] h = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(ToJSonString()));
				var sb = new System.Text.StringBuilder();
				foreach (byte b in h) sb.Append(b.ToString("x2"));
				return sb.ToString();
			}
		}

		/// <summary>An XML element as a JSON object: child elements by name, repeated ones as arrays.</summary>
		internal static JObject ToJObject(System.Xml.Linq.XElement e)
		{
			var o = new JObject();
			foreach (System.Xml.Linq.XElement c in e.Elements())
			{
				JToken v = c.HasElements ? (c.Elements().Count() > 1 && c.Elements().All(x => x.Name == c.Elements().First().Name) ? (JToken)new JArray(c.Elements().Select(ToJObject)) : ToJObject(c)) : new JValue(c.Value);
				o[c.Name.LocalName] = v;
			}
			return o;
		}
		public string ToJSonString(bool includeState) { return ToJSonString(); }

		/// <summary>Sets the properties the JSON text names; a text that isn't a JSON object changes nothing.</summary>
		public bool FromJSonString(string json)
		{
			if (string.IsNullOrWhiteSpace(json)) return false;
			JObject o;
			try { o = JObject.Parse(json); }
			catch (JsonReaderException) { return false; }
			FromJObject(o);
			return true;
		}

		public bool FromJSonString(string json, GxSimpleCollection messages) { return FromJSonString(json); }

		internal void FromJObject(JObject o)
		{
			if (o == null) return;
			foreach (PropertyInfo p in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				if (!p.Name.StartsWith("gxTpr_", StringComparison.Ordinal) || p.GetIndexParameters().Length > 0) continue;
				JToken t = o.GetValue(JsonName(p), StringComparison.OrdinalIgnoreCase);
				if (t == null || t.Type == JTokenType.Null) continue;
				object current = p.CanRead ? p.GetValue(this, null) : null;
				if (current is GxUserType nested) { nested.FromJObject(t as JObject); continue; }
				if (current is GxSimpleCollection col)
				{
					if (t is JArray a) { col.ClearCollection(); col.FromJArray(a); }
					continue;
				}
				if (!p.CanWrite) continue;
				if (typeof(GxUserType).IsAssignableFrom(p.PropertyType))
				{
					var n = (GxUserType)Activator.CreateInstance(p.PropertyType);
					n.context = context;
					n.FromJObject(t as JObject);
					p.SetValue(this, n, null);
					continue;
				}
				object v = FromToken(t, p.PropertyType);
				if (v != null) p.SetValue(this, v, null);
			}
		}

		static string JsonName(PropertyInfo p)
		{
			foreach (object a in p.GetCustomAttributes(true))
			{
				if (a is XmlElementAttribute x && !string.IsNullOrEmpty(x.ElementName)) return x.ElementName;
				if (a is DataMemberAttribute d && !string.IsNullOrEmpty(d.Name)) return d.Name;
			}
			return p.Name.Substring("gxTpr_".Length);
		}

		internal static JToken ToToken(object value)
		{
			if (value == null) return JValue.CreateNull();
			if (value is GxUserType u) return u.ToJObject();
			if (value is GxSimpleCollection c) return c.ToJArray();
			if (value is DateTime d) return new JValue(d == DateTime.MinValue ? "" : d.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture));
			if (value is string s) return new JValue(s.TrimEnd(' '));
			return new JValue(value);
		}

		internal static object FromToken(JToken t, Type type)
		{
			try
			{
				if (type == typeof(string)) return t.Type == JTokenType.Date ? ((DateTime)t).ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture) : (string)t;
				if (type == typeof(DateTime))
					return t.Type == JTokenType.Date ? (DateTime)t : DateTimeUtil.Parse((string)t);
				if (type == typeof(bool))
				{
					if (t.Type == JTokenType.Boolean) return (bool)t;
					string s = ((string)t ?? "").Trim();
					return s == "1" || string.Equals(s, "true", StringComparison.OrdinalIgnoreCase);
				}
				if (type == typeof(Guid)) return Guid.Parse((string)t);
				if (type.IsPrimitive || type == typeof(decimal))
				{
					decimal n = t.Type == JTokenType.String ? NumberUtil.Val((string)t, ".") : (decimal)t;
					return Convert.ChangeType(n, type, CultureInfo.InvariantCulture);
				}
			}
			catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException || e is ArgumentException)
			{
				return null;
			}
			return null;
		}
	}

	/// <summary>The operations of a business component that its SDT drives.</summary>
	public interface IGxSilentTrn
	{
		void initialize();
		void SetSDT(GxSilentTrnSdt sdt, short sdtToBc);
		void SetMode(string mode);
		string GetMode();
		void LoadKey(Object[] key);
		void Load();
		void Save();
		void Check();
		int Errors();
		msglist GetMessages();
		void ReloadFromSDT();
		GxContentInfo GetContentInfo();
		bool Reindex();
	}

	public interface IGxSilentTrnGridItem
	{
	}

	/// <summary>An SDT bound to a business component: Save, Delete, Check go through it.</summary>
	[Serializable]
	public abstract class GxSilentTrnSdt : GxUserType
	{
		[NonSerialized] IGxSilentTrn trn;

		protected GxSilentTrnSdt() { }
		protected GxSilentTrnSdt(IGxContext context) { this.context = context; }

		public void setTransaction(IGxSilentTrn t) { trn = t; }
		public IGxSilentTrn getTransaction() { return trn; }

		public virtual Object[][] GetBCKey() { return new Object[0][]; }

		public virtual void Save() { trn.Save(); }
		public virtual void Check() { trn.Check(); }
		public virtual void Load() { trn.Load(); }

		/// <summary>Deletes the row the SDT holds (it has to be loaded first).</summary>
		public virtual void Delete()
		{
			trn.SetMode("DLT");
			trn.Save();
		}

		/// <summary>Saves as an insert, or as an update when the row is there already.</summary>
		public virtual bool InsertOrUpdate()
		{
			trn.SetMode("INS");
			trn.Save();
			if (trn.Errors() == 0) return true;
			trn.SetMode("UPD");
			trn.Save();
			return trn.Errors() == 0;
		}

		public bool Success() { return trn.Errors() == 0; }
		public bool Fail() { return trn.Errors() != 0; }

		public virtual IGxCollection GetMessages()
		{
			var msgs = new GxObjectCollection(context, "Messages.Message", "Genexus", "SdtMessages_Message", GetType().Namespace);
			if (msgs.ItemType == typeof(object)) msgs = new GxObjectCollection(context, "Messages.Message", "Genexus", "SdtMessages_Message", "GeneXus.Utils");
			msglist list = trn.GetMessages();
			for (int i = 1; i <= list.ItemCount; i++)
			{
				var m = (SdtMessages_Message)msgs.NewItem();
				m.gxTpr_Id = list.getItemValue(i);
				m.gxTpr_Description = list.getItemText(i);
				m.gxTpr_Type = list.getItemType(i);
				msgs.Add(m, 0);
			}
			return msgs;
		}
	}

	/// <summary>One message: id, type (0 warning, 1 error) and text.</summary>
	[Serializable]
	public class SdtMessages_Message : GxUserType
	{
		public SdtMessages_Message() { }
		public SdtMessages_Message(IGxContext context) { this.context = context; }

		[XmlElement(ElementName = "Id")] public string gxTpr_Id { get; set; } = "";
		[XmlElement(ElementName = "Type")] public short gxTpr_Type { get; set; }
		[XmlElement(ElementName = "Description")] public string gxTpr_Description { get; set; } = "";

		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("Id", gxTpr_Id, false);
			AddObjectProperty("Type", gxTpr_Type, false);
			AddObjectProperty("Description", gxTpr_Description, false);
		}
	}
}

namespace GeneXus.Utils
{
	/// <summary>The lines of a business component's grid (a level of the transaction).</summary>
	[Serializable]
	public class GxSilentTrnGridCollection : GxObjectCollection
	{
		public GxSilentTrnGridCollection() { }

		public GxSilentTrnGridCollection(GeneXus.Application.IGxContext context, string xmlName, string xmlNamespace, string typeName, string typeNamespace)
			: base(context, xmlName, xmlNamespace, typeName, typeNamespace) { }
	}

	/// <summary>Marks a property that holds an uploaded file's path.</summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public class GxUploadAttribute : Attribute { }
}

namespace GeneXus.Utils
{
	/// <summary>A collection whose item type its caller doesn't fix (items of any kind).</summary>
	[Serializable]
	public class GxUnknownObjectCollection : GxSimpleCollection
	{
		public GxUnknownObjectCollection() { }
	}
}
