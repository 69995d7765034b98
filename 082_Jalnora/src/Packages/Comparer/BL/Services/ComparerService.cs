using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Xml.XPath;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Comparer;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Events.Comparer;
using Jalnora.Packages.Comparer.BL.Events;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Services.Comparer;
using Jalnora.Common.Collections;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts;
using Jalnora.Packages.Comparer.BL.Helpers;
using Jalnora.Packages.Comparer.BL.Model;
using Microsoft.Practices.CompositeUI.EventBroker;
using Jalnora.Udm.Framework;

namespace Jalnora.Packages.Comparer.BL.Services
{
	/// <summary>
	/// Main GX Comparer Service implementation
	/// </summary>
	public class ComparerService : AbstractService, IComparerService
	{
		/// <summary>
		/// This is a property key on KBObject. Any non-null value under it disables the identity
		/// shortcut in AreEqualInContent.
		/// </summary>
		private const string c_InMemory = "InMemory";

		private readonly IDictionary<Guid, IComparerPartHelper> m_ComparerPartHelpers = new Dictionary<Guid, IComparerPartHelper>();
		private readonly IComparerPartHelper m_DefaultPartHelper = new DefaultPartHelper();
		private readonly IDictionary<Guid, IComparerObjectHelper> m_ComparerObjectHelpers = new Dictionary<Guid, IComparerObjectHelper>();
		private readonly IComparerObjectHelper m_DefaultObjectHelper = new DefaultObjectfHelper();

		/// <summary>
		///   Initializes a new instance of the <see cref="ComparerService" /> class.
		/// </summary>
		public ComparerService()
		{
			// Images have one property that changes every time the image has been downloaded, and maintains no important information.
			ModelDefinition["ImageProperty"].AddValueToIgnore("ImageOriginalFullPath");
			ModelDefinition["Property"].AddValueToIgnore("ExternalPageId");
			ModelDefinition["Property"].AddValueToIgnore("ExternalLastVersionId");
			ModelDefinition["Property"].AddValueToIgnore("ExternalWikiServerName");            

            // Theme styles parts are compared by their own helper instead of the default model or
            // checksum comparison.
            RegisterPartHelper<ThemeStylesPart>(new ThemeStylesComparerHelper());
		}

		/// <summary>
		///   Gets the service ID.
		/// </summary>
		/// <value>The ID.</value>
		public override Guid Id
		{
			get { return BLServicesGuid.SComparerService; }
		}

		/// <summary>
		///   Raises the <see cref="AbstractBLService.Unload" /> event.
		/// </summary>
		/// <param name = "e">Event arguments</param>
		protected override void OnUnload(EventArgs e)
		{
			// The registered helpers are dropped on unload. Lookups after that fall back to the
			// default helpers.
			m_ComparerPartHelpers.Clear();
			m_ComparerObjectHelpers.Clear();
			base.OnUnload(e);
		}

		/// <summary>
		/// Called when the KB is about to be closed
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Event Args</param>
		[EventSubscription("event://KnowledgeBase/BeforeCloseKB")]
		public void OnBeforeCloseKB(object sender, KBEventArgs e)
		{
			// The cached XPath documents belong to the knowledge base being closed and must not be
			// reused for another one.
			XPathDocBuilder.ClearCache();
		}

		#region IComparerService Members

