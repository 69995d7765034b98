using System;
using System.IO;
using System.Linq;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.GXplorer.Common.CustomTypes;
using Jalnora.GXplorer.Common.Objects;
using Jalnora.GXplorer.Common.Parser;
using Jalnora.GXplorer.Common.Parts;
using Jalnora.KBStore.Tests;
using Jalnora.Layers.Framework;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Layers.Common;
using Xunit;
using Attribute = CaldaTro.Common.Objects.Attribute;

// The object types the query test saves beside the queries, declared as the package that holds them declares
// them (the core objects' package, 092, is not in the build yet), with their parts.
[assembly: Jalnora.Architecture.Common.Descriptors.KBObjectsDeclaration(typeof(Attribute))]
[assembly: Jalnora.Architecture.Common.Descriptors.KBObjectPartsDeclaration(typeof(HelpPart), typeof(DocumentationPart))]

namespace Jalnora.GXplorer.Tests
{
	/// <summary>
	/// Starts the business layer as the program does with the query objects' package (062) in its Packages
	/// folder, and adds a package holding the attribute object type (the core objects' package, 092, is not
	/// in the build yet).
	/// </summary>
	public sealed class QueryBusinessLayer
	{
		public QueryBusinessLayer()
		{
			string directory = AppDomain.CurrentDomain.BaseDirectory;
			Jalnora.Core.Connector.CustomStartBL(directory, Path.Combine(directory, "Packages"), false);
			ObjectTypes types = new ObjectTypes();
			GeneralPackageManager.Manager.AddPackage(types);
			GeneralPackageManager.Manager.InitializePackage(types, GxServiceManager.Services);
		}

		[System.Runtime.InteropServices.Guid("5E0B2B7C-4F7E-4C0B-9E77-0A4C2D6B3F11")]
		sealed class ObjectTypes : AbstractPackage
		{
			public ObjectTypes()
			{
				AddObjectType<Attribute>();
				AddPart<HelpPart>();
				AddPart<DocumentationPart>();
			}

			public override string Name
			{
				get { return "GXplorer.Tests.ObjectTypes"; }
			}
		}
	}

	public partial class QueryObjectTests : IClassFixture<StandInServer>, IClassFixture<QueryBusinessLayer>
	{
		readonly StandInServer m_Server;

		public QueryObjectTests(StandInServer server, QueryBusinessLayer businessLayer)
		{
			m_Server = server;
		}

		[Fact]
		public void TheHostLoadsTheQueryObjectsPackage()
		{
			Assert.Contains(GeneralPackageManager.Manager.Packages, p => p.GetType().FullName == "Jalnora.GXplorer.BL.GXplorerPackage");
		}

		/// <summary>
		/// An element with a where filter written without parentheses, as the query language allows
		/// ("Customer where CustName='AC'"), parsed by the query parser with its filter.
		/// </summary>
		[Fact]
		public void AnElementsWhereFilterWithoutParenthesesIsParsedWithIt()
		{
			KBConnectionInfo info = m_Server.NewKB("queryfilter");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				new Attribute(kb.DesignModel) { Name = "CustomerName", Description = "Customer Name", Type = CaldaTro.Common.eDBType.CHARACTER }.Save();
				QueryStructurePart structure = new QueryObject(kb.DesignModel) { Name = "Customers" }.QueryStructurePart;

				QueryElement element = new QueryLanguageParser(structure, ParserType.QueryElement).ParseQueryElement("CustomerName where CustomerName = 'AC'", false);

				Assert.Equal("CustomerName", element.Attribute.Name);
				QueryElement filter = Assert.Single(element.FilterGroup.OtherFiltersChilds);
				Assert.Equal("CustomerName", filter.Attribute.Name);
			}
			finally
			{
				kb.Close();
				m_Server.DropDatabase(info);
			}
		}

		/// <summary>
		/// A parameter based on an attribute, written to its export text (KMString) by its converter and read
		/// back, stays based on that attribute.
		/// </summary>
		[Fact]
		public void AParameterBasedOnAnAttributeIsReadBackFromItsExportText()
		{
			KBConnectionInfo info = m_Server.NewKB("queryparameter");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				Attribute attribute = new Attribute(kb.DesignModel) { Name = "CustomerName", Description = "Customer Name" };
				attribute.Save();
				System.ComponentModel.TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(typeof(QueryParameterBasedOn));
				var context = new Jalnora.Common.Properties.TypeDescriptorContext(null, kb.DesignModel);

				object text = converter.ConvertTo(context, System.Globalization.CultureInfo.InvariantCulture, new QueryParameterBasedOn(kb.DesignModel, attribute.Key, attribute.Name), typeof(Jalnora.Common.Properties.KMString));
				QueryParameterBasedOn basedOn = Assert.IsType<QueryParameterBasedOn>(converter.ConvertFrom(context, System.Globalization.CultureInfo.InvariantCulture, text));

				Assert.Equal(attribute.Key, basedOn.ObjKey);
			}
			finally
			{
				kb.Close();
				m_Server.DropDatabase(info);
			}
		}

		/// <summary>
		/// A query made in a KB: its element parsed from the query language by the query parser (bound to the
		/// KB's attribute), the query saved with its structure, and found again with its element after the KB is opened again.
		/// </summary>
		[Fact]
		public void AQueryElementParsedFromAnAttributesNameIsSavedWithTheQuery()
		{
			KBConnectionInfo info = m_Server.NewKB("query");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				new Attribute(kb.DesignModel) { Name = "CustomerName", Description = "Customer Name" }.Save();
				QueryObject query = new QueryObject(kb.DesignModel) { Name = "Customers", Description = "Customers" };
				QueryStructurePart structure = query.QueryStructurePart;

				QueryElement element = new QueryLanguageParser(structure, ParserType.QueryElement).ParseQueryElement("CustomerName", false);
				structure.Elements.Add(element);
				structure.Dirty = true;
				query.Save();

				Assert.Equal("CustomerName", element.Attribute.Name);
				Assert.Equal("Customer Name", element.Description);
			}
			finally
			{
				kb.Close();
			}

			kb = KnowledgeBase.Open(new KnowledgeBase.OpenOptions(info.Location));
			try
			{
				QueryObject query = (QueryObject)Assert.Single(kb.DesignModel.Objects.GetAll(typeof(QueryObject).GUID));
				Assert.Equal("Customers", query.Name);
				Assert.Single(query.QueryStructurePart.Elements);
			}
			finally
			{
				kb.Close();
				m_Server.DropDatabase(info);
			}
		}
	}
}
