/*
 * Declares the comparison service. It builds a comparison window as a UserControl from two
 * IComparerItem values, or opens comparisons of KBObjects, KBVersions, ComparerItems and
 * StructNodes. Per-part behavior is plugged in by registering IStructDiffHelper instances and
 * named GetComparerView delegates, keyed by a part type Guid, optionally with an object type Guid.
 * GetPartFrame and GetPropertiesPartFrame build the frame for one pair and take a caller-supplied
 * predicate that decides whether the pair differs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Comparer;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using Jalnora.Common.Properties;

namespace Jalnora.Architecture.UI.Framework.Services
{
	public interface IComparerService
	{
		/// <summary>
		/// framesFunction maps the left and right items to the collection of part frames the window
		/// shows.
		/// </summary>
		UserControl GetComparatorWindow(IComparerItem left, IComparerItem right, Func<IComparerItem, IComparerItem, ICollection<IComparerPartFrame>> framesFunction, bool topPaneVisible);
		UserControl GetComparatorWindow(IComparerItem left, IComparerItem right);
		void CompareObjects(KBObject left, KBObject right);
		void CompareObjects(KBObject left, KBObject right, Func<KBObject, IEnumerable<KBObject>> getVersions);
		void CompareVersions(KBVersion left, KBVersion right);
		void CompareWithCurrentRevision(KBObject obj);
		void CompareWithActiveVersion(KBVersion ver);
		void CompareObjects(ComparerItem left, ComparerItem right);
		void CompareWithCurrentRevision(ComparerItem obj);
		void CompareStructNodes(StructNodes leftNodes, StructNodes rightNodes);
		void RegisterStructDiffHelper(Guid partType, IStructDiffHelper helper);
		void RegisterStructDiffHelper(Guid objType, Guid partType, IStructDiffHelper helper);
		/// <summary>
		/// The generic overloads name the part type, and optionally the object type, by type
		/// argument instead of Guid; TObjectPart must derive from KBObjectPart and TObject from
		/// KBObject.
		/// </summary>
		void RegisterStructDiffHelper<TObjectPart>(IStructDiffHelper helper) where TObjectPart : KBObjectPart;
		void RegisterStructDiffHelper<TObject, TObjectPart>(IStructDiffHelper helper) where TObject : KBObject where TObjectPart : KBObjectPart;
		void RegisterDiffView(Guid partType, string viewName, GetComparerView getView);
		void RegisterDiffView(Guid objType, Guid partType, string viewName, GetComparerView getView);
		void RegisterDiffView<TObjectPart>(string viewName, GetComparerView getView) where TObjectPart : KBObjectPart;
		void RegisterDiffView<TObject, TObjectPart>(string viewName, GetComparerView getView) where TObject : KBObject where TObjectPart : KBObjectPart;
		IComparerPartFrame GetPartFrame(IGxDocumentPart leftDoc, IGxDocumentPart rightDoc, Func<IGxDocumentPart, IGxDocumentPart, bool> hasDifferences);
		IComparerPartFrame GetPartFrame(KBObjectPart leftPart, KBObjectPart rightPart, Func<IGxDocumentPart, IGxDocumentPart, bool> hasDifferences);
		IComparerPartFrame GetPropertiesPartFrame(PropertiesObject left, PropertiesObject right, Func<PropertiesObject, PropertiesObject, bool> hasDifferences);
		IComparerColors ColorOptions { get; }
	}
}