		/// <summary>
		/// Determines if the content of the two objects is equal.
		/// Note, this comparison may be slow, because it has to load all the parts of the object.
		/// </summary>
		/// <param name="left">First object to compare.</param>
		/// <param name="right">Second object to compare.</param>
		/// <returns>True if the objects are considered equal.</returns>
		public bool AreEqualInContent(KBObject left, KBObject right)
		{
			if (ReferenceEquals(left, right))
			{
				return true;
			}

			// Both arguments are dereferenced with no null check. Only the case where both are the
			// same reference, null included, returns before this point.
			if (left.Type != right.Type)
			{
				// objects are not equal is they are not from the same type.
				return false;
			}

			// The object helper can veto the comparison entirely. A veto is reported as "not
			// equal", not as "equal", so callers cannot tell a refusal apart from a real
			// difference.
			if(!CanCompareObjects(left, right))
			{
				return false;
			}

			// If the guid, and version ID are the same, and the objects come from the same model,
			// and both are not dirty, they are the same.
			if (!left.Dirty &&
				!right.Dirty &&
				left[c_InMemory] == null &&
				right[c_InMemory] == null &&
				left.Id == right.Id &&
				left.VersionId == right.VersionId &&
				left.Model == right.Model)
			{
				return true;
			}

			// The ComparerHelper only collects events raised by a private observer, so the
			// observer's Canceled flag is set only if ComparerHelper sets Cancel on the args. The
			// handlers are removed in the finally block so the comparer is not kept alive by the
			// observer even when comparing throws.
			ComparerHelper comparer = new ComparerHelper();
			ComparerObserver observer = new ComparerObserver();

			try
			{
				observer.DifferenceFound += comparer.OnEventHappened<DifferenceFoundEventArgs>;
				observer.OrphanFound += comparer.OnEventHappened<OrphanFoundEventArgs>;

				CompareObjects(left, right, observer);
			}
			finally
			{
				observer.DifferenceFound -= comparer.OnEventHappened<DifferenceFoundEventArgs>;
				observer.OrphanFound -= comparer.OnEventHappened<OrphanFoundEventArgs>;
			}

			return !comparer.HasDifferences;
		}

		/// <summary>
		/// Checks if the objects can be compared with their helpers.
		/// </summary>
		/// <param name="left">First object to compare.</param>
		/// <param name="right">Second object to compare.</param>
		/// <returns>true if the objects can be compared, false otherwise</returns>
		public bool CanCompareObjects(KBObject left, KBObject right)
		{
			var leftHelper = GetObjectHelper(left.Type);
			return leftHelper.ShouldCompareObjects(left, right);
		}

		/// <summary>Evaluates if a part should be compared for a given object type.</summary>
		/// <typeparam name="TObject">The type of the object.</typeparam>
		/// <typeparam name="TObjectPart">The type of the object part.</typeparam>
		/// <returns>true if should compare; false otherwise.</returns>
		public bool ShouldComparePart<TObject, TObjectPart>() where TObject : KBObject
																where TObjectPart : KBObjectPart
		{
			return ShouldComparePart(typeof(TObject).GUID, typeof(TObjectPart).GUID);
		}

		/// <summary>Evaluates if a part should be compared for a given object type  identified by his guid.</summary>
		/// <param name="objType">Object type guid.</param>
		/// <param name="partType">Part type</param>
		/// <returns>true if should compare; false otherwise.</returns>
		public bool ShouldComparePart(Guid objType, Guid partType)
		{
			return GetObjectHelper(objType).ShouldComparePart(partType);
		}

		/// <summary>
		/// Gets the part helper for a given object part type.
		/// </summary>
		/// <typeparam name="TObjectPart">Type of the object part.</typeparam>
		/// <returns></returns>
		public IComparerPartHelper GetPartHelper<TObjectPart>()
		{
			return GetPartHelper(typeof(TObjectPart).GUID);
		}

		/// <summary>
		/// Gets the part helper for a given object part type.
		/// </summary>
		/// <param name="partType">Type of the object part.</param>
		/// <returns></returns>
		public IComparerPartHelper GetPartHelper(Guid partType)	
		{
			IComparerPartHelper helper;
			lock (m_ComparerPartHelpers)
			{
				m_ComparerPartHelpers.TryGetValue(partType, out helper);
			}
			// A part type without a registered helper falls back to the default helper, so this
			// method never returns null.
			return (helper ?? GetDefaultPartHelper());
		}

		private IComparerObjectHelper GetObjectHelper(Guid objType)
		{
			IComparerObjectHelper helper;
			lock (m_ComparerObjectHelpers)
			{
				m_ComparerObjectHelpers.TryGetValue(objType, out helper);
			}
			return (helper ?? m_DefaultObjectHelper);
		}

