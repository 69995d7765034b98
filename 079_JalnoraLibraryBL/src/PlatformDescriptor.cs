using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

using Jalnora.Common.Helpers.Generics;
using Jalnora.Common.Properties;

using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Entities;

namespace Jalnora.Library.BL
{
    /// <summary>
    /// Describes one target platform, read from an XML file, and rates how well a model fits it.
    /// </summary>
    public class PlatformDescriptor
    {
        private PlatformModelProperties m_ModelProps;
        private List<PlatformProperty> m_ExtraModelProps;
        private List<PlatformProperty> m_DSProps;
        private List<FileToCopy> m_FilesToCopy;
        private List<FileToExecute> m_FilesToExecute;
        private string m_VersionFile;
        private string m_PlatformDir;
        private string m_RuntimeVersion;

        #region Constructors
        /// <summary>
        /// Only the property lists are created here; file lists and ModelProperties stay null
        /// unless supplied by deserialization or a setter.
        /// </summary>
        public PlatformDescriptor()
        {
            m_ExtraModelProps = new List<PlatformProperty>();
            m_DSProps = new List<PlatformProperty>();
        }
        #endregion

        #region Properties
        public PlatformModelProperties ModelProperties
        {
            get { return m_ModelProps; }
            set { m_ModelProps = value; }
        }
        public List<PlatformProperty> ExtraModelProperties
        {
            get { return m_ExtraModelProps; }
            set { m_ExtraModelProps = value; }
        }
        public List<PlatformProperty> DataSourceProperties
        {
            get { return m_DSProps; }
            set { m_DSProps = value; }
        }
        public List<FileToCopy> FilesToCopy
        {
            get { return m_FilesToCopy; }
            set { m_FilesToCopy = value; }
        }

        public List<FileToExecute> FilesToExecute
        {
            get { return m_FilesToExecute; }
            set { m_FilesToExecute = value; }
        }

        public string VersionFile
        {
            get { return m_VersionFile; }
            set { m_VersionFile = value; }
        }

        [XmlIgnore]
        public string RuntimeVersion
        {
            get { return m_RuntimeVersion; }
            set { m_RuntimeVersion = value; }
        }

        [XmlIgnore]
        public string PlatformDirectory
        {
            get { return m_PlatformDir; }
            set { m_PlatformDir = value; }
        }
        #endregion

        /// <summary>
        /// Indica si el modelo recibido como parámetro es compatible con la plataforma actual.
        /// </summary>
        /// <param name="model"></param>
        /// <returns>El tipo de compatibilidad existente entre el modelo recibido y la plataforma actual.</returns>
        public CompatibilityType GetCompatibilityType(KBModel model)
        {
            // Passing 0 for both disables the explicit generator and engine match, leaving only
            // the model's own environment to decide.
            return GetCompatibilityType(model, 0, 0);
        }

        public CompatibilityType GetCompatibilityType(KBModel model, int compatibleGenerator, int compatibleDBMS)
        {
            return GetCompatibilityType(model, null, compatibleGenerator, compatibleDBMS);
        }


