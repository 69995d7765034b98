using System.Collections.Generic;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.Patterns.Category
{
	/// <summary>
	/// The default category instance of a transaction: the names the settings give, with
	/// "&lt;Object&gt;" replaced by the transaction's name, for the category attributes and
	/// transactions, and the transaction's attributes as the items shown.
	/// </summary>
	internal class CategoryInstanceGenerator : IDefaultInstanceGenerator
	{
		private const string k_ObjectPlaceholder = "<Object>";

		public void Generate(PatternInstance instance)
		{
			Transaction transaction = (Transaction)instance.KBObject;
			CategorySettings settings = CategorySettings.Get(instance.Model);
			CategoryInstance category = new CategoryInstance(instance);

			category.AttributesName.CategoryId = Format(settings.AttributesName.CategoryId, transaction);
			category.AttributesName.CategoryName = Format(settings.AttributesName.CategoryName, transaction);
			category.AttributesName.CategoryParentId = Format(settings.AttributesName.CategoryParentId, transaction);
			category.AttributesName.CategoryParentName = Format(settings.AttributesName.CategoryParentName, transaction);
			category.TransactionsName.Category = Format(settings.TransactionsName.Category, transaction);
			category.TransactionsName.CategoryItem = Format(settings.TransactionsName.CategoryItem, transaction);

			foreach (IKBObject attribute in transaction.GetAttributes())
			{
				if (attribute is Attribute)
					category.AddAttribute((Attribute)attribute);
			}

			category.SaveTo(instance);
		}

		/// <summary>
		/// The defaults read the parent transaction (its name and attributes) and the settings.
		/// </summary>
		public bool GetDependencies(IList<KBObjectDescriptor> dependencies)
		{
			dependencies.Add(KBObjectDescriptor.Get<Transaction>());
			dependencies.Add(KBObjectDescriptor.Get<Attribute>());
			return true;
		}

		private static string Format(string name, KBObject transaction)
		{
			return (name ?? string.Empty).Replace(k_ObjectPlaceholder, transaction.Name);
		}
	}
}