		/// <summary>
		/// Compares the objects.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <param name="observer">The observer.</param>
		private void CompareObjects(KBObject left, KBObject right, IComparerObserver observer)
		{
			if (observer == null)
				throw new ArgumentNullException("observer");

			// Both objects are assumed to share one type; only the left object's descriptor drives
			// which parts, model components and orphan ids are used, and callers reach here after
			// checking that the types match.
			KBComposableEntityDescriptor objectType = left.TypeDescriptor;
			string objectTypePersistentId = objectType.Id.ToString();

			// Different Guids mean the two sides are distinct objects rather than versions of one.
			// Nothing is compared part by part; instead each side is reported as an orphan, left
			// first, and no part, property or category comparison runs.
			if (left.Guid == right.Guid)
			{
				ComparePartOptions options = new ComparePartOptions(false, false);
				Type iSourceType = typeof(ISource);
				IList<Guid> otherPartTypes = new List<Guid>();

				// Compare ISource interface Parts first.
				foreach (Guid partType in objectType.Parts)
				{
					if (ShouldComparePart(objectType.Id, partType))
					{
						// Part types that have no object part descriptor fall back to the model
						// part descriptor from the package manager. If neither one knows the Guid,
						// the part is null and the next line throws.
						BaseDescriptor part = (BaseDescriptor)KBObjectPartDescriptor.Get(partType) ??
							PackageManager.Manager.GetKBModelPartDescriptor(partType);

						if (iSourceType.IsAssignableFrom(part.Type))
						{
							// Each part gets a fresh edit script set to null, and the result is
							// discarded, because options.BuildEditScript is false here. Only
							// observer events matter on this path.
							DiffNodes editScript = null;
							CompareParts(left.Parts[partType], right.Parts[partType], observer, options, ref editScript);
							// The observer's Canceled flag is checked after every step, so a
							// handler that sets Cancel on any difference or orphan stops the rest
							// of the comparison. Keep this check after each new step that is
							// added.
							if (observer.Canceled)
								return;
							continue;
						}

						// Other Parts compared at the end.
						otherPartTypes.Add(partType);
					}
				}

				// Compare the remaining Parts.
				foreach (Guid partType in otherPartTypes)
				{
					DiffNodes editScript = null;
					CompareParts(left.Parts[partType], right.Parts[partType], observer, options, ref editScript);
					if (observer.Canceled)
						return;
				}

				// Compare object Properties.
				CompareProperties(left, right, observer);
				if (observer.Canceled)
					return;

				// Compare object categories
				CompareCategories(left, right, observer);
			}
			else
			{
				observer.OnOrphanFound(this, new OrphanFoundEventArgs(objectTypePersistentId,
								left.Guid.ToString(), true, OrphanSide.Left));
				if (observer.Canceled)
					return;

				observer.OnOrphanFound(this, new OrphanFoundEventArgs(objectTypePersistentId,
								right.Guid.ToString(), true, OrphanSide.Right));
			}
		}

