using System.Linq;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Engine;
using Jalnora.Packages.Patterns.Objects;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.Patterns.Category
{
	/// <summary>
	/// The build of a category instance: the settings it was generated with are read again on the
	/// next build, so changed settings reach the generated objects. The category transaction and the
	/// relation transaction the definition lists get their structure, when they have none yet, from
	/// the attribute names of the instance: the category (its id as key, its name and its parent's
	/// id) and the relation of a category to an item (the category id and the parent
	/// transaction's key).
	/// </summary>
	internal class CategoryBuildProcess : PatternBuildProcess
	{
		public override void BeforeStartBuild(PatternInstance instance)
		{
			CategorySettings.ResetCache(instance.Model);
		}

		public override void BeforeSaveObjects(PatternInstance instance, InstanceObjects instanceObjects)
		{
			CategoryInstance category = new CategoryInstance(instance);
			Attribute categoryId = GetAttribute(instance.Model, category.AttributesName.CategoryId, eDBType.NUMERIC, 4);
			foreach (Transaction transaction in instanceObjects.GetGroup("CategoryTransaction").GetObjects<Transaction>().Where(t => !t.Structure.Root.Attributes.Any()))
			{
				transaction.Structure.Root.AddAttribute(categoryId).IsKey = true;
				transaction.Structure.Root.AddAttribute(GetAttribute(instance.Model, category.AttributesName.CategoryName, eDBType.VARCHAR, 40));
				transaction.Structure.Root.AddAttribute(GetAttribute(instance.Model, category.AttributesName.CategoryParentId, eDBType.NUMERIC, 4));
			}
			foreach (Transaction transaction in instanceObjects.GetGroup("CategoryItemTransaction").GetObjects<Transaction>().Where(t => !t.Structure.Root.Attributes.Any()))
			{
				transaction.Structure.Root.AddAttribute(categoryId).IsKey = true;
				foreach (TransactionAttribute key in ((Transaction)instance.KBObject).Structure.Root.PrimaryKey)
					transaction.Structure.Root.AddAttribute(key.Attribute).IsKey = true;
			}
		}

		private static Attribute GetAttribute(KBModel model, string name, eDBType type, int length)
		{
			Attribute attribute = Attribute.Get(model, name);
			if (attribute == null)
			{
				attribute = new Attribute(model) { Name = name, Description = name, Type = type, Length = length };
				attribute.Save();
			}
			return attribute;
		}
	}
}
