/*
 * Editable record for one property of an entity within a model. It holds both key fields and
 * IUdmModel and IUdmEntity references, a change Mode, and a conversion to EntityPropertyData.
 */
using System;
using Jalnora.Common;
using Jalnora.Common.MetaModel;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;
namespace Jalnora.Udm.Architecture.Common.Objects
{
	public interface IEntityProperty : IKBObject
	{
		Mode Mode { get; set; }
		void SetModeUnchanged();
		EntityPropertyKey Key { get; set; }
		UdmModelKey UdmModelKey { get; set; }
		UdmEntityKey UdmEntityKey { get; set; }
		Int32 PropertyId { get; set; }
		IUdmModel UdmModel { get; set; }
		IUdmEntity UdmEntity { get; set; }
		/// <summary>
		/// Both a short and a full property value string are kept.
		/// </summary>
		string PropertyValueShort { get; set; }
		string PropertyValue { get; set; }
		EntityPropertyData GetEntityPropertyData();
	}
}