		/// <summary>
		/// Determines if the content of the two object parts is equal.
		/// Note that this comparison may be slow, because it depends on the implementation.
		/// </summary>
		/// <param name="left">First object part to compare.</param>
		/// <param name="right">Second object part to compare.</param>
		/// <param name="compareVisualContent">
		///   <see langword="true" /> if the comparison needs to include visual elements.
		/// </param>
		/// <returns>True if the object parts are considered equal.</returns>
		public bool AreEqualInContent(KBObjectPart left, KBObjectPart right, bool compareVisualContent)
		{
			if (ReferenceEquals(left, right))
			{
				return true;
			}

			if (left.Type != right.Type)
			{
				// object parts are not equal is they are not from the same type.
				return false;
			}

			// The object type is taken from the left part's owner. A part type that the object
			// helper excludes is reported as not equal, in the same way as a type mismatch.
			if(!ShouldComparePart(left.KBObject.Type, left.Type))
			{
				return false;
			}

			// If the guid, and version ID are the same, the object parts are the same.
			if (!compareVisualContent &&
				!left.Dirty &&
				!right.Dirty &&
				left.Id == right.Id &&
				left.VersionId == right.VersionId &&
				left.Model == right.Model)
			{
				return true;
			}

			ComparerHelper comparer = new ComparerHelper();
            ComparerObserver observer = new ComparerObserver();

            try
            {
                observer.DifferenceFound += comparer.OnEventHappened<DifferenceFoundEventArgs>;
                observer.OrphanFound += comparer.OnEventHappened<OrphanFoundEventArgs>;

				// Visual content follows the caller's choice, but no edit script is built. The
				// diffNodes value is there only to satisfy the ref parameter.
				ComparePartOptions options = new ComparePartOptions(compareVisualContent, false);
				DiffNodes diffNodes = null;
                CompareParts(left, right, observer, options, ref diffNodes);
            }
            finally
            {
                observer.DifferenceFound -= comparer.OnEventHappened<DifferenceFoundEventArgs>;
                observer.OrphanFound -= comparer.OnEventHappened<OrphanFoundEventArgs>;
            }
            
			return !comparer.HasDifferences;
		}

		/// <summary>
		/// Compares the parts.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <param name="options">Options.</param>
		/// <param name="editScript">The edit script.</param>
		public void CompareParts(KBObjectPart left, KBObjectPart right, ComparePartOptions options, out DiffNodes editScript)
		{
			editScript = null;
			// The throwaway observer has no subscribers, so differences found here are not
			// reported anywhere. The only result is the edit script, which is produced only if
			// options.BuildEditScript is true; otherwise editScript stays null.
			CompareParts(left, right, new ComparerObserver(), options, ref editScript);
		}

		/// <summary>
		/// Compares the parts.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <param name="observer">The observer.</param>
		/// <param name="options">Options</param>
		/// <param name="editScript">The diffNodes. May be null if not required.</param>
		private void CompareParts(KBObjectPart left, KBObjectPart right, IComparerObserver observer, ComparePartOptions options, ref DiffNodes editScript)
		{
			if (observer == null)
				throw new ArgumentNullException("observer");

			// Virtual parts are skipped unless visual content is requested. When it is requested,
			// they are still passed to the helper, and the default helper ignores them anyway.
			if(left.IsVirtualPart() && !options.CompareVisualContent)
			{
				return;
			}

			// A registered helper for the part type takes over the whole comparison. Any other
			// part type uses the default helper.
			GetPartHelper(left.Type).CompareParts(left, right, options, observer, ref editScript);
		}

		/// <summary>
		/// Determines if the attributes of a property container are equal.
		/// </summary>
		/// <remarks>Note that only supported types are used for comparison.</remarks>
		/// <param name="left">The first attribute carrier to compare.</param>
		/// <param name="right">The second attribute carrier to compare.</param>
		/// <returns>
		///   <see langword="true"/> if the attribute carriers are equivalent; <see langword="false"/> otherwise.
		/// </returns>
		public bool AreEqualInProperties(PropertiesObject left, PropertiesObject right)
		{
			ComparerHelper comparer = new ComparerHelper();
			ComparerObserver observer = new ComparerObserver();

			try
			{
				observer.DifferenceFound += comparer.OnEventHappened<DifferenceFoundEventArgs>;
				observer.OrphanFound += comparer.OnEventHappened<OrphanFoundEventArgs>;

				CompareProperties(left, right, observer);
			}
			finally
			{
				observer.DifferenceFound -= comparer.OnEventHappened<DifferenceFoundEventArgs>;
				observer.OrphanFound -= comparer.OnEventHappened<OrphanFoundEventArgs>;
			}
			return !comparer.HasDifferences;
		}