        /// <summary>
        /// Informa el tipo de compatibilidad entre el modelo recibido y la plataforma actual.
        /// </summary>
        /// <param name="model"></param>
        /// <param name="datastore"></param>
        /// <param name="compatibleGenerator"></param>
        /// <param name="compatibleDBMS"></param>
        /// <returns>El tipo de compatibilidad existente entre el modelo recibido y la plataforma actual.</returns>
        public CompatibilityType GetCompatibilityType(KBModel model, GxDataStore datastore, int compatibleGenerator, int compatibleDBMS)
        {
            CompatibilityType type = CompatibilityType.NotCompatible;

            // Null model, or a model without a data store when none is passed, throws here or at
            // datastore.Dbms below.
            GxModel gxmodel = model.GetAs<GxModel>();
            GxEnvironment env = gxmodel.Environment;

            if (datastore == null)
                datastore = gxmodel.DataStore;

            // Either an explicit non-zero generator and engine pair, or the model environment's
            // pair, must match this platform before lengths are compared.
            if ((compatibleGenerator != 0 && compatibleDBMS != 0 && IsCompatible(compatibleGenerator, compatibleDBMS)) || //deben pasarse enteros mayores a cero, que indican el generador y dbms original.
                (env != null && IsCompatible(env.Generator, datastore.Dbms)))
            {

                int attrLength = model.GetPropertyValue<int>("ATTNAME_LEN");
                int tbleLength = model.GetPropertyValue<int>("TBLNAME_LEN");

                // Equal significant lengths give Ideal; platform lengths no larger than the
                // model's give Compatible, e.g. platform 18 against model 20 is Compatible, 20
                // against 18 stays NotCompatible.
                if (this.ModelProperties.SignificantAttributeNameLength == attrLength &&
                    this.ModelProperties.SignificantTableNameLength == tbleLength)
                {
                    type = CompatibilityType.Ideal;
                }
                else if (this.ModelProperties.SignificantAttributeNameLength <= attrLength &&
                    this.ModelProperties.SignificantTableNameLength <= tbleLength)
                {
                    type = CompatibilityType.Compatible;
                }

                if (type != CompatibilityType.NotCompatible)
                {
                    // The enum order NotCompatible < Compatible < Ideal lets Min keep the worst
                    // rating across names, model properties and data store properties.
                    type = (CompatibilityType)System.Math.Min((int)type, (int)GetCompatibility(model, this.ExtraModelProperties));

                    type = (CompatibilityType)System.Math.Min((int)type, (int)GetCompatibility(datastore.Properties, this.DataSourceProperties));
                }
            }


            return type;
        }


        /// <summary>
        /// Every listed property must exist on propObj and match Value or one of ExtraValues; an
        /// ExtraValues match lowers the rating to Compatible. An empty list yields Ideal.
        /// </summary>
        private CompatibilityType GetCompatibility(PropertiesObject propObj, IEnumerable<PlatformProperty> propList)
        {
            CompatibilityType type = CompatibilityType.Ideal;

            foreach (PlatformProperty prop in propList)
            {
                System.ComponentModel.PropertyDescriptor propDesc = propObj.GetPropertyDescriptor(prop.Name);

                //Si no tiene la propiedad, no puede ser compatible.
                if (propDesc == null)
                    return CompatibilityType.NotCompatible;

                //Tenemos la propiedad que comparar, la comparamos como string
                object value = propObj.GetPropertyValue(prop.Name);

                // A property with no value has no converter and cannot be compatible.
                System.ComponentModel.TypeConverter converter = value == null ? null : System.ComponentModel.TypeDescriptor.GetConverter(value);

                if (converter == null)
                    return CompatibilityType.NotCompatible;

                Jalnora.Common.Properties.TypeDescriptorContext context = new Jalnora.Common.Properties.TypeDescriptorContext(propDesc, propObj);

                //comparamos contra la de la premisa, por orden de preferencia, intentando primero por KMString,
                //luego por StringStorage y finalmente por string. 
                //Nota: ToString es siempre valido independientemente del tipo de value, y puede ser en algunos casos lo unico útil.
                string valueAsString = "";
                // When no conversion applies, valueAsString stays empty and matches only an empty
                // Value or extra value.
                if (converter.CanConvertTo(typeof(KMString)))
                    valueAsString = converter.ConvertTo(context, System.Globalization.CultureInfo.InvariantCulture, value, typeof(KMString)).ToString();
                else if (converter.CanConvertTo(typeof(StringStorage)))
                    valueAsString = converter.ConvertTo(context, System.Globalization.CultureInfo.InvariantCulture, value, typeof(StringStorage)).ToString();
                else if (converter.CanConvertTo(typeof(string)))
                    valueAsString = converter.ConvertTo(context, System.Globalization.CultureInfo.InvariantCulture, value, typeof(string)).ToString();

                //si difieren, no son compatibles. excepto que haya extravalues, en cuyo caso comparamos por ellos.
                if (valueAsString != prop.Value)
                {
                    type = CompatibilityType.NotCompatible;

                    foreach (string prop2Value in prop.ExtraValues)
                    {
                        if (valueAsString == prop2Value)
                        {
                            type = CompatibilityType.Compatible;
                            break;
                        }
                    }

                    // Stops at the first property with no match so a later one cannot raise the
                    // rating again.
                    if (type == CompatibilityType.NotCompatible)
                    {
                        break;
                    }
                        
                }
            }

            return type;
        }

