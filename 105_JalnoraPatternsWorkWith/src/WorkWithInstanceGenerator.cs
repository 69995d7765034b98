namespace Jalnora.Patterns.WorkWith
{
	using System;
	using System.Collections.Generic;
	using Jalnora.Architecture.Common.Objects;
	using Jalnora.Common.Collections;
	using Jalnora.Common.Helpers.Language;
	using Jalnora.Common.Helpers.Structure;
	using Jalnora.Common.Properties;
	using CaldaTro.Common;
	using CaldaTro.Common.Objects;
	using CaldaTro.Common.Parts;
	using CaldaTro.Common.Parts.Structure;
	using Jalnora.Packages.Patterns;
	using Jalnora.Packages.Patterns.Custom;
	using Jalnora.Packages.Patterns.Objects;
	using Jalnora.Architecture.Common.Packages;
	using Jalnora.Architecture.Common.Descriptors;

	/// <summary>
	/// Points the Pattern engine to the code that identifies dependencies and creates the tree of elements.
	/// </summary>
	/// <remarks>
	/// The Pattern engine calls the Generate method of this class during the first wizard page, when data in the simple view must 
	/// be transformed to the elaborate view. Developers can provide code to identify dependencies and process the elements in 
	/// the same way that the pattern package instance process works.
	/// </remarks>
	internal class WorkWithInstanceGenerator : DefaultInstanceGenerator
	{
		/// <summary>
		/// Generates the elaborate view Instance.
		/// </summary>
		/// <param name="baseObject">The KBObject selected by the developer.</param>
		/// <param name="instance">The Instance obtained from baseObject.</param>
		public override void Generate(KBObject baseObject, PatternInstance instance)
		{
			// Only transactions can host this pattern. Any other object kind stops generation
			// before an instance is built.
			if (baseObject as Transaction == null)
			{
                throw new PatternException(Jalnora.Patterns.WorkWith.Resources.Messages.ParentMustBeTransaction);
			}
			Transaction trn = (Transaction)baseObject;

			// The elaborate instance is built fully in memory first and only written into the
			// pattern instance at the end. An exception during the build leaves the pattern
			// instance untouched.
			WorkWithInstance workWithInstance = new WorkWithInstance(baseObject.Model);
			Generate(trn, workWithInstance);
			workWithInstance.SaveTo(instance);
		}

		/// <summary>
		/// Gets in “dependencies” a collection of KBObjectDescriptor.
		/// </summary>
		/// <returns>The method must always return true.</returns>
		/// <param name="dependencies">Collection of KBObjectDescriptor.</param>
		public override bool GetDependencies(IList<KBObjectDescriptor> dependencies)
		{
			// Declares the object kinds the generator reads (transactions, tables, attributes), so
			// the engine can resolve them first.
			dependencies.Add(PackageManager.Manager.GetKBObjectDescriptor(ObjClass.Transaction));
			dependencies.Add(PackageManager.Manager.GetKBObjectDescriptor(ObjClass.Table));
			dependencies.Add(PackageManager.Manager.GetKBObjectDescriptor(ObjClass.Attribute));
			return true;
		}

		/// <summary>
		/// Generate the Elaborate view Instance.
		/// </summary>
		/// <param name="transaction">Parent transaction</param>
		/// <param name="instance">Instance to generate</param>
		private void Generate(Transaction transaction, WorkWithInstance instance)
		{
			// Sets the instance's UpdateTransaction option to the "Apply WW Style" value.
			instance.UpdateTransaction = "Apply WW Style";
			instance.Transaction.Transaction = transaction;

			// Starts with an empty fixed-data list. AddView then adds the root description
			// attribute to it, if there is one.
			AddFirstLevel(transaction, instance, new List<TransactionAttribute>());
		}
		/// <summary>
		/// Adds the Element that represents the first level 
		/// </summary>
		/// <param name="trn">Trasanction</param>
		/// <param name="instance">Pattern instance</param>				
		/// <param name="fixedAttris">Fixed data attributes</param>
		private void AddFirstLevel(Transaction trn, WorkWithInstance instance, IList<TransactionAttribute> fixedAttris)
		{
			// The level key combines the transaction guid and the root level id, so it stays
			// unique across transactions.
			string firstLevelKey = string.Format("{0}:{1}", trn.Guid, trn.Structure.Root.Id); 
			LevelElement levelElement = instance.AddLevel( firstLevelKey );
			levelElement.Name = trn.Name;

			AddDescriptionAttribute(levelElement, trn.Structure.Root.DescriptionAttribute);
			AddSelection(trn, levelElement);
			AddView(trn, levelElement, true, trn.Structure.Root.PrimaryKey, trn.Structure.Root, trn.Name, trn.Description, true, fixedAttris);
		}

		/// <summary>
		/// Adds a <see cref="DescriptionAttributeElement">DescriptionAttributeElement</see>
		/// </summary>
		/// <param name="levelElement">Parent level element</param>
		/// <param name="da">The description attribute</param>
		private void AddDescriptionAttribute(LevelElement levelElement, TransactionAttribute da)
		{
			if (da != null)
			{
				DescriptionAttributeElement element = new DescriptionAttributeElement();
				element.Attribute = da.Attribute;
				element.Description = da.Attribute.ContextualTitleProperty;
				levelElement.DescriptionAttribute = element;
			}
		}

		/// <summary>
		/// Adds a <see cref="SelectionElement">SelectionElement</see>
		/// </summary>
		private void AddSelection(Transaction trn, LevelElement levelElement)
		{
			levelElement.Selection = new SelectionElement();

			string objName = trn.Description;
			// Names that are already plural are kept as they are, so the word is never pluralized
			// twice.
			if (levelElement.Instance.Settings.Labels.PluralizeObjectName)
				objName = Pluralizer.IsNounPlural(objName) ? objName : Pluralizer.ToPlural(objName);

			// The title template's "<Object>" placeholder gets the object name, e.g. "Work With
			// <Object>" with "Customers" gives "Work With Customers".
			levelElement.Selection.Description = FormatString(levelElement.Instance.Settings.Labels.WorkWithTitle, objName);
			levelElement.Selection.Page = "<default>";
			AddTransactionAttributes(levelElement.Selection.Attributes, trn.Structure.Root, 
				trn.Structure.Root.Attributes, AttributeTitle.Default);
			AddGridOrders(levelElement.Selection, trn, trn.Structure.Root);
			AddGridFilter(levelElement.Selection, trn, trn.Structure.Root);
		}

		/// <summary>
		/// Adds an <see cref="OrderElement">OrderElement</see>
		/// </summary>
		private void AddGridOrders(IGridObject gridObject, Transaction trn, TransactionLevel level)
		{
			TransactionAttribute attr = level.DescriptionAttribute;
			// Only sortable types qualify for the default order. Memo, long varchar, image, blob
			// and autonumber description attributes get no order, so the grid keeps none.
			if (attr != null && attr.Attribute.Type != eDBType.MEMO && attr.Attribute.Type != eDBType.LONGVARCHAR &&
				attr.Attribute.Type != eDBType.IMAGE && attr.Attribute.Class != AttributeClass.AutoNumber &&
				attr.Attribute.Class != AttributeClass.Blob)
			{
				OrderElement order = AddOrder(gridObject, attr.Attribute.ContextualTitleProperty);
				AddOrderAttribute(order, attr, attr.Attribute.ContextualTitleProperty, true);
			}
		}

		/// <summary>
		/// Creates an "Order", and adds it to the parent grid tab.
		/// </summary>
		private OrderElement AddOrder(IGridObject gridObject, string name)
		{
			OrderElement orderElement = new OrderElement(name);
			gridObject.Orders.Add(orderElement);
			return orderElement;
		}

		/// <summary>
		/// Adds a new OrderAttribute on Parameter to an "Order"
		/// </summary>
		/// <param name="orderElement">The Order that will contain the new order attribute</param>
		/// <param name="att">The order attribute</param>
		/// <param name="attDescription">The description of the new order attribute</param>
		/// <param name="ascending">Sets the way filtering on this attribute should be perfomed</param>
		private void AddOrderAttribute(OrderElement orderElement, TransactionAttribute att, string attDescription, bool ascending)
		{
			OrderAttributeElement order = orderElement.AddOrderAttribute();
			order.Attribute = att.Attribute;
			order.Description = attDescription;
			order.Ascending = ascending;
		}

		/// <summary>
		/// Adds filter elements to the parent grid tab, and to it's child tabs.
		/// </summary>
		private void AddGridFilter(IGridObject gridObject, Transaction trn, TransactionLevel level)
		{
			gridObject.Filter = new FilterElement();
			AddGridFilterAttributes(gridObject.Filter, trn, level);
			AddGridFilterConditions(gridObject.Filter, trn, level);
		}

		/// <summary>
		/// Add comparison attributes in the filter section for searching, for e.g. name, description, code.
		/// </summary>
		private void AddGridFilterAttributes(FilterElement filterElement, Transaction trn, TransactionLevel level)
		{
			// An IMAGE description attribute cannot be searched, so it gets no filter attribute.
			// The condition method below applies the same test, so the attribute and its condition
			// always appear together.
			if (level.DescriptionAttribute.Attribute != null && level.DescriptionAttribute.Attribute.Attribute.Type != eDBType.IMAGE)
			{
				AddFilterAttribute(filterElement, trn.Model,
					level.DescriptionAttribute.Attribute.Name, level.DescriptionAttribute.Attribute.Attribute.ContextualTitleProperty,
					null, string.Empty);
			}
		}

		/// <summary>
		/// Adds a new FilterAttribute to the FilterElement
		/// </summary>
		/// <param name="filterElement">the parent Element</param>
		/// <param name="name">attribute name</param>
		/// <param name="defaultValue">this string is the default value of this filter</param>
		private void AddFilterAttribute(FilterElement filterElement, KBModel model, string name, string description, Domain domain, string defaultValue)
		{
			FilterAttributeElement filterAttribute = filterElement.AddFilterAttribute(name);
			filterAttribute.Description = description;
			filterAttribute.Domain = domain;
			filterAttribute.Default = defaultValue;
			// An explicit domain takes priority. Otherwise the attribute is looked up by name in
			// the model. If neither is found, AllValue keeps its default.
			PropertiesObject domainOrAttribute = domain != null ? (PropertiesObject)domain : CaldaTro.Common.Objects.Attribute.Get(model, name);
			// A ControlType of 0 turns on the "all values" option for this filter.
			if (domainOrAttribute != null && domainOrAttribute.GetPropertyValue<int>("ControlType") == 0)
			{
				filterAttribute.AllValue = true;
			}
		}

		/// <summary>
		/// Adds filter conditions, to comparce description attributes, where results should be filtered on.
		/// </summary>
		private void AddGridFilterConditions(FilterElement filterElement, Transaction trn, TransactionLevel level)
		{
			if (level.DescriptionAttribute.Attribute != null && level.DescriptionAttribute.Attribute.Attribute.Type != eDBType.IMAGE)
			{
				AddFilterCondition(filterElement, level.DescriptionAttribute.Attribute.Attribute);
			}
		}

		/// <summary>
		/// Adds the filter conditions. Overload to accept a Genexus Attribute as input.
		/// </summary>
		private void AddFilterCondition(FilterElement filterElement, CaldaTro.Common.Objects.Attribute att)
		{
			filterElement.AddCondition(CreateDefaultCondition(att));
		}

		/// <summary>
		/// Creates a filter condition (non-secure)
		/// </summary>
		internal static string CreateDefaultCondition(CaldaTro.Common.Objects.Attribute att)
		{
			// Strings compare with "like" for partial matches, booleans need exact equality, and
			// every other type acts as a lower bound with ">=".
			string op;
			if (eDBTypeConstants.IsString(att.Type))
			{
				op = "like";
			}
			else if (att.Type == eDBType.BOOLEAN)
			{
				op = "=";
			}
			else
			{
				op = ">=";
			}
			// Builds e.g. "CustomerName like &CustomerName when not &CustomerName.IsEmpty()"; the
			// "when" clause drops the condition while the filter variable is empty, so an
			// untouched filter shows every row.
			return string.Format("{0} {1} &{0} when not &{0}.IsEmpty()", att.Name, op);
		}

		/// <summary>
		/// Adds a <see cref="ViewElement">ViewElement</see>
		/// </summary>
		/// <param name="trn">The transaction</param>
		/// <param name="levelElement">Parent level element</param>
		/// <param name="backToSelection">To create the link to selection</param>
		/// <param name="pk">To create the parameters</param>
		/// <param name="level">To create the parameters</param>
		/// <param name="viewName">Values to create fixed data collection or tabs</param>
		/// <param name="description">Values to create fixed data collection or tabs</param>
		/// <param name="needActions">Values to create fixed data collection or tabs</param>
		/// <param name="fixedAttris">The Generic collection of TransactionAttribute used to create the fixed data collection of attributes</param>
		private void AddView(Transaction trn, LevelElement levelElement, bool backToSelection, IList<TransactionAttribute> pk,
			TransactionLevel level, string viewName, string description, bool needActions, IList<TransactionAttribute> fixedAttris)
		{
			levelElement.View = new ViewElement();
			levelElement.View.Description = FormatString(levelElement.Instance.Settings.Labels.ViewDescription, description);
			levelElement.View.BackToSelection = backToSelection;
			levelElement.View.MasterPage = "<default>";
			// A MEMO or IMAGE description cannot serve as a caption expression, so the caption
			// falls back to the transaction description as a quoted literal.
			if (level.DescriptionAttribute.Attribute != null && level.DescriptionAttribute.Attribute.Attribute.Type != eDBType.MEMO &&
				level.DescriptionAttribute.Attribute.Attribute.Type != eDBType.IMAGE)
			{
				// The caption is written as an expression text, e.g. "CustomerName.ToString()",
				// and is not evaluated here.
				levelElement.View.Caption = string.Format("{0}.ToString()", level.DescriptionAttribute.Attribute.Name);
			}
			else
			{
				levelElement.View.Caption = string.Format("\"{0}\"", trn.Description);
			}
			// The view takes the level's primary key as parameters. With addMode false and an
			// empty not-null list, every parameter is marked as nullable.
			AddParameters(levelElement.View, false, pk);

			// The caller's fixed-data list is changed in place. The description attribute is added
			// to whatever attributes the caller supplied.
			if (level.DescriptionAttribute.Attribute != null)
			{
				fixedAttris.Add(level.DescriptionAttribute.Attribute);
			}
			levelElement.View.FixedData = new FixedDataElement();
			AddFixedDataAttributes(levelElement.View.FixedData, level, fixedAttris);

			AddTabs(trn, levelElement.View, viewName, description, level, needActions);
		}

		/// <summary>
		/// Creates a "FixedDataAttributes" element, which represents the attributes bar.
		/// </summary>
		private void AddFixedDataAttributes(FixedDataElement fixedDataNode, TransactionLevel level,
			IList<TransactionAttribute> fixedAtts)
		{
			AddTransactionAttributes(fixedDataNode.Attributes, null, fixedAtts, AttributeTitle.Long);
		}


		/// <summary>
		/// Adds a collection of tabs in the view.
		/// </summary>
		private void AddTabs(Transaction trn, ViewElement viewNode, string lvlName, string lvlDescription,
			TransactionLevel level, bool needActions)
		{
			AddTabularTab(viewNode, trn, level, lvlName, lvlDescription, needActions);

			// Parallel tabs are only added for the root level, and only when the setting is on and
			// the root table belongs to more than one transaction. The current transaction is
			// skipped inside the loop.
			if (viewNode.Instance.Settings.Template.TabsForParallelTransactions && trn.Structure.Root == level &&
				level.AssociatedTable.AssociatedTransactions.Count > 1)
			{
				AddParallelTabs(viewNode, trn, level);
			}

			AddSuborTabs(viewNode, trn, level);
		}

		/// <summary>
		/// Adds a Tabular tab to the tabs collection.
		/// </summary>
		private void AddTabularTab(ViewElement viewElement, Transaction trn, TransactionLevel level,
			string lvlName, string wcDescription, bool needActions)
		{
			WorkWithSettings settings = viewElement.Instance.Settings;

			TabElement tabElement = viewElement.AddTab("General");
			tabElement.Name = settings.Labels.GeneralTab;
            tabElement.Wcname = settings.Objects.ObjectName(settings.Objects.Tabular, lvlName);
            // The description gets a fixed English " Info" suffix; it does not come from the label
            // settings.
            tabElement.Description = wcDescription + " Info";
			tabElement.Type = "Tabular";

			AddTabularTabAttributes(tabElement, trn, level);
			if (needActions)
			{
				AddActions(tabElement);
			}
		}

		/// <summary>
		/// Adds tabs for sibling transactions
		/// </summary>
		private void AddParallelTabs(ViewElement viewElement, Transaction trn, TransactionLevel level)
		{
			foreach (Transaction t in level.AssociatedTable.AssociatedTransactions)
			{
				// The transaction being processed already has its own General tab.
				if (t.Equals(trn))
					continue;

				TabElement tabElement = viewElement.AddTab(t.Name);
				tabElement.Name = t.Description;
				// The web component name joins the two transaction names, so each parallel tab
				// gets its own name under the same parent.
				tabElement.Wcname = trn.Name + t.Name;
				tabElement.Type = "Tabular";

				AddTrn(t, tabElement);
				AddTabularTabAttributes(tabElement, t, t.Structure.Root);
				AddActions(tabElement);
			}
		}

		/// <summary>
		/// Creates an attributes collection, and populates it with the attributes of the level.
		/// </summary>
		private void AddTabularTabAttributes(TabElement tabNode, Transaction trn, TransactionLevel level)
		{
			tabNode.Attributes = new AttributesElement();
			AddTransactionAttributes(tabNode.Attributes, level, level.Attributes, AttributeTitle.Long);
		}

		/// <summary>
		/// Adds auxiliar tabs for non predominant transactions, based on the attributes of the predominant one.
		/// </summary>
		private void AddSuborTabs(ViewElement tabsNode, Transaction trn, TransactionLevel fatherLvl)
		{
			// Holds the tables of the child levels added below, so the subordination pass can skip
			// them.
			List<Table> tabs = new List<Table>();   // List of tabs already added
			foreach (TransactionLevel level in fatherLvl.Levels)
			{
				AddSuborTabTrnLevel(tabsNode, trn, level);
				tabs.Add(level.AssociatedTable);
			}
			// A subordinated transaction gets a tab only if it is not already a child level and
			// its table is not already covered by a level tab. This stops the same table from
			// showing up twice.
			foreach (TransactionLevelRelation subrelation in fatherLvl.GetSubordinations())
			{
				if (!fatherLvl.Levels.Contains(subrelation.RelatedLevel) &&
					!tabs.Contains(subrelation.RelatedTransaction.Structure.Root.AssociatedTable) &&
					!tabs.Contains(subrelation.RelatedLevel.AssociatedTable))
				{
					string tabId = MakeTabUniqueId(fatherLvl, subrelation, tabsNode);
					AddSuborTabTransaction(tabsNode, tabId, subrelation);
				}
			}
		}

		/// <summary>
		/// Create child tabs for the predominant transaction
		/// </summary>
		private void AddSuborTabTrnLevel(ViewElement viewElement, Transaction trn, TransactionLevel subLevel)
		{
			TabElement childTabElement = viewElement.AddTab(subLevel.Name);
			childTabElement.Name = subLevel.Description;
			// The web component name is the transaction name, then the level name, then "WC", e.g.
			// "InvoiceLineWC".
			childTabElement.Wcname = trn.Name + subLevel.Name + "WC";
			childTabElement.Type = "Grid";
			childTabElement.Page = "<default>";
			AddGridTabAttributes(childTabElement, trn, subLevel, subLevel.Attributes);
		}

		/// <summary>
		/// Create child tabs for the non predominant transaction
		/// </summary>
		private void AddSuborTabTransaction(ViewElement viewElement, string tabId, TransactionLevelRelation relation)
		{
			BaseCollection<TransactionAttribute> nonPrimaryKeyItems =
				new BaseCollection<TransactionAttribute>(relation.RelatedTransaction.Structure.Root.Attributes);
			// Attributes matched by the relation are dropped, since the parent already supplies
			// them. If nothing remains, no tab is created at all.
			nonPrimaryKeyItems.RemoveAll(delegate(TransactionAttribute trnAtt)
				{ return relation.ContainsRelatedAttribute(trnAtt.Attribute); });
			if (nonPrimaryKeyItems.Count > 0) // It wouldn't make sense to create an entire tab with only the same pk attributes of the father trn
			{
				TabElement childTabElement = viewElement.AddTab(tabId);
				childTabElement.Name = relation.GroupRelation != null ? relation.GroupRelation.Description : relation.RelatedTransaction.Description;
				childTabElement.Wcname = relation.BaseTransaction.Name + tabId + "WC";
				childTabElement.Type = "Grid";
				childTabElement.Page = "<default>";

				// ParentHasDifferentPrimaryKey
				bool differentPk = false;
				IList<CaldaTro.Common.Objects.Attribute> pk = new List<CaldaTro.Common.Objects.Attribute>();
				// Parameters are only added when at least one key attribute is named differently
				// from its base attribute. When all names match, the child tab can bind to the
				// parent's key by name alone.
				foreach (AttributeRelation i in relation.KeyAttributes)
				{
					pk.Add(i.Related);
					differentPk = differentPk || i.Base != i.Related;
				}
				if (differentPk)
				{
					foreach (CaldaTro.Common.Objects.Attribute att in pk)
					{
						AddParameter(childTabElement.Parameters, att.Name, true);
					}
				}

				// The transaction element is only attached after the pk-only check above has
				// passed, so a tab that would show nothing but key attributes never gets a
				// transaction.
				AddTrn( relation.RelatedTransaction, childTabElement ); // It's important to maintain this order, so the transaction is not created when there are only pk attributes on this tab.
				AddGridTabAttributes(childTabElement, relation.RelatedTransaction, relation.RelatedTransaction.Structure.Root, nonPrimaryKeyItems);
				// Sets an empty modes element on the tab.
				childTabElement.Modes = new ModesElement();
			}
		}

		/// <summary>
		/// Adds the attributes of each sub-tab 
		/// </summary>
		private void AddGridTabAttributes(TabElement tabElement, Transaction trn, TransactionLevel level, IEnumerable<TransactionAttribute> atts)
		{
			tabElement.Attributes = new AttributesElement();
			AddTransactionAttributes(tabElement.Attributes, level, atts, AttributeTitle.Default);
		}

		/// <summary>
		/// Ensures that the tab ids are unique, by appending number if required
		/// </summary>
		private string MakeTabUniqueId(TransactionLevel level, TransactionLevelRelation subord, ViewElement viewElement)
		{
			int suffix = 0;
			bool appended = false;
			string tabId = subord.RelatedLevel.Name;
			// Only the numeric suffix is replaced on each retry, so "Line" becomes "Line1", then
			// "Line2", never "Line12". The substring uses the related level's name length, which
			// works because tabId always starts with that name.
			while (viewElement.FindTab(tabId) != null) // Ensure the tab id is unique
			{
				if (appended)
				{
					// Cuts off the previous numeric suffix before the next number is added.
					tabId = tabId.Substring(0, subord.RelatedLevel.Name.Length);
				}
				suffix++;
				tabId += suffix.ToString();
				appended = true;
			}
			return tabId;
		}

		/// <summary>
		/// Does what the name states.
		/// </summary>
		private void AddActions(TabElement tabElement)
		{
			tabElement.AddAction("Update");
			tabElement.AddAction("Delete");
		}

		/// <summary>
		/// Adds a collection og TabAttributeElements to an AttributesElement, while matching them with similar relational
		/// attributes.
		/// </summary>
		private void AddTransactionAttributes(AttributesElement attributesElement, TransactionLevel level,
			IEnumerable<TransactionAttribute> attris, AttributeTitle descType)
		{
			IDictionary<TransactionAttribute, CaldaTro.Common.Objects.Attribute> relations = null;
			if (level != null)
			{
				relations = DefaultFormHelper.CalculateRelations(level);
			}
			foreach (TransactionAttribute att in attris)
			{
				bool visible = !DefaultFormHelper.IsHiddenAttribute(att);
				// An attribute that maps to another attribute already present in the same level is
				// hidden, so the grid does not show the same value twice. The relation map only
				// exists when a level is passed. The fixed-data bar passes null, so there only the
				// hidden and password checks apply.
				if (visible && relations != null && relations.ContainsKey(att))
				{
					CaldaTro.Common.Objects.Attribute destAtt = relations[att];
					if (level.ContainsAttribute(destAtt, false))
					{
						visible = false;
					}
				}
				// Password attributes are still added, but never visible.
				if (visible && ((PropertiesObject)att.Attribute).GetPropertyValue<bool>("IsPassword"))
				{
					visible = false;
				}
				// Every attribute is added even when hidden, so the element keeps the full
				// attribute list with visibility flags instead of dropping entries.
				AddTransactionAttribute(attributesElement, att, att.GetTitle(descType), visible, false);
			}
		}

		/// <summary>
		/// Adds a tab attribute element.
		/// </summary>
		private void AddTransactionAttribute(AttributesElement attributesElement, TransactionAttribute att,
			string description, bool visible, bool forbidAutolink)
		{
			AttributeElement attElement = attributesElement.AddAttribute(att.Attribute);
			attElement.Description = description;
			attElement.Visible = visible;
			attElement.Autolink = !forbidAutolink;
		}
		
		/// <summary>
		/// Adds a TransactionElement to a TabElement<br/>
		/// See <see cref="AddTrn(Transaction, TabElement, IList{TransactionAttribute})">AddTrn(Transaction, TabElement, IList&lt;TransactionAttribute&gt;)</see>
		/// </summary>
		public void AddTrn(Transaction trn, TabElement node)
		{
			AddTrn(trn, node, new List<TransactionAttribute>());
		}

		/// <summary>
		/// Adds a TransactionElement to a TabElement.<br/>
		/// This will be added in the logic of the WorkWith patterns, with the ability for each one to get the FatherPK.
		/// (i.e. this routine will be the same in the Derived pattern than in the WW4Grids Pattern).
		/// <seealso cref="AddTrn(Transaction, TabElement)">TabElement</seealso>
		/// </summary>
		public void AddTrn(Transaction trn, TabElement tabElement, IList<TransactionAttribute> fatherPK)
		{
			// The fatherPK argument is not used here. Each call replaces any transaction element
			// already set on the tab.
			tabElement.Transaction = new TransactionElement();
			tabElement.Transaction.Transaction = trn;
		}

		#region Parameters

		/// <summary>
		/// Calls AddParameters(Elaborate.ParameterElementCollection, addMode, attris, new List&lt;TransactionAttribute&gt;())<br/>
		/// <see cref="AddParameters(IBaseCollection&lt;ParameterElement&gt;, bool, IList&lt;TransactionAttribute&gt;, IList&lt;TransactionAttribute&gt;)">AddParameters(IBaseCollection&lt;ParameterElement&gt;, bool, IList&lt;TransactionAttribute&gt;, IList&lt;TransactionAttribute&gt;)</see>
		/// </summary>
		private void AddParameters(ViewElement viewElement, bool addMode, IList<TransactionAttribute> attris)
		{
			AddParameters(viewElement.Parameters, addMode, attris, new List<TransactionAttribute>());
		}

		/// <summary>
		/// Creates the parameters of each view
		/// </summary>
		/// <param name="parametersElement">Parameters Collection</param>
		/// <param name="addMode">If true the first parameter will be the Mode</param>
		/// <param name="attris">A collection of transaction attributes used to add parameters to the view</param>
		/// <param name="notNullAttris">A collection of transaction attributes. This collection is the NOT NULL list</param>
		private void AddParameters(IBaseCollection<ParameterElement> parametersElement, bool addMode, IList<TransactionAttribute> attris, 
			IList<TransactionAttribute> notNullAttris)
		{
			if (addMode)
			{
				// When enabled, "&Mode" always comes first, ahead of the key attributes.
				AddParameter(parametersElement, "&Mode", true);
			}
			foreach (TransactionAttribute att in attris)
			{
				bool nullAttri = true;
				// A null not-null list is allowed and means every parameter can be null.
				if ((notNullAttris != null) && (notNullAttris.Contains(att)))
				{
					nullAttri = false;
				}
				AddParameter(parametersElement, att.Name, nullAttri);
			}
		}

		/// <summary>
		/// Adds a parameter to the parameters collection
		/// </summary>
		/// <param name="parametersElement">Parameters Collection</param>
		/// <param name="parValue">The parameter value</param>
		/// <param name="nullAttri">Whether the parameter may be null</param>
		private void AddParameter(IBaseCollection<ParameterElement> parametersElement, string parValue, bool nullAttri)
		{
			ParameterElement parameter = new ParameterElement(parValue);
			parameter.Null = nullAttri;
			parametersElement.Add(parameter);
		}
		#endregion

		/// <summary>
		/// Auxiliary method to obtain obtain a text based on another.
		/// It is added by functionality. Each variation of the pattern,
		/// could have texts that require some format.
		/// </summary>
		/// <param name="formatStr">The text to be used as format</param>
		/// <param name="obj">The description to be used</param>
		/// <returns>obtain a text useble</returns>
		private static string FormatString(string formatStr, string obj)
		{
			// Every "<Object>" occurrence is replaced. A template without the placeholder comes
			// back unchanged. A null template would throw.
			return formatStr.Replace("<Object>", obj);
		}

	}
}