		/// <summary>
		/// Determines if the categories of two objects are equal.
		/// </summary>
		/// <param name="left">The first object.</param>
		/// <param name="right">The second object.</param>
		/// <returns>
		/// True if the objects are considered equal.
		/// </returns>
		public bool AreEqualInCategories(KBObject left, KBObject right)
		{
			ComparerHelper comparer = new ComparerHelper();
			ComparerObserver observer = new ComparerObserver();

			try
			{
				observer.DifferenceFound += comparer.OnEventHappened<DifferenceFoundEventArgs>;
				observer.OrphanFound += comparer.OnEventHappened<OrphanFoundEventArgs>;

				CompareCategories(left, right, observer);
			}
			finally
			{
				observer.DifferenceFound -= comparer.OnEventHappened<DifferenceFoundEventArgs>;
				observer.OrphanFound -= comparer.OnEventHappened<OrphanFoundEventArgs>;
			}

			return !comparer.HasDifferences;
		}

		/// <summary>
		/// Compares two Properties containers.
		/// </summary>
		/// <param name="left">First attribute carrier.</param>
		/// <param name="right">Second attribute carrier.</param>
		/// <param name="observer">Observer that handles notifications while comparing.</param>
		private static void CompareProperties(PropertiesObject left, PropertiesObject right,
		                                      IComparerObserver observer)
		{
			if (observer == null)
				throw new ArgumentNullException("observer");

			XPathDocument leftPropertiesNavigable = XPathDocBuilder.BuildProperties(left);
			XPathDocument rightPropertiesNavigable = XPathDocBuilder.BuildProperties(right);

			var component = ModelDefinition["Properties"];
			Compare(leftPropertiesNavigable, rightPropertiesNavigable, component, observer, false);
		}

		/// <summary>
		/// Compares two objects categories.
		/// </summary>
		/// <param name="left">First object.</param>
		/// <param name="right">Second object.</param>
		/// <param name="observer">The observer.</param>
		private void CompareCategories(Entity left, Entity right, IComparerObserver observer)
		{
			// Categories are compared by name only, sorted, with duplicate names collapsed into
			// one. For example, {B, A, A} and {A, B} count as equal.
			var leftCat = GetSortedCategories(left);
			var rightCat = GetSortedCategories(right);

			// Because the counts are equal, the right enumerator always has a current element for
			// each left element.
			bool equals = leftCat.Count == rightCat.Count;
			if (equals)
			{
				using (var dstEnum = rightCat.GetEnumerator())
				{
					foreach (var element in leftCat)
					{
						dstEnum.MoveNext();
						string secondElement = dstEnum.Current;
						if (element != secondElement)
						{
							equals = false;
							break;
						}
					}
				}
			}

			if(!equals)
			{
				// A whole-set mismatch is reported as a single difference on component
				// "Categories" with key "1", carrying both sides as comma-joined lists.
				observer.OnDifferenceFound(this,
					new DifferenceFoundEventArgs("Categories", "1",
					                             GetCategoriesString(leftCat), 
												 GetCategoriesString(rightCat), true));
			}
		}

		/// <summary>
		/// Gets the KB object categories.
		/// </summary>
		/// <param name="kbObject">The kb object.</param>
		/// <returns>The object categories names.</returns>
		private static ICollection<String> GetSortedCategories(Entity kbObject)
		{
			IDictionary<String, Entity> auxCategories = new SortedDictionary<String, Entity>();
			foreach (Entity category in kbObject.Categories)
			{
				auxCategories[category.Name] = category;
			}

			return auxCategories.Keys;
		}

		/// <summary>
		/// Gets the categories string.
		/// </summary>
		/// <param name="categories">The categories.</param>
		/// <returns>Categories string.</returns>
		private static String GetCategoriesString(ICollection<String> categories)
		{			
			if (categories.Count > 0)
			{
				StringBuilder builder = new StringBuilder();
				foreach (string category in categories)
				{
					builder.Append(',').Append(category);
				}

				// Every name is prefixed with a comma, and the first character is dropped here.
				// For example, {A, B} builds ",A,B" and returns "A,B".
				return builder.ToString(1, builder.Length - 1);				
			}

			return String.Empty;
		}
			
