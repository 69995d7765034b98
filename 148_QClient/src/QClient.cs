using System;
using System.ServiceModel;
using System.Xml.Serialization;
using Contracts;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.IO;

namespace QClient
{
    [Serializable]
    public class ClientConfiguration
    {
        static string CONFIG_FILE = Path.Combine(RootFolder, @"QueueClientConfiguration.xml");
        static string RootFolder { get => new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName; }
        static ClientConfiguration m_instance = null;

        string m_uri = string.Empty;

        [XmlIgnore]
        public static ClientConfiguration Instance
        {
            get
            {
                if(m_instance == null)
                {
                    LoadConfig();
                }

                return m_instance;
            }
        }

        public bool MissingConfig { get {
                if(string.IsNullOrEmpty(m_uri))
                {
                    return true;
                }

                if(Secure)
                {
                    if(string.IsNullOrEmpty(User)||string.IsNullOrEmpty(Password))
                    {
                        return true;
                    }
                }

                return false;
            } }

        public string Uri { get { return (!m_uri.EndsWith("/")) ? m_uri + "/" : m_uri; } set => m_uri = value; }
        public bool Secure { get; set; }
        public string User { get; set; }
        public string Password { get; set; }

        public void SaveConfig()
        {
            try
            {
                using(FileStream fs = File.Create(CONFIG_FILE))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(ClientConfiguration));

                    serializer.Serialize(fs, this);
                }
            }
            catch(IOException)
            {
            }
        }

        static void LoadConfig()
        {
            if(File.Exists(CONFIG_FILE))
            {
                try
                {
                    using(FileStream fs = File.OpenRead(CONFIG_FILE))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(ClientConfiguration));

                        m_instance = serializer.Deserialize(fs) as ClientConfiguration;
                    }
                }
                catch(IOException)
                {
                    m_instance = new ClientConfiguration();
                }
            }
            else
            {
                m_instance = new ClientConfiguration();
            }
        }
    }

    public static class QClientService
    {
        static object _sync = new object();

        public static void PutAsync(QueueItem item)
        {
            lock(_sync)
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(PutOperation), item);
            }
        }

        public static void PutSync(QueueItem item)
        {
            using(QClientDisposable client = QServiceFactory.Create())
            {
                client.Put(item);
            }
        }

        public static QueueItem Get()
        {
            return Get(null as QueueFilter);
        }

        public static QueueItem Get(QueueFilter filter)
        {
            using(QClientDisposable client = QServiceFactory.Create())
            {
                return client.Get(filter);
            }
        }

        public static IList<QueueItem> PeekAll()
        {
            return PeekAll(null);
        }

        public static IList<QueueItem> PeekAll(QueueFilter filter)
        {
            using(QClientDisposable client = QServiceFactory.Create())
            {
                return client.PeekAll(filter);
            }
        }

        public static IList<QueueItem> GetAll()
        {
            return GetAll(null);
        }

        public static IList<QueueItem> GetAll(QueueFilter filter)
        {
            using(QClientDisposable client = QServiceFactory.Create())
            {
                return client.GetAll(filter);
            }
        }

        public static QueueItem Peek()
        {
            return Peek(null as QueueFilter);
        }

        public static QueueItem Peek(QueueFilter filter)
        {
            using(QClientDisposable client = QServiceFactory.Create())
            {
                return client.Peek(filter);
            }
        }

        static void PutOperation(object data)
        {
            try
            {
                using(QClientDisposable client = QServiceFactory.Create())
                {
                    client.Put(data as QueueItem);
                }

            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }
    }

    public class QFSClientService
    {
        public static bool Put(FileInfo info)
        {
            try
            {
                if(info.Exists)
                {
                    using(FSServiceClientDisposable client = QFSServiceFactory.Create())
                    {
                        FSProperties properties = FSProperties.Create(info);

                        client.Put(null, properties, File.OpenRead(info.FullName));
                    }
                }
            }
            catch
            {
                return false;
            }

            return true;
        }
    }

    class QFSServiceFactory
    {
        internal static FSServiceClientDisposable Create()
        {
            FSServiceClientDisposable client = new FSServiceClientDisposable();

            client.Endpoint.Address = new EndpointAddress("http://localhost/QServer/FSService.svc");

            return client;
        }
    }

    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class FSServiceClientDisposable : System.ServiceModel.ClientBase<IFSService>, IFSService, IDisposable
    {

        public FSServiceClientDisposable() { }

        public FSServiceClientDisposable(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public FSServiceClientDisposable(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public FSServiceClientDisposable(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public FSServiceClientDisposable(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void Put(FileTransfer request)
        {
            base.Channel.Put(request);
        }

        public void Put(List<FSAttribute> Attributes, FSProperties Properties, System.IO.Stream FileByteStream)
        {
            FileTransfer inValue = new FileTransfer();
            inValue.Attributes = Attributes;
            inValue.Properties = Properties;
            inValue.FileByteStream = FileByteStream;
            this.Put(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public FileTransfer Get(FSFilter request)
        {
            return base.Channel.Get(request);
        }

        public List<FSAttribute> Get(ref FSProperties Properties, out System.IO.Stream FileByteStream)
        {
            FSFilter inValue = new FSFilter();
            inValue.Properties = Properties;
            FileTransfer retVal = this.Get(inValue);
            Properties = retVal.Properties;
            FileByteStream = retVal.FileByteStream;
            return retVal.Attributes;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public FSList List(FSFilter request)
        {
            return base.Channel.List(request);
        }

        public List<FSProperties> List(FSProperties Properties)
        {
            FSFilter inValue = new FSFilter();
            inValue.Properties = Properties;
            FSList retVal = this.List(inValue);
            return retVal.LsProperties;
        }

        void IDisposable.Dispose()
        {
            try
            {
                if(this.State != CommunicationState.Faulted)
                {
                    this.Close();
                }
                else
                {
                    this.Abort();
                }
            }
            catch(CommunicationException)
            {
                this.Abort();
            }
            catch(TimeoutException)
            {
                this.Abort();
            }
            catch(Exception)
            {
                this.Abort();
                throw;
            }
        }
    }

    class QServiceFactory
    {
        internal static QClientDisposable Create()
        {
            var binding = new BasicHttpBinding();
            var address = new EndpointAddress(ClientConfiguration.Instance.Uri + "QueueService.svc");

            binding.MaxReceivedMessageSize = 1073741824L;
            binding.MaxBufferSize = 1073741824;
            binding.ReaderQuotas.MaxStringContentLength = 1073741824;

            if(ClientConfiguration.Instance.Secure)
            {
                binding.Security.Mode = BasicHttpSecurityMode.Transport;
                binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;
            }

            var client = new QClientDisposable(binding, address);

            if(ClientConfiguration.Instance.Secure)
            {
                client.ClientCredentials.UserName.UserName = ClientConfiguration.Instance.User;
                client.ClientCredentials.UserName.Password = ClientConfiguration.Instance.Password;
            }

            return client;
        }
    }

    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class QClientDisposable : ClientBase<IQueue>, IQueue, IDisposable
    {

        public QClientDisposable()
        {
        }

        public QClientDisposable(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public QClientDisposable(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public QClientDisposable(string endpointConfigurationName, EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public QClientDisposable(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public void Put(QueueItem item)
        {
            base.Channel.Put(item);
        }

        public QueueItem Get(QueueFilter filter)
        {
            return base.Channel.Get(filter);
        }

        public QueueItem Peek(QueueFilter filter)
        {
            return base.Channel.Peek(filter);
        }

        public IList<QueueItem> GetAll(QueueFilter filter)
        {
            return base.Channel.GetAll(filter);
        }

        public IList<QueueItem> PeekAll(QueueFilter filter)
        {
            return base.Channel.PeekAll(filter);
        }

        void IDisposable.Dispose()
        {
            try
            {
                if(this.State != CommunicationState.Faulted)
                {
                    this.Close();
                }
                else
                {
                    this.Abort();
                }
            }
            catch(CommunicationException)
            {
                this.Abort();
            }
            catch(TimeoutException)
            {
                this.Abort();
            }
            catch(Exception)
            {
                this.Abort();
                throw;
            }
        }
    }
}
