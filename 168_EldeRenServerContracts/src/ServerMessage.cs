/*
 * Defines a severity level and a serializable message that pairs it with text, for
 * SimpleTransfer's message list. Both public constructors prefix the text with "EldeRen Server: ",
 * while the Text setter stores a value exactly as given.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace EldeRen.Server.Contracts
{
	[Serializable]
	[XmlType(Namespace = "http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
	public enum MessageType
	{
		Text,
		Warning,
		Error
	}

	[DataContract]
	[XmlType(Namespace = "http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
	public class ServerMessage
	{
		private MessageType m_type;
		private string m_text;

		/// <summary>
		/// Marked obsolete as an error so that compiled code cannot call it directly, while
		/// XmlSerializer can still reach it through reflection.
		/// </summary>
		[Obsolete("The parameterles constructor is for internal (async calls) only", true)]
		public ServerMessage()
		{
		}

		public ServerMessage(MessageType type, string message)
		{
			m_type = type;
			m_text = "EldeRen Server: " + message;
		}

		public ServerMessage(int type, string message)
		{
			// Enum.ToObject does not check the range, so an int such as 5 gives an undefined
			// MessageType rather than an exception.
			m_type = (MessageType)Enum.ToObject(typeof(MessageType), type);
			m_text = "EldeRen Server: " + message;
		}

		[XmlElement(IsNullable = true, Order = 0)]
		[DataMember]
		public string Text
		{
			set { m_text = value; }
			get { return m_text; }
		}

		[DataMember]
		[XmlElement(Order = 1)]
		public MessageType Type
		{
			set { m_type = value; }
			get { return m_type; }
		}

		public override string ToString()
		{
			return string.Format("{0}: {1}", m_type.ToString(), m_text);
		}
	}
}
