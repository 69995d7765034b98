using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Jalnora.Architecture.Common.Services
{
	/// <summary>
	/// Collection of <code>ActionEventObject</code> objects.
	/// </summary>
	[Serializable]
	[XmlRoot(ElementName = "ActionEventObjectList")]
	public class ActionEventObjectList : List<ActionEventObject>
	{
	}
}
