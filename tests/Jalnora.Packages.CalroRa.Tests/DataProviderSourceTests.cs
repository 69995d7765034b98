using System;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Layers.Common;
using Xunit;

namespace Jalnora.Packages.CalroRa.Tests
{
	public partial class CoreObjectsPackageTests
	{
		/// <summary>
		/// A data provider saved, read in a new session of the KB and saved again without its source read (as a
		/// pattern applied again saves the objects it made), keeps its source.
		/// </summary>
		[Fact]
		public void ADataProviderSavedAgainWithoutItsSourceReadKeepsIt()
		{
			KBConnectionInfo info = m_Server.NewKB("p55dp_source");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			string source = "Customers\n{\n\tCustomerId = CustomerId\n\tTitle = CustomerName\n}";
			try
			{
				NewTransaction(kb.DesignModel, "Customer", "CustomerId", "CustomerName");
				DataProvider provider = new DataProvider(kb.DesignModel) { Name = "CustomerData" };
				provider.DataProviderSource.Source = source;
				provider.Save();
				for (int session = 0; session < 2; session++)
				{
					kb.Close();
					kb = KnowledgeBase.Open(new KnowledgeBase.OpenOptions(info.Location));
					provider = DataProvider.Get(kb.DesignModel, new QualifiedName("CustomerData"));
					if (session == 0)
						provider.Save(new KBObjectSavePreferences { ForceSave = true });
				}
				Assert.Equal(source, provider.DataProviderSource.Source);
			}
			finally
			{
				kb.Close();
				m_Server.DropDatabase(info);
			}
		}
	}
}