		/// <summary>
		/// Compares the two xml nodes.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>Differences collection.</returns>
		// ReSharper disable UnusedMember.Local
		internal DiffNodes Compare(IXPathNavigable left, IXPathNavigable right)
		{
			// A null startWith lets the model choose where the comparison begins. The edit script
			// is always built on this path.
			return Compare(left, right, null, new ComparerObserver(), true);
		}
		// ReSharper restore UnusedMember.Local

		/// <summary></summary>
		/// <returns>Differences collection or null if <paramref name="buildEditScript"/> is false.</returns>
		private static DiffNodes Compare(IXPathNavigable left, IXPathNavigable right, ModelComponent startWith,
				IComparerObserver observer, bool buildEditScript)
		{
			ModelInstance model = new ModelInstance(left, right);
			// The builder exists only when an edit script is requested. It is subscribed and
			// unsubscribed under the same flag, so it is never touched while null.
			ComparerDiffBuilder builder = buildEditScript ? new ComparerDiffBuilder() : null;

			try
			{
				model.DifferenceFound += observer.OnDifferenceFound;
				model.OrphanFound += observer.OnOrphanFound;
				if (buildEditScript)
				{
					model.DifferenceFound += builder.DifferenceFound;
					model.NotifyEndComponent += builder.NotifyEndComponent;
					model.OrphanFound += builder.OrphanFound;
					model.NotifyStartComponent += builder.NotifyStartComponent;
				}
				                        
				// The diff builder depends on the start and end component notifications to nest
				// differences correctly, so it must stay subscribed before Compare runs.
				model.Compare(startWith, buildEditScript);

				return buildEditScript ? builder.EditScript : null;
			}
			finally
			{                
				model.DifferenceFound -= observer.OnDifferenceFound;
				model.OrphanFound -= observer.OnOrphanFound;
				if (buildEditScript)
				{
					model.DifferenceFound -= builder.DifferenceFound;
					model.NotifyEndComponent -= builder.NotifyEndComponent;
					model.OrphanFound -= builder.OrphanFound;
					model.NotifyStartComponent -= builder.NotifyStartComponent;
				}
			}
		}

		/// <summary>
		/// Compares two kb object sources.
		/// </summary>
		/// <param name="left">First object source.</param>
		/// <param name="right">Second object source.</param>
		/// <param name="leftDiffLines">Detailed Modified, Added, Deleted lines info of the left source.</param>
		/// <param name="rightDiffLines">Detailed Modified, Added, Deleted lines info of the right source.</param>
		public void CompareSource(ISource left, ISource right, out DiffViewLines leftDiffLines, out DiffViewLines rightDiffLines)
		{
			IList<string> srcLeft = SourceMergeHelper.GetLinesList(left.Source);
			IList<string> srcRight = SourceMergeHelper.GetLinesList(right.Source);
			CompareSource(srcLeft, srcRight, out leftDiffLines, out rightDiffLines);
		}

		/// <summary>
		/// Compare two object sources.
		/// </summary>
		/// <param name="left">Left source.</param>
		/// <param name="right">Right source.</param>
		/// <param name="leftDiffLines">Detailed Modified, Added, Deleted lines info of the left source.</param>
		/// <param name="rightDiffLines">Detailed Modified, Added, Deleted lines info of the right source.</param>
		public void CompareSource(IList<string> left, IList<string> right, out DiffViewLines leftDiffLines, out DiffViewLines rightDiffLines)
		{
			EditScript edit = TextDiff.Execute(left, right, false, false);

			leftDiffLines = DiffViewLines.GetDiffLines(left, edit, DiffViewPart.Left);
			rightDiffLines = DiffViewLines.GetDiffLines(right, edit, DiffViewPart.Right);
		}

		/// <summary>
		/// Adds a model component to the ModelDefinition.
		/// </summary>
		/// <param name="definition">The definition.</param>
		public void AddModelComponent(ModelComponent definition)
		{
			// ModelDefinition is a shared singleton. Registering a component under an existing
			// name replaces the earlier definition for every user of this instance.
			lock (ModelDefinition)
			{
				ModelDefinition[definition.Name] = definition;
			}
		}

