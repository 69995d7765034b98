/*
 * Wraps a knowledge-base object in a Gx wrapper chosen by the object's runtime type. For the
 * current version it first asks the session's document manager for a wrapper it already holds and
 * returns that one, so callers share it. Otherwise a chain of type checks picks one wrapper class,
 * falling back to the plain GxKBObject when none matches.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
using CaldaTro.WebIdeProxy.Objects;

namespace CaldaTro.WebIdeProxy.Internals
{
	internal class GxKBObjectFactory
	{
		/// <summary>
		/// Sentinel versionId meaning the object's current version; only this value triggers the
		/// lookup in the document manager.
		/// </summary>
		private const int CURRENT_VERSION = -1;

		/// <summary>
		/// Uses the current version; the as cast yields null when the wrapper built or found for
		/// obj is not a T.
		/// </summary>
		internal static T Create<T>(KBObject obj) where T : GxKBObject
		{
			return Create(obj) as T;
		}

		internal static GxKBObject Create(KBObject obj)
		{
			return Create(obj, CURRENT_VERSION);
		}

		internal static GxKBObject Create(KBObject obj, int versionId)
		{
			// A null object still yields a wrapper, built around null, so this method itself never
			// returns null.
			if (obj == null)
				return new GxKBObject(null);

			// Any other versionId skips the lookup and builds a fresh wrapper, so wrappers for
			// other versions are not shared through the session.
			if (versionId == CURRENT_VERSION)
			{
				var context = Services.SessionService.GetInstance().GetContext();
				GxKBObject ret;
				if (context.Data.DocumentManager.TryGetObject(obj, out ret))
					return ret;
			}

			// The checks run in this order and the first match wins. If one listed type derives
			// from another listed later, the later wrapper is never chosen for it, so a new type
			// must go before any base type it extends.
			if (obj is CaldaTro.Common.Objects.Procedure)
				return new GxProcedure(obj as CaldaTro.Common.Objects.Procedure);

			if (obj is CaldaTro.Common.Objects.WebPanel)
				return new GxWebPanel(obj as CaldaTro.Common.Objects.WebPanel);

			if (obj is CaldaTro.Common.Objects.Transaction)
				return new GxTransaction(obj as CaldaTro.Common.Objects.Transaction);

			if (obj is CaldaTro.Common.Objects.DataProvider)
				return new GxDataProvider(obj as CaldaTro.Common.Objects.DataProvider);

			if (obj is CaldaTro.Common.Objects.DataSelector)
				return new GxDataSelector(obj as CaldaTro.Common.Objects.DataSelector);

			if (obj is CaldaTro.Common.Objects.DataView)
				return new GxDataView(obj as CaldaTro.Common.Objects.DataView);

			if (obj is CaldaTro.Common.Wiki.WikiPageKBObject)
				return new GxDocument(obj as CaldaTro.Common.Wiki.WikiPageKBObject);

			if (obj is CaldaTro.Common.Objects.ExternalObject)
				return new GxExternalObject(obj as CaldaTro.Common.Objects.ExternalObject);

			if (obj is CaldaTro.Common.Objects.Image)
				return new GxImage(obj as CaldaTro.Common.Objects.Image);

			if (obj is CaldaTro.Common.Objects.Language)
				return new GxLanguage(obj as CaldaTro.Common.Objects.Language);

			if (obj is CaldaTro.Common.Objects.Menu)
				return new GxMenu(obj as CaldaTro.Common.Objects.Menu);

			if (obj is CaldaTro.Common.Objects.Menubar)
				return new GxMenuBar(obj as CaldaTro.Common.Objects.Menubar);

			if (obj is CaldaTro.Common.Objects.Group)
				return new GxSubtypeGroup(obj as CaldaTro.Common.Objects.Group);

			if (obj is CaldaTro.Common.Objects.Theme)
				return new GxTheme(obj as CaldaTro.Common.Objects.Theme);

			if (obj is CaldaTro.Common.Objects.WorkPanel)
				return new GxWorkPanel(obj as CaldaTro.Common.Objects.WorkPanel);

			if (obj is CaldaTro.Common.Objects.SDT)
				return new GxSdt(obj as CaldaTro.Common.Objects.SDT);

			if (obj is Jalnora.Architecture.Common.Objects.Module)
				return new GxModule(obj as Jalnora.Architecture.Common.Objects.Module);

			if (obj is Jalnora.Architecture.Common.Objects.Folder)
				return new GxFolder(obj as Jalnora.Architecture.Common.Objects.Folder);

			if (obj is CaldaTro.Common.Objects.Domain)
				return new GxDomain(obj as CaldaTro.Common.Objects.Domain);

			if (obj is CaldaTro.Common.Objects.Table)
				return new GxTable(obj as CaldaTro.Common.Objects.Table);

			if (obj is CaldaTro.Common.Objects.Diagram)
				return new GxDiagram(obj as CaldaTro.Common.Objects.Diagram);

			if (obj is Jalnora.GXplorer.Common.Objects.QueryObject)
				return new GxQueryObject(obj as Jalnora.GXplorer.Common.Objects.QueryObject);

			if (obj is Jalnora.Aldanix.Common.Objects.BusinessProcessDiagramObject)
				return new GxBusinessProcessDiagramObject(obj as Jalnora.Aldanix.Common.Objects.BusinessProcessDiagramObject);

			if (obj is Jalnora.Packages.Patterns.Objects.PatternInstance)
				return new GxPatternInstance(obj as Jalnora.Packages.Patterns.Objects.PatternInstance);

			if (obj is Jalnora.Architecture.Common.Objects.KBCategory)
				return new GxCategory(obj as Jalnora.Architecture.Common.Objects.KBCategory);

			// Any object whose type matched none of the checks above gets the generic wrapper.
			return new GxKBObject(obj);
		}
	}
}
