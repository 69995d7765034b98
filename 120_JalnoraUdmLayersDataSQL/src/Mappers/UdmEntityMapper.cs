using System.Data;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Layers.Mappers;
using Jalnora.Udm.Architecture.Layers.Providers;
using gxioSQL;

namespace Jalnora.Udm.Layers.Data.SQL.Mappers
{
	/// <summary>
	/// Entity rows of the SQL store: ReadData fills an entity from the Entity columns of a reader row
	/// (EntityVersionMapper reads them joined to each version).
	/// </summary>
	internal class UdmEntityMapper : System.MarshalByRefObject, IUdmEntityMapper, IUdmEntityProvider
	{
		internal static void ReadData(string kb, UdmEntityData data, IDataReader reader)
		{
			data.Key = UdmEntityData.CreateKey(kb, reader.GetInt32("EntityTypeId"), reader.GetInt32("EntityId"));
			data.LastVersionId = reader.GetInt32("EntityLastVersionId");
			data.GUID = reader.GetGuid("EntityGuid").ToString();
		}
	}
}
