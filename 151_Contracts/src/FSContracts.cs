/*
 * Defines the WCF contracts of a file service that puts, gets and lists files. A file travels as a
 * FileTransfer, whose body is a stream and whose headers carry its FSProperties and a list of
 * name/value FSAttributes. FSFilter selects files by their properties, and FSList returns the
 * properties of several files. FSProperties and FSAttribute are the serializable pieces shared by
 * these messages.
 */
namespace Contracts
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.Runtime.Serialization;
    using Contracts;

    [ServiceContract]
    public interface IFSService
    {

        [OperationContract]
        void Put(FileTransfer transfer);

        [OperationContract]
        FileTransfer Get(FSFilter selector);

        [OperationContract]
        FSList List(FSFilter selector);
    }

    [MessageContract(WrapperName = "FSTransfer", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class FSTransfer
    {
        public FSAttribute GetAttribute(string attributeName)
        {
            // Returns the first attribute whose name is equal by case-sensitive string comparison,
            // or null when no attribute matches.
            return this.Attributes.Find(property => property.Name == attributeName);
        }

        /// <summary>
        /// Metadata travels in headers so that FileTransfer, under WCF streaming, can keep its
        /// Stream as the only body member.
        /// </summary>
        [MessageHeader(Namespace=ContractsConstants.NAMESPACE)]
        public FSProperties Properties = new FSProperties();

        [XmlArray(IsNullable = true)]
        [XmlArrayItem(Namespace = ContractsConstants.NAMESPACE)]
        [MessageHeader(Namespace = ContractsConstants.NAMESPACE)]
        
        public List<FSAttribute> Attributes = new List<FSAttribute>();
    }


    [MessageContract(WrapperName = "FileTransfer", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class FileTransfer : FSTransfer, IDisposable
    {
        [MessageBodyMember(Namespace = ContractsConstants.NAMESPACE, Order = 0)]
        public System.IO.Stream FileByteStream;

        /// <summary>
        /// Closes the stream and clears the field, so a second call to Dispose does nothing.
        /// </summary>
        public void Dispose()
        {
            if(FileByteStream != null)
            {
                FileByteStream.Close();
                FileByteStream = null;
            }
        }
    }

    [MessageContract(WrapperName = "FSFilter", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class FSFilter
    {
        /// <summary>
        /// Properties of the file or files to select; it has no initializer, so it is null until
        /// set.
        /// </summary>
        [MessageHeader(Namespace = ContractsConstants.NAMESPACE)]
        public FSProperties Properties { get; set; }
    }


    [MessageContract(WrapperName = "FSList", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class FSList
    {
        [XmlArray(IsNullable = true)]
        [XmlArrayItem(Namespace = ContractsConstants.NAMESPACE)]
        [MessageHeader(Namespace = ContractsConstants.NAMESPACE)]
        public List<FSProperties> LsProperties { get; set; }
    }


    [DataContract()]
    [XmlType(Namespace = ContractsConstants.NAMESPACE)]
    public class FSProperties
    {
        [DataMember()]
        [XmlElement(Namespace = ContractsConstants.NAMESPACE)]
        public string Folder 
        { 
            get; 
            set; 
        }


        [DataMember()]
        [XmlElement(Namespace = ContractsConstants.NAMESPACE)]
        public string Name
        {
            get;
            set;
        }


        [XmlElement(Namespace = ContractsConstants.NAMESPACE)]
        [DataMember()]
        public string Extension
        {
            get;
            set;
        }

        /// <summary>
        /// Copies path parts from a FileInfo. Name keeps the extension, so for report.txt, Name is
        /// report.txt and Extension is .txt.
        /// </summary>
        public static FSProperties Create(FileInfo info)
        {
            return new FSProperties
            { 
                Folder = info.DirectoryName,
                Extension = info.Extension,
                Name = info.Name
            };
        }
    }

    [DataContract()]
    [XmlType(Namespace = ContractsConstants.NAMESPACE)]
    public class FSAttribute
    {
        /// <summary>
        /// Order places Name before Value in XML serialization; either one may be emitted as a nil
        /// element.
        /// </summary>
        [DataMember()]
        [XmlElement(Namespace = ContractsConstants.NAMESPACE, IsNullable = true, Order = 0)]
        public string Name;

        [DataMember()]
        [XmlElement(Namespace = ContractsConstants.NAMESPACE, IsNullable = true, Order = 1)]
        public string Value;
    }
}
