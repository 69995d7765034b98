using Jalnora.Udm.Architecture.Layers.Mappers;
using Jalnora.Udm.Architecture.Layers.Providers;

namespace Jalnora.Udm.Layers.Data.SQL.Mappers
{
	/// <summary>
	/// History rows of the SQL store, as SQLMappers and SQLProviders hand them out; the command
	/// engine writes them (SQLCommands.UpdateCopyModelHistory).
	/// </summary>
	internal class ModelEntityHistoryMapper : System.MarshalByRefObject, IModelEntityHistoryMapper, IModelEntityHistoryProvider
	{
	}
}