        /// <summary>
        /// Informa si la plataforma descripta por el descriptor debe ser tenida en cuenta para un modelo dado.
        /// </summary>
        /// <param name="compatibleGenerator"></param>
        /// <param name="compatibleDBMS"></param>
        /// <returns></returns>
        private bool IsCompatible(int compatibleGenerator, int compatibleDBMS)
        {
            // Matches only when both generator and engine equal the platform's own pair.
            return (this.ModelProperties.GeneratorType == compatibleGenerator && this.ModelProperties.DbmsType == compatibleDBMS);

        }

        public static PlatformDescriptor ReadFromXml(string xmlFilePath)
        {
            PlatformDescriptor desc = XmlSerializer<PlatformDescriptor>.Deserialize(xmlFilePath);
            // The directory is not serialized, so it is set from the file's location after
            // reading.
            desc.PlatformDirectory = Path.GetDirectoryName(xmlFilePath);
            return desc;
        }

    }

    /// <summary>
    /// Suerte de typedef de PlatformProps, para legibilidad.
    /// </summary>
    public class PlatformModelProperties
    {
        private int m_GenType;          //Generador
        private int m_SigAttrNameLength; //Longitud de nombre de atributo significativo
        private int m_SigTableNameLength;//Longitud de tabla significativo

        private int m_DbmsType;         //DBMS utilizado


        #region Properties

        public int GeneratorType
        {
            get { return m_GenType; }
            set { m_GenType = value; }
        }

        public int SignificantAttributeNameLength
        {
            get { return m_SigAttrNameLength; }
            set { m_SigAttrNameLength = value; }
        }

        public int SignificantTableNameLength
        {
            get { return m_SigTableNameLength; }
            set { m_SigTableNameLength = value; }
        }

        public int DbmsType
        {
            get { return m_DbmsType; }
            set { m_DbmsType = value; }
        }
        #endregion
    }


    public class PlatformProperty
    {
        private string m_Name;
        private string m_Value;

        /// <summary>
        /// Valores alternativos a Value, para condiciones de compatibilidad.
        /// Por ejemplo, si una plataforma se compara con una política que establece que su longitud de nombres
        /// significativos debe ser 18, darle un extra value de 20 implica que será compatible tanto
        /// contra plataformas con nombres significativos de 18 o de 20 caracteres.
        /// </summary>
        private List<string> m_ExtraValues;

        #region Constructors
        public PlatformProperty()
        {
            m_ExtraValues = new List<string>();
        }

        public PlatformProperty(string name, string value) : this()
        {
            m_Name = name;
            m_Value = value;
        }

        #endregion

        #region Properties
        [XmlAttribute(AttributeName="name")]
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        [XmlAttribute(AttributeName="value")]
        public string Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        [XmlArrayItem("Value")]
        [XmlArray("ExtraValues")]
        public List<string> ExtraValues
        {
            get { return m_ExtraValues; }
            set { m_ExtraValues = value; }
        }

        #endregion
    }

    public class FileToCopy
    {
        private string m_FileName;
        private string m_TargetPath;

        #region Properties
        [XmlAttribute(AttributeName="file")]
        public string FileName
        {
            get { return m_FileName; }
            set { m_FileName = value; }
        }

        [XmlAttribute(AttributeName="target")]
        public string TargetPath
        {
            get { return m_TargetPath; }
            set { m_TargetPath = value; }
        }
        #endregion



    }

    public class FileToExecute
    {
        private string m_FileName;

        #region Constructors
        public FileToExecute()
        {

        }
        #endregion

        #region Properties

        [XmlAttribute(AttributeName = "file")]
        public string FileName
        {
            get { return m_FileName; }
            set { m_FileName = value; }
        }
        #endregion

    }

    /// <summary>
    /// Values are compared numerically with Min, so their order is relied upon.
    /// </summary>
    public enum CompatibilityType
    {
        NotCompatible,
        Compatible,        //Existe codigo que soporta esta estructura
        Ideal,                //Tiene las longs de nombres nativos
        // The names 092's LibraryService reads.
        AllMatch = Ideal,
        GeneratorMatch = Compatible
    }

}
