/*
 * Base class for every build message, which travels through a queue as a QueueItem. Serialize
 * binary-formats the whole object into the item's data and copies in a routing key, a value and
 * SessionId. Create reverses this for a chosen derived type and overwrites the deserialized
 * SessionId with the item's. Subclasses set the key and value by overriding GetItemKey and
 * GetItemValue.
 */
using System;
using System.IO;
using System.Xml.Serialization;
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

			using( MemoryStream ms = new MemoryStream( item.GetData() ) )
			{
				// The cast throws InvalidCastException if the bytes hold a message that is not a
				// T.
				var ret = (T)binfo.Deserialize( ms );
				ret.SessionId = item.SessionId;
				return ret;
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

			ret.Key = this.GetItemKey();
            ret.Value = this.GetItemValue();
            ret.SessionId = this.SessionId;

			return ret;
		}

		#endregion
	}
}
