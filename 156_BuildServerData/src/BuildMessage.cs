/*
 * Converts build messages to and from queue items. Serialize stores a message's binary-formatted
 * bytes along with a key, a value and the session id. Create rebuilds a message from those bytes,
 * resolving types only from the assembly that defines BuildMessage.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.CompilerServices;
using Contracts;


namespace BuildServer.Data
{
	[Serializable]
	public abstract class BuildMessage
	{
		#region Static Methods...

		public static T Create<T>( QueueItem item ) where T:BuildMessage
		{
			BinaryFormatter binfo = new BinaryFormatter();
			binfo.Binder = new MessageBinder();

			using( MemoryStream ms = new MemoryStream( item.GetData() ) )
			{
				// If the stored object is not a T, this cast throws an InvalidCastException.
				var ret = (T)binfo.Deserialize( ms );
				// The queue item's session id replaces any session id that was deserialized.
				ret.SessionId = item.SessionId;
				return ret;
			}
		}

		/// <summary>Reads only the types of this assembly: the messages and the data they carry</summary>
		private sealed class MessageBinder : SerializationBinder
		{
			public override Type BindToType( string assemblyName, string typeName )
			{
				Assembly data = typeof( BuildMessage ).Assembly;
				// Only simple names are compared, so assembly versions are ignored. An unknown
				// type name in this assembly throws instead of returning null.
				if( new AssemblyName( assemblyName ).Name == data.GetName().Name )
					return data.GetType( typeName, true );
				throw new SerializationException( "Not a build message type: " + typeName + ", " + assemblyName );
			}
		}

		#endregion
		#region Public Methods...

        public string SessionId
        {
            get;
            set;
        }

        protected virtual string GetItemKey()
        {
            return this.GetType().Name;
        }

        protected virtual string GetItemValue()
        {
            return string.Empty;
        }

		public QueueItem Serialize()
		{
			var ret = new QueueItem();

			BinaryFormatter binfo = new BinaryFormatter();

			using( MemoryStream ms = new MemoryStream() )
			{
				binfo.Serialize( ms, this );
				ret.SetData( ms.ToArray() );
			}

			// By default, Key is the concrete type's name and Value is empty. Subclasses can
			// override both.
			ret.Key = this.GetItemKey();
            ret.Value = this.GetItemValue();
            ret.SessionId = this.SessionId;

			return ret;
		}

		#endregion
	}
}
