/*
 * Supplies the base dynamic provider with a single entry naming the Sap.Data.Hana assembly and its
 * connection, command and data reader types by full name. A new collection is built on every read
 * of the property.
 */
namespace Jalnora.ReverseEngineering.Data.OLEDB 
{
	/// <summary>
	/// Descripción breve de HanaOLEDBProvider.
	/// </summary>
	public class HanaOLEDBProvider : DBObjectsDynamicProvider
	{
		protected override DynamicOLEDBProviderCollection DynProviders
		{
			get
			{
				DynamicOLEDBProviderCollection providers = new DynamicOLEDBProviderCollection();
				providers.Add(new DynamicOLEDBProvider("Sap.Data.Hana",
					"Sap.Data.Hana.HanaConnection",
					"Sap.Data.Hana.HanaCommand",
					"Sap.Data.Hana.HanaDataReader"));
				return providers;
			}
		}
	}
}
