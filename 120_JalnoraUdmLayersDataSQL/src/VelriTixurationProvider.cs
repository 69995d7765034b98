/*
 * Supplies the connection string of the calling thread's current connection holder.
 */
using Vallevan.Configuration;

namespace Jalnora.Udm.Layers.Data.SQL
{
	internal class VelriTixurationProvider : IConfigurationProvider
	{
		public string ConnectionString
		{
			get
			{
				return GxConnectionProvider.GetCurrentConnectionString();
			}
		}
	}
}
