/*
 * Base message contract whose two headers, a list of typed properties and a list of server
 * messages, carry all the data of calls without a stream. FileTransfer extends it with a stream
 * body.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ServiceModel;

namespace EldeRen.Server.Contracts
{
	[MessageContract(WrapperName = "SimpleTransfer", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
	public class SimpleTransfer 
	{
		[MessageHeader(Namespace="http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
		[XmlArray(IsNullable = true)]
		[XmlArrayItem(Namespace = "http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
		public List<TransferProp> Properties = new List<TransferProp>();
		
		[MessageHeader(Namespace="http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
		[XmlArray(IsNullable = true)]
		[XmlArrayItem(Namespace = "http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
		public List<ServerMessage> Messages = new List<ServerMessage>();
		
		/// <summary>
		/// Searches the list in order and returns the first property whose Name matches exactly, or
		/// null when none does; callers cast the result to the subclass they expect.
		/// </summary>
		public TransferProp GetProperty(string propertyName)
		{
			return Properties.Find(delegate(TransferProp property)
			                       {
			                       	return property.Name == propertyName;
			                       });
		}
		
		public SimpleTransfer(){}
	}
}