		/// <summary>
		/// Adds multiple model components
		/// </summary>
		/// <param name="definitions">The components</param>
		public void AddModelComponents(IEnumerable<ModelComponent> definitions)
		{
			lock (ModelDefinition)
			{
				ModelDefinition.AddComponents(definitions);
			}
		}

		/// <summary>
		/// Gets the <see cref="ModelComponent"/> registered with the specified name.
		/// </summary>
		/// <value>The component.</value>
		public ModelComponent this[string name]
		{
			get { return ModelDefinition[name]; }
		}
		/// <summary>
		/// Get a cloned copy of all the components inside the comparer model component dictionary.
		/// </summary>
		/// <returns></returns>
		public IEnumerable<ModelComponent> GetComponents()
		{
			// The live definition is returned as is; no copy is made here.
			return ModelDefinition;
		}

		/// <summary>
		/// Gets the model definition.
		/// </summary>
		/// <value>The model definition.</value>
		private static ModelDefinition ModelDefinition
		{
			get { return ModelDefinition.Instance; }
		}

		/// <summary>
		/// Registers the part helper.
		/// </summary>
		/// <typeparam name="TObjectPart">The type of the object part.</typeparam>
		/// <param name="partHelper">The part helper.</param>
		public void RegisterPartHelper<TObjectPart>(IComparerPartHelper partHelper) where TObjectPart : KBObjectPart
		{
			RegisterPartHelper(typeof(TObjectPart).GUID, partHelper);
		}

		/// <summary>
		/// Registers the part helper.
		/// </summary>
		/// <typeparam name="TObjectPart">The type of the object part.</typeparam>
		/// <param name="partHelper">The part helper.</param>
		public void RegisterPartHelper<TObjectPart>(ComparerPartHelper<TObjectPart> partHelper) where TObjectPart : KBObjectPart
		{
			RegisterPartHelper(typeof(TObjectPart).GUID, partHelper);
		}

		/// <summary>
		/// Registers the part helper for a specific part type.
		/// </summary>
		/// <param name="partType">Type of the object part.</param>
		/// <param name="partHelper">The part helper.</param>
		public void RegisterPartHelper(Guid partType, IComparerPartHelper partHelper)
		{
			if (partHelper == null)
				throw new ArgumentNullException("partHelper");

			lock (m_ComparerPartHelpers)
			{
				// Registering again for the same Guid replaces the earlier helper. The last
				// registration wins.
				m_ComparerPartHelpers[partType] = partHelper;
			}
		}

		/// <summary>
		/// Gets the default part helper
		/// </summary>
		/// <returns>The default part helper</returns>
		public IComparerPartHelper GetDefaultPartHelper()
		{
			return m_DefaultPartHelper;
		}


		/// <summary>
		/// Registers the object helper for a specific object type.
		/// </summary>
		/// <typeparam name="TObject">Type of the object.</typeparam>
		/// <param name="objectHelper">The object helper.</param>
		public void RegisterObjectHelper<TObject>(IComparerObjectHelper objectHelper) where TObject : KBObject
		{
			RegisterObjectHelper(typeof(TObject).GUID, objectHelper);
		}

		/// <summary>
		/// Registers the object helper for a specific object type identified by its guid.
		/// </summary>
		/// <param name="objType">Type of the object.</param>
		/// <param name="objectHelper">The object helper.</param>
		public void RegisterObjectHelper(Guid objType, IComparerObjectHelper objectHelper)
		{
			if (objectHelper == null)
				throw new ArgumentNullException("objectHelper");

			lock (m_ComparerObjectHelpers)
			{
				m_ComparerObjectHelpers[objType] = objectHelper;
			}
		}

		/// <summary>
		/// Evaluates if a ModelComponent is registered for the given guid
		/// </summary>
		/// <param name="partGuid"></param>
		/// <returns>True if a ModelComponent is registered, false other wise.</returns>
		public bool HasPartHelper(Guid partGuid)
		{
			// This read is done without taking the lock that the writers use.
			return m_ComparerPartHelpers.ContainsKey(partGuid);
		}
		#endregion

