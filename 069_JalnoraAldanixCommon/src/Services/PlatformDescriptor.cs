using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.IO;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Helpers;
using System.Globalization;
using System.Xml;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Entities;
#if WORKWITHDEVICES // 106 is not referenced here: 106 -> 034 -> 073 -> 069 would be a cycle (README, Left out)
using Jalnora.Patterns.WorkWithDevices;
#endif
using Jalnora.Aldanix.Common.Helpers;
using System.Linq;

namespace Jalnora.Aldanix.Common.Services
{
    /// <summary>
    /// Platform definition loaded from XML, used to check whether a knowledge base's generator,
    /// database and properties match this platform.
    /// </summary>
    public class PlatformDescriptor : PlatformDescriptionsContainer
    {
        string m_RuntimeVersion;

        public PlatformDescriptor()
            : base()
        {
            BasicProperties = new PlatformModelProperties();
            VersionProperties = new List<PlatformProperty>();
            EnvironmentProperties = new List<PlatformProperty>();
            DataSourceProperties = new List<PlatformProperty>();
        }

        #region Properties
        
        public PlatformModelProperties BasicProperties { get; set; }

        public List<PlatformProperty> VersionProperties { get; set; }

        public List<PlatformProperty> EnvironmentProperties { get; set; }

        public List<PlatformProperty> DataSourceProperties { get; set; }

        public string VersionFile { get; set; }

		/// <summary>
		/// Not serialized; filled from ReorgsDescriptor.xml when loading.
		/// </summary>
		[XmlIgnore]
		public string RuntimeVersion
		{
			get
			{
				return m_RuntimeVersion;
			}
			set
			{
				m_RuntimeVersion = value;
			}
		}
		[XmlIgnore]
		public string PlatformDirectory{get;set;}


        #endregion
        #region Interface

        public PlatformCompatibility GetCompatibilityType(KBModel model)
        {
            GxEnvironment env = model.GetWorkflowEnvironment();
            return GetCompatibilityType(env);
        }
        

        /// <summary>
        /// Stays NotCompatible unless the generator and translated DBMS code both match. After that
        /// it starts as Ideal, and the property checks can only lower it to Compatible or
        /// NotCompatible.
        /// </summary>
        public PlatformCompatibility GetCompatibilityType(GxEnvironment env)
        {
            PlatformCompatibility compatibility = new PlatformCompatibility();
            // Without an environment or a workflow data store the result is NotCompatible.
            GxDataStore dataStore = env != null ? env.Model.GetWorkflowDataStore() : null;

            if (env != null && dataStore != null &&
                BasicProperties.GeneratorType == env.Generator &&
                BasicProperties.DbmsType == TranslateDbmsCode(dataStore.Dbms))
            {
                compatibility.Type = CompatibilityType.Ideal;
                // The three checks share one result object, so MatchingProperties adds up across
                // all of them, and a NotCompatible from any check stops the ones after it.
                CalculateCompatibility(env.Model.GetDesignModel(), VersionProperties, compatibility);
                CalculateCompatibility(env.Model, this.EnvironmentProperties, compatibility);
                CalculateCompatibility(dataStore.Properties, this.DataSourceProperties, compatibility);
            }
            return compatibility;
        }

