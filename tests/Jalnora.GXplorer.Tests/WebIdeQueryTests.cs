using System;
using System.Linq;
using CaldaTro.WebIdeProxy;
using CaldaTro.WebIdeProxy.Objects;
using CaldaTro.WebIdeProxy.Parts;
using GeneXus.Application;
using GeneXus.Programs;
using GeneXus.Utils;
using Jalnora.Architecture.Common.Objects;
using Jalnora.GXplorer.Common.Objects;
using Jalnora.GXplorer.Common.Parser;
using Jalnora.GXplorer.Common.Parts;
using Jalnora.KBStore.Tests;
using Jalnora.Udm.Framework;
using Jalnora.Layers.Framework;
using Jalnora.Udm.Layers.Common;
using Xunit;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.GXplorer.Tests
{
	// In the query tests' class: the business layer starts once in the process (its fixture).
	/// <summary>
	/// The web IDE's side of the query objects: a query saved in a KB, read through the web IDE's KB facade
	/// (057's GxQueryObject and its query parts) and its filter structure flattened by the web IDE's procedure queryfilterstructuretoplain (192).
	/// </summary>
	public partial class QueryObjectTests
	{
		/// <summary>A query saved in a KB and read after the KB is opened again, through 057's GxQueryObject.</summary>
		[Fact]
		public void TheWebIdeReadsAQuerySavedInTheKB()
		{
			KBConnectionInfo info = m_Server.NewKB("webquery");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				NewQuery(kb);
			}
			finally
			{
				kb.Close();
			}

			kb = KnowledgeBase.Open(new KnowledgeBase.OpenOptions(info.Location));
			try
			{
				QueryObject query = (QueryObject)Assert.Single(kb.DesignModel.Objects.GetAll(typeof(QueryObject).GUID));
				GxQueryObject webQuery = new GxKBModel(kb.DesignModel).Get(new GxEntityKey(query.Key)) as GxQueryObject;
				Assert.NotNull(webQuery);
				Assert.Equal("Customers", webQuery.Name);
				Assert.Equal(new[] { "CustomerName" }, webQuery.Structure.Elements.Select(element => element.Name));
				// An attribute made with no type is Numeric(4): an integer element.
				Assert.Equal("I", webQuery.Structure.Elements[0].DataType);
			}
			finally
			{
				kb.Close();
				m_Server.DropDatabase(info);
			}
		}

		/// <summary>
		/// The filters of a query (a filter in the root group and a nested group with a filter of its own), made
		/// through the KB facade, as outline rows: a group's row names its operator (item class 1), a filter's its
		/// condition (item class 0), one level deeper per group.
		/// </summary>
		[Fact]
		public void TheFilterStructureIsFlattenedIntoOutlineRows()
		{
			KBConnectionInfo info = m_Server.NewKB("webfilter");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				QueryObject query = NewQuery(kb);
				GxQueryObject webQuery = new GxKBModel(kb.DesignModel).Get(new GxEntityKey(query.Key)) as GxQueryObject;
				GxQueryFilterGroup root = webQuery.Structure.Filter.FilterGroup;
				root.NewQueryFilter().Filter.Structure = "CustomerName = 1";
				GxQueryFilterGroup nested = root.NewQueryFilterGroup().FilterGroup;
				nested.NewQueryFilter().Filter.Structure = "CustomerName = 2";

				GeneXus.Application.GxContext context = new GeneXus.Application.GxContext();
				SdtGxQueryFilterStructureItem item = new SdtGxQueryFilterStructureItem(context);
				item.ExternalInstance = webQuery.Structure.Filter;
				IGxCollection rows;
				new queryfilterstructuretoplain(context).execute(item, 0, out rows);

				var plain = Enumerable.Range(1, rows.Count).Select(i => (SdtTRNStruct_TRNStructItem)rows.Item(i))
					.Select(row => row.gxTpr_Name + "|" + row.gxTpr_Itemclass + "|" + row.gxTpr_Indentation).ToArray();
				Assert.Equal(new[] { "AND|1|0", "CustomerName = 1|0|1", "AND|1|1", "CustomerName = 2|0|2" }, plain);
			}
			finally
			{
				kb.Close();
				m_Server.DropDatabase(info);
			}
		}

		/// <summary>
		/// An element's format read, then its formula changed to another attribute through the KB facade: the axis set
		/// afterwards goes to the element that now stands in the query.
		/// </summary>
		[Fact]
		public void TheFormatOfAnElementWhoseFormulaChangedIsTheNewElements()
		{
			KBConnectionInfo info = m_Server.NewKB("webformula");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				QueryObject query = NewQuery(kb);
				new Attribute(kb.DesignModel) { Name = "CustomerId", Description = "Customer Id" }.Save();
				GxQueryObject webQuery = new GxKBModel(kb.DesignModel).Get(new GxEntityKey(query.Key)) as GxQueryObject;
				GxQuery_Element element = webQuery.Structure.Elements[0];
				Assert.NotNull(element.Format);
				element.Structure = "CustomerId";
				element.Format.Axis = "Pages";

				Assert.Equal(Jalnora.GXplorer.Runtime.QueryElementAxis.Page, ((QueryObject)webQuery.InnerKBObject).QueryStructurePart.Elements[0].Format.Axis);
			}
			finally
			{
				kb.Close();
				m_Server.DropDatabase(info);
			}
		}

		/// <summary>A saved query "Customers" with the element CustomerName (an attribute of the KB).</summary>
		static QueryObject NewQuery(KnowledgeBase kb)
		{
			new Attribute(kb.DesignModel) { Name = "CustomerName", Description = "Customer Name" }.Save();
			QueryObject query = new QueryObject(kb.DesignModel) { Name = "Customers", Description = "Customers" };
			QueryStructurePart structure = query.QueryStructurePart;
			structure.Elements.Add(new QueryLanguageParser(structure, ParserType.QueryElement).ParseQueryElement("CustomerName", false));
			structure.Dirty = true;
			query.Save();
			return query;
		}
	}
}
