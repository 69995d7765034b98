using System;
using System.Linq;
using System.Runtime.CompilerServices;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;
using Jalnora.KBStore.Tests;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;
using Xunit;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.Patterns.WorkWith.Tests
{
	/// <summary>
	/// The Category pattern (102) applied to a transaction in a KB on the KB store; the transaction
	/// is a Product (ProductId, its key, and ProductName).
	/// </summary>
	public class CategoryTests : IClassFixture<StandInServer>, IClassFixture<BusinessLayer>
	{
		readonly StandInServer m_Server;

		public CategoryTests(StandInServer server, BusinessLayer businessLayer)
		{
			m_Server = server;
		}

		/// <summary>
		/// Applying the pattern to the transaction saves its instance, with the names the settings
		/// give ("Category&lt;Object&gt;", "Category&lt;Object&gt;Relation", the transaction's name
		/// for "&lt;Object&gt;"), and the category and relation transactions its definition lists,
		/// keyed by the category id and, for the relation, the transaction's key.
		/// </summary>
		[Fact]
		public void ApplyingThePatternToATransactionSavesItsInstanceAndTheCategoryTransactions()
		{
			m_Server.InNewKB("category_apply", CheckApply);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static void CheckApply(KBModel model)
		{
			Attribute id = new Attribute(model) { Name = "ProductId", Description = "Product Id" };
			id.Save();
			Attribute name = new Attribute(model) { Name = "ProductName", Description = "Product Name", Type = eDBType.VARCHAR, Length = 40 };
			name.Save();
			Transaction transaction = new Transaction(model) { Name = "Product", Description = "Product" };
			transaction.Structure.Root.AddAttribute(id).IsKey = true;
			transaction.Structure.Root.AddAttribute(name);
			transaction.Save();

			Assert.NotNull(PatternEngine.ApplyPattern(transaction, PatternEngine.GetPatternDefinition("Category")));
			// The instance read back from the KB by its parent.
			Category.CategoryInstance category = new Category.CategoryInstance(PatternInstance.Get(Transaction.Get(model, "Product"), Category.CategoryPattern.Id));
			Assert.Equal("CategoryProduct", category.TransactionsName.Category);
			Assert.Equal("CategoryProductRelation", category.TransactionsName.CategoryItem);
			Assert.Equal("ProductCatId", category.AttributesName.CategoryId);

			// Their structures as the build process makes them from the instance's attribute names.
			Assert.Equal(new[] { "ProductCatId" }, Transaction.Get(model, "CategoryProduct").Structure.Root.PrimaryKey.Select(a => a.Attribute.Name));
			Assert.Equal(new[] { "ProductCatId", "ProductId" }, Transaction.Get(model, "CategoryProductRelation").Structure.Root.PrimaryKey.Select(a => a.Attribute.Name));
		}

		/// <summary>
		/// An instance read back and saved again keeps the attribute of its view item.
		/// </summary>
		[Fact]
		public void AnInstanceReadAndSavedAgainKeepsItsViewItemAttribute()
		{
			m_Server.InNewKB("category_resave", CheckResave);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static void CheckResave(KBModel model)
		{
			Attribute id = new Attribute(model) { Name = "ProductId", Description = "Product Id" };
			id.Save();
			Transaction transaction = new Transaction(model) { Name = "Product", Description = "Product" };
			transaction.Structure.Root.AddAttribute(id).IsKey = true;
			transaction.Save();
			PatternInstance instance = PatternVirtualPartItem.ItemsOf(transaction).Single(item => item.Pattern.Name == "Category").PatternInstance;

			new Category.CategoryInstance(instance).SaveTo(instance);
			Assert.Equal("ProductId", Assert.Single(new Category.CategoryInstance(instance).ViewItemAttributes).AttributeName);
		}
	}
}