		#region Nested type: DefaultPartHelper

		private class DefaultPartHelper : IComparerPartHelper
		{
			#region IComparerPartHelper Members

			/// <summary>
			/// Compares the parts.
			/// </summary>
			/// <param name="left">The left.</param>
			/// <param name="right">The right.</param>
			/// <param name="options">Options</param>
			/// <param name="observer">The observer.</param>
			/// <param name="editScript">The diffNodes. May be null if not required.</param>
			public void CompareParts(KBObjectPart left, KBObjectPart right, ComparePartOptions options, IComparerObserver observer, ref DiffNodes editScript)
			{
				if (left.IsVirtualPart())
				{
					return;
				}

				// Part types that have a model component get a structural XPath comparison that
				// can produce an edit script. Any other part type falls back to comparing
				// checksums, which yields no edit script.
				ModelComponent component = ModelDefinition[left.Type.ToString()];
				if(component != null)
				{
					XPathDocument leftNavigable = XPathDocBuilder.BuildPart(left, options.CompareVisualContent);
					XPathDocument rightNavigable = XPathDocBuilder.BuildPart(right, options.CompareVisualContent);
					editScript = Compare(leftNavigable, rightNavigable, component, observer, options.BuildEditScript);
				}
				else
				{
					byte[] leftCheck = Checksum.Calculate(left, options.CompareVisualContent);
					byte[] rightCheck = Checksum.Calculate(right, options.CompareVisualContent);

					if (!ComparePartsHelper.ByteArraysEqual(leftCheck, rightCheck))
					{
						// A checksum mismatch only tells that the parts differ, not where, so the
						// difference carries empty component, key and values.
						observer.OnDifferenceFound(this,
						                           new DifferenceFoundEventArgs(String.Empty, String.Empty, String.Empty,
						                                                        String.Empty, true));
					}
				}
			}

			#endregion
		}
		#endregion

		#region Nested type: DefaultObjectfHelper

		private class DefaultObjectfHelper : IComparerObjectHelper
		{
			#region IComparerObjectHelper Members

			/// <summary>
			/// Determines whether the specified part type should be compared.
			/// </summary>
			/// <param name="partType">Type of the part.</param>
			/// <returns>
			/// 	<c>true</c> if the specified part type should be compared; otherwise, <c>false</c>.
			/// </returns>
			public bool ShouldComparePart(Guid partType)
			{
				return true;
			}

			/// <summary>
			/// Checks if the two objects can be compared.
			/// </summary>
			/// <param name="left">First object to compare.</param>
			/// <param name="right">Second object to compare.</param>
			/// <returns>true if the objects can be compared, false otherwise</returns>
			public bool ShouldCompareObjects(KBObject left, KBObject right)
			{
				return true;
			}
			#endregion
		}
		#endregion

		private class ComparerObserver : IComparerObserver
		{
			public event EventHandler<DifferenceFoundEventArgs> DifferenceFound;
			public event EventHandler<OrphanFoundEventArgs> OrphanFound;

			public void OnDifferenceFound(object sender, DifferenceFoundEventArgs args)
			{
				OnEventHappened(DifferenceFound, sender, args);
			}

			public void OnOrphanFound(object sender, OrphanFoundEventArgs args)
			{
				OnEventHappened(OrphanFound, sender, args);
			}

			/// <summary>
			/// A handler can set Cancel on the args. Once set, Canceled stays true for the
			/// observer's whole lifetime and stops later comparison steps. With no subscribers,
			/// Canceled never becomes true.
			/// </summary>
			private void OnEventHappened<TCancelEventArgs>(EventHandler<TCancelEventArgs> handler, object sender, TCancelEventArgs args) where TCancelEventArgs : CancelEventArgs
			{
				if(handler == null)
				{
					return;
				}

				handler(sender, args);

				if(args.Cancel)
				{
					Canceled = true;
				}
			}

			public bool Canceled { get; private set; }
		}
	}
}