        private static void CalculateCompatibility(PropertiesObject propObj, IEnumerable<PlatformProperty> propsList, PlatformCompatibility compatibility)
        {
            IEnumerator<PlatformProperty> enumt = propsList.GetEnumerator();
            // The loop stops at the first NotCompatible, so MatchingProperties then counts only
            // the properties checked before it.
            while (enumt.MoveNext() && compatibility.Type != CompatibilityType.NotCompatible)
            {
                PlatformProperty current = enumt.Current;
                string propName = current.Name;
                PropertyDescriptor propDesc = propObj.GetPropertyDescriptor(propName);
                // A property the object does not expose makes the platform NotCompatible.
                if (propDesc != null)
                {
                    object value = propObj.GetPropertyValue(propName);
                    TypeConverter converter = value == null ? null : TypeDescriptor.GetConverter(value);
                    if (converter != null)
                    {
                        TypeDescriptorContext containerAdapter = new TypeDescriptorContext(propDesc, propObj);
                        // A value no converter can turn into a string stays "" and is compared
                        // that way.
                        string valueStr = "";
                        // KMString and StringStorage forms are preferred over plain strings so
                        // stored representations are compared. The invariant culture keeps the
                        // text independent of the user's locale.
                        if (converter.CanConvertTo(typeof(KMString)))
                            valueStr = converter.ConvertTo(containerAdapter, CultureInfo.InvariantCulture, value, typeof(KMString)).ToString();
                        else if (converter.CanConvertTo(typeof(StringStorage)))
                            valueStr = converter.ConvertTo(containerAdapter, CultureInfo.InvariantCulture, value, typeof(StringStorage)).ToString();
                        else if (converter.CanConvertTo(typeof(string)))
                            valueStr = converter.ConvertTo(containerAdapter, CultureInfo.InvariantCulture, value, typeof(string)).ToString();

                        // An exact mismatch is still accepted as Compatible when the value appears
                        // in ExtraValues. A later exact match does not restore Ideal.
                        if (valueStr != current.Value)
                        {
                            compatibility.Type = CompatibilityType.NotCompatible;
                            if (current.ExtraValues.Any(extraValueStr => valueStr == extraValueStr))
                            {
                                compatibility.Type = CompatibilityType.Compatible;
                                compatibility.MatchingProperties++;
                            }
                        }
                        else
                            compatibility.MatchingProperties++;
                    }
                    else
                        compatibility.Type = CompatibilityType.NotCompatible;
                }
                else
                    compatibility.Type = CompatibilityType.NotCompatible;

            }
        }
        #endregion

        #region Serialization
        /// <summary>
        /// Writes indented UTF-8 XML and overwrites any file at the path.
        /// </summary>
        public static void SerializeToXml(PlatformDescriptor descriptor, string xmlFilePath)
        {
            PlatformDescriptorSerializer serializer = new PlatformDescriptorSerializer();
            using (XmlTextWriter writer = new XmlTextWriter(xmlFilePath, Encoding.UTF8))
            {
                writer.Formatting = System.Xml.Formatting.Indented;
                writer.Indentation = 3;
                serializer.Serialize(writer, descriptor);
            }
        }

        /// <summary>
        /// Also needs ReorgsDescriptor.xml in the same directory. A missing file or missing Version
        /// node makes loading throw, the node case with NullReferenceException.
        /// </summary>
        public static PlatformDescriptor DeserializeFromXml(string xmlFilePath)
        {
            PlatformDescriptor sd;
            PlatformDescriptorSerializer serializer = new PlatformDescriptorSerializer();
            using (XmlTextReader reader = new XmlTextReader(xmlFilePath))
            {
                // The resolver is null so no external entities or DTDs are fetched.
                reader.XmlResolver = null;
                sd = (PlatformDescriptor)serializer.Deserialize(reader);
                sd.PlatformDirectory = Directory.GetParent(xmlFilePath).FullName;
            }
			XmlDocument reorgDoc = new XmlDocument();
			reorgDoc.XmlResolver = null;
			reorgDoc.Load(Path.Combine(sd.PlatformDirectory, "ReorgsDescriptor.xml"));
			XmlNode versionNode = reorgDoc.SelectSingleNode("/ReorgsDescriptor/CreateDBInfo/Version");
			sd.m_RuntimeVersion = versionNode.InnerText;
			return sd; 
        }
        #endregion

        #region Privates Methods
        /// <summary>
        /// DBMS code 4 is treated as 9 when compared to the descriptor; other codes pass unchanged.
        /// </summary>
        private static int TranslateDbmsCode(int code)
        {
            switch (code)
            {
                case (4): return 9;
                default: return code;
            }
        }
        #endregion
    }
}
