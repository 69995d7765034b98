/*
 * Keeps two lazily built context objects, a design one and a runtime one, each defined by an XML
 * definition file and backed by a user-level XML store. ContextManager holds values in a
 * name-keyed dictionary, and Compare checks a given value against it. The first Compare on an
 * unknown name pulls in the model's properties and then applies stored overrides. Every property
 * change updates the dictionary and is written through ContextStoreManager, which rewrites the
 * whole file on each set. ContextStore serializes the values as name, type and invariant-string
 * triples so they can be read back through type converters.
 */
namespace CaldaTro.Common.Resolvers
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Xml;
	using System.Xml.Serialization;
	using System.IO;

	using Jalnora.Architecture.Common.Objects;
	using Jalnora.Common.Diagnostics;
	using Jalnora.Common.Exceptions;
	using Jalnora.Common.Helpers.IO;
	using Jalnora.Common.Helpers.OS;
	using Jalnora.Common.Helpers.Strings;
	using Jalnora.Common.Properties;

	/// <summary>
	/// The base PropertiesObject supplies the defined properties; the class adds a flat value cache
	/// plus a persistent store on top.
	/// </summary>
	public class ContextManager : PropertiesObject, IContext
	{
		/// <summary>
		/// Values by name. They come from model properties, from stored or defined context values,
		/// and from change events. The indexer reads and writes only this dictionary.
		/// </summary>
		readonly IDictionary<string, object> m_PropCollection = new Dictionary<string, object>();
		bool m_Loaded = false;
        PropertyDescriptorCollection m_Properties;
        ContextStoreManager m_store;
		/// <summary>
		/// Set once model properties have been copied. Compare uses it so the copy and override
		/// pass happens at most once per instance.
		/// </summary>
		bool m_ModelLoaded;

		private ContextManager()
			: base()
		{
		}

		#region Singleton Pattern

		private static readonly object m_LockObject = new object();

		/// <summary>
		/// Returns Context Manager Instance.
		/// </summary>
		public static IContext Instance
		{
			get
			{
				// Both singletons share one lock, so creating or loading one blocks access to the
				// other and to Clear.
				lock (m_LockObject)
				{
					if (m_context == null)
					{
						m_context = new ContextManager();
					}
					// The loaded flag makes the store and definition setup happen once per
					// instance. After Clear drops the instance, the next access builds and loads a
					// new one.
					if (!m_context.m_Loaded)
					{
						m_context.m_Loaded = true;
						// The design context persists to DSGContext.xml in the user application
						// data folder, while the runtime context uses RNTContext.xml.
						m_context.m_store = new ContextStoreManager(PathHelper.UserAppDataPath + @"\DSGContext.xml");
						m_context.LoadDefinition("ContextDefinition.xml", "CONTEXT");
					}
					return m_context;
				}
			}
		}

		public static IContext RuntimeInstance
		{
			get
			{
				lock (m_LockObject)
				{
					if (m_rntContext == null)
					{
						m_rntContext = new ContextManager();
					}
					if (!m_rntContext.m_Loaded)
					{
						m_rntContext.m_Loaded = true;
						m_rntContext.m_store = new ContextStoreManager(PathHelper.UserAppDataPath + @"\RNTContext.xml");
						m_rntContext.LoadDefinition("RuntimeContextDefinition.xml", "RNTCONTEXT");
					}
					return m_rntContext;
				}
			}
		}

		/// <summary>
		/// Resets both singletons under the shared lock. Later Instance or RuntimeInstance calls
		/// rebuild them, reloading definitions and stores.
		/// </summary>
		public static void Clear()
		{
			lock (m_LockObject)
			{
				Clear(ref m_context);
				Clear(ref m_rntContext);
			}
		}

        private static void Clear(ref ContextManager contextManager)
		{
            if (contextManager != null)
			{
                contextManager.Reset();
                contextManager.m_Properties.Clear();
                contextManager.m_PropCollection.Clear();
                contextManager.m_store = null;
                // Assigning through ref clears the static field itself, which is what lets the
                // getters detect that a new instance is needed.
                contextManager = null;
			}
		}

		static ContextManager m_context = null;
        static ContextManager m_rntContext = null;
		#endregion

        /// <summary>
        /// The definition file is resolved under PathHelper.DefinitionsPath. The descriptor
        /// collection is captured after SetDefinition so that it reflects the defined properties
        /// used by GetDescriptor and OverrideContextValues.
        /// </summary>
        void LoadDefinition(string defFile, string objClass)
        {
            string strFile = Path.Combine(PathHelper.DefinitionsPath, defFile);
            PropertiesDefinition def = new PropertiesDefinition(strFile, objClass);
            SetDefinition(def);
            m_Properties = TypeDescriptor.GetProperties(this);
        }

        /// <summary>
        /// The cache is updated before the store so Compare sees the new value. Each change
        /// rewrites the store file, and a failed write throws GxException before the base handlers
        /// run.
        /// </summary>
        protected override void OnPropertyValueChanged(PropertyValueChangedArgs e)
        {
			this[e.Name] = e.Value;
            m_store.SetValue(e.Name, e.Value);
            base.OnPropertyValueChanged(e);
        }

		#region IContext Members

        public PropertyDescriptor GetDescriptor(string propName)
        {
            return m_Properties[propName];
        }

        public bool ContainsDescriptor(string propName)
        {
            return m_Properties[propName] != null;
        }

        /// <summary>
        /// Returns 0 only when the stored value's invariant string equals value.ToString(), and -1
        /// otherwise; it never returns a positive number. A name not in the cache triggers the
        /// one-time model load and overrides, after which unknown names give -1.
        /// </summary>
        public int Compare(IPropertyBag properties, string propName, object value)
        {
			if (m_PropCollection.ContainsKey(propName))
				return Compare(propName, value);
			else
			{
				if (!m_ModelLoaded)
				{
					LoadModelProperties(properties);
					OverrideContextValues();
					return Compare(propName, value);
				}
				else
					return -1;
			}
		}

		private void OverrideContextValues()
		{
			// Stored values win over definition values. Every defined property ends up in the
			// cache, even when its value is null.
			foreach (PropertyDescriptor p in m_Properties)
			{
				string name = p.Name;
				object valueToOverride = m_store.GetValue(name);
				if (valueToOverride == null)
				{
					//If the value is not in the store then the context definition vaue is used.
					valueToOverride = p.GetValue(this);
				}
				else
				{
					//UD-15076 - When another context property (values for other properties) are loaded from file,
					//the values has to be set in order to trigger an event so the dependencies can be notified
					p.SetValue(this, valueToOverride);
				}
				this[name] = valueToOverride;
			}
		}

		private int Compare(string propName, object value)
		{
			object val = this[propName];
			// A null on either side counts as a mismatch. Example: a stored true converts to
			// "True", so passing "True" gives 0, while passing "true" gives -1 because the string
			// comparison is case-sensitive.
			if (val != null && value != null)
			{
				if (value.ToString() != TypeDescriptor.GetConverter(val).ConvertToInvariantString(val))
				{
					return -1;
				}
				else
				{
					return 0;
				}
			}
			else
			{
				return -1;
			}
		}

		private void LoadModelProperties(IPropertyBag properties)
		{
			// The bag must expose a KBModel under "Model". Every property descriptor of that model
			// is copied into the cache by name, and defined context values can later overwrite
			// these entries.
			KBModel kbmodel = (KBModel)properties.GetPropertyValue("Model");
			PropertyDescriptorCollection p = TypeDescriptor.GetProperties(kbmodel);
			foreach (PropertyDescriptor pd in p)
			{
				string name = pd.Name;
				object value = pd.GetValue(kbmodel);
				this[name] = value;
				// The flag is set inside the loop, so a model with no properties leaves it false
				// and the next unknown name tries again.
				m_ModelLoaded = true;
			}
		}

        #endregion

        #region IDictionary<string,object> Members
		public object this[string key]
		{
			get
			{
				// A missing key yields null rather than an exception, which Compare then treats as
				// a mismatch.
				object prop;
				m_PropCollection.TryGetValue(key, out prop);
				return prop;
			}
			set
			{
				m_PropCollection[key] = value;
			}
		}
		#endregion

    }

    /// <summary>
    /// Lazily loads a dictionary of persisted context values from one XML file and saves the whole
    /// dictionary back after every SetValue.
    /// </summary>
    public class ContextStoreManager
    {
        string m_dataFile;
        ContextStore m_data;

        public ContextStoreManager(string dataFile)
        {
            m_dataFile = dataFile;
        }

		/// <summary>
		/// The first access to Data loads the file, so reading is what triggers disk I/O.
		/// </summary>
		public object GetValue(string propertyName)
		{
			if (Data.ContainsKey(propertyName))
			{
				return Data[propertyName];
			}
			return null;
		}

        /// <summary>
        /// A new path is used by the next Save, but data is only reloaded if it has not been loaded
        /// yet.
        /// </summary>
        public string DataFile
        {
            get { return m_dataFile; }
            set { m_dataFile = value; }
        }

		public void SetValue(string propertyName, object value)
		{
			if (Data.ContainsKey(propertyName))
				Data[propertyName] = value;
			else
            {
				Data.Add(propertyName, value);
            }

			// The whole dictionary is serialized on every call, so a change is on disk as soon as
			// SetValue returns.
			Save();
		}

        private void Save()
        {
            Stream fileStream = null;
            try
            {
                XmlSerializer x = new XmlSerializer(typeof(ContextStore));
                // File.Create truncates an existing file, replacing its previous contents
                // completely.
                fileStream = File.Create(m_dataFile);
                x.Serialize(fileStream, Data);
            }
            catch (Exception ex)
            {
                ExceptionManager.LogException(ex);
                // The failure is logged and rethrown wrapped, so callers such as
                // OnPropertyValueChanged see the error.
                throw new GxException("Error writing ContextData file", ex);
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }
        }

        private void Load()
        {
            if (File.Exists(m_dataFile))
            {
                Stream fileStream = null;
                try
                {
                    XmlSerializer x = new XmlSerializer(typeof(ContextStore));
                    fileStream = File.OpenRead(m_dataFile);
                    Data = x.Deserialize(fileStream) as ContextStore;

                    // A null deserialization result is routed to the FileNotFoundException handler
                    // so that it also ends with an empty store.
                    if (Data == null)
                    {
                        throw new FileNotFoundException();
                    }
                }
                catch (FileNotFoundException)
                {
                    Data = new ContextStore();
                }
                catch (Exception ex)
                {
                    ExceptionManager.LogException(ex);
                    try
                    { 
                        File.Delete(m_dataFile);
                    }
                    catch (System.IO.IOException)
                    {
                        //Nothing can be done if the file can not be deleted
                    }
                    Data = new ContextStore();
                }
                finally
                {
                    if (fileStream != null)
                    {
                        fileStream.Close();
                    }
                }
            }
            else
            {
                Data = new ContextStore();
            }
        }

        /// <summary>
        /// Load runs only when m_data is null, so the file is read once per manager unless Data is
        /// set back to null.
        /// </summary>
        ContextStore Data
        {
            get 
            {
                if (m_data == null)
                {
                    Load();
                }

                return m_data; 
            }
            set { m_data = value; }
        }

        /// <summary>
        /// A string-keyed dictionary with custom XML serialization. Each entry becomes a Property
        /// element holding Name, Type and Value.
        /// </summary>
        public class ContextStore : Dictionary<string, object>, IXmlSerializable
        {
            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader r)
            {
                // Steps past the element that XmlSerializer places around the content, so the next
                // read lands on ContextData.
                r.Read();
                r.ReadStartElement("ContextData");
                while (r.NodeType != XmlNodeType.EndElement)
                {
                    // Name, Type and Value must appear in exactly this order, because
                    // ReadElementString consumes elements sequentially.
                    r.ReadStartElement("Property");
                    string property = r.ReadElementString("Name");

                    // The name is resolved by TypeLoader, which also looks in the loaded
                    // assemblies.
                    Type t = TypeLoader.GetType(r.ReadElementString("Type"));

                    string value = r.ReadElementString("Value");

                    // The string is converted back with the converter of the named type, the
                    // inverse of the invariant conversion used in WriteXml.
                    object val = TypeDescriptor.GetConverter(t).ConvertFromInvariantString(value);

                    Add(property, val);

                    r.ReadEndElement();
                    // Skips whitespace so the loop condition sees the next Property or the closing
                    // ContextData.
                    r.MoveToContent();
                }
                r.ReadEndElement();

            }

            /// <summary>
            /// Null values are skipped, so a property set to null is not saved and reads back as
            /// absent. The type is written as its full name only, without the assembly, and the
            /// value in its invariant text form.
            /// </summary>
            public void WriteXml(XmlWriter w)
            {
                w.WriteStartElement("ContextData");
                foreach (string pName in Keys)
                {
                    if (this[pName] != null)
                    {
                        w.WriteStartElement("Property");
                        w.WriteElementString("Name", pName);
                        w.WriteElementString("Type", this[pName].GetType().ToString());
                        w.WriteElementString("Value", TypeDescriptor.GetConverter(this[pName]).ConvertToInvariantString(this[pName]));
                        w.WriteEndElement();
                    }
                }
                w.WriteEndElement();
            }
        }
    }
}
