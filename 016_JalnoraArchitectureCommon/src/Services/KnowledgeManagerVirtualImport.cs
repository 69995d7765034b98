/*
 * Lets knowledge manager imports be stacked as decorators: an import built with no base is the
 * innermost link, and each import built on top of another forwards every virtual member to its
 * Base unless a subclass overrides it. All links share one wrapper, This, aimed at the outermost
 * import. Calls an inner import routes through This therefore run the outermost override. Building
 * a new outer import repoints every inner link's This, so the chain should be fully built before
 * it is used.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services.KMW;
using Jalnora.Common.Diagnostics;
using Microsoft.Practices.CompositeUI.EventBroker;

namespace Jalnora.Architecture.Common.Services
{
	public abstract class KnowledgeManagerVirtualImport :  IKnowledgeManagerImport, IKnowledgeManagerImportConfiguration
	{
		/// <summary>
		/// Null only for the innermost import, which has no import beneath it.
		/// </summary>
		KnowledgeManagerVirtualImport m_Base;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected KnowledgeManagerVirtualImport Base
		{
			// Reading Base on the innermost import throws InvalidOperationException, so that link
			// must override every member it relies on.
			get { return m_Base ?? ThrowNoBase(); }
			private set { m_Base = value; }
		}

		/// <summary>
		/// Declared with a return type, rather than void, so it can stand on the right of the ??
		/// operator.
		/// </summary>
		static KnowledgeManagerVirtualImport ThrowNoBase() { throw new InvalidOperationException(); }

		/// <summary>
		/// Calls through the wrapper reach the wrapped import's virtual members, so whichever
		/// subclass is outermost supplies the behaviour.
		/// </summary>
		protected KnowledgeManagerVirtualImportWrapper This { get; private set; }
		/// <summary>
		/// The innermost import starts with a wrapper aimed at itself; an outer import built later
		/// replaces it.
		/// </summary>
		protected KnowledgeManagerVirtualImport()
		{
			This = new KnowledgeManagerVirtualImportWrapper(this);
			Base = null;
		}

		protected KnowledgeManagerVirtualImport(KnowledgeManagerVirtualImport baseImport)
		{
			Base = baseImport;
			// The This of every import below is repointed to the new wrapper, so the whole chain shares one
			// wrapper aimed at the outermost import. Calls an inner import makes through This then
			// reach the outer overrides. baseImport must not be null, or this line throws after
			// Base is set.
			baseImport.This = This = new KnowledgeManagerVirtualImportWrapper(this);
			// Starts at the base's own base, since baseImport was repointed on the line above.
			// Example: stacking C on B on A gives B and A the wrapper of C.
			for (var inner = baseImport.m_Base; inner != null; inner = inner.m_Base)
				inner.This = This;
		} 
		
		/// <summary>
		/// Default pass-throughs: each link hands the request down until some override answers it.
		/// </summary>
		public virtual string Filename => Base.Filename;
		public virtual KMFileInfo ImportFileInfo => Base.ImportFileInfo;
		public virtual KMSourceInfo ImportSourceInfo => Base.ImportSourceInfo;
		public virtual DateTime TimestampBeforeImport => Base.TimestampBeforeImport;
		public virtual KBModel Model => Base.Model;
		public virtual IEnumerable<IExportItem> Items => Base.Items;
		public virtual ImportOptions Options => Base.Options;
		public virtual IOutputTarget Output => Base.Output;
		public virtual IDictionary<string, object> Context => Base.Context;
		public virtual bool IsChangeDefender => Base.IsChangeDefender;
		public virtual IEnumerable<IdentityMapItem> IdentityMaps => Base.IdentityMaps;
		/// <summary>
		/// The setter also writes downward, so the value lands in the first link that overrides the
		/// property.
		/// </summary>
		public virtual DateTime LastImportDateTime { get { return Base.LastImportDateTime; } protected set { Base.LastImportDateTime = value; } }

		/// <summary>
		/// Field-like virtual events keep handlers on the instance they were added to; the wrapper
		/// adds them to the outermost import.
		/// </summary>
		[EventPublication("event://KnowledgeBase/KBObjectFinish")]
		public virtual event EventHandler<KBObjectStatusArgs> KBObjectFinish;

		[EventPublication("event://KnowledgeBase/KBComposableEntityFinish")]
		public virtual event EventHandler<EntityStatusArgs> KBComposableEntityFinish;

		/// <summary>
		/// isSuccess is passed by ref so a lower link can change the outcome seen by the caller.
		/// </summary>
		protected virtual void OnProgressImport(KMImportEventArgs.ImportStep step, ref bool isSuccess)
		{
			Base.OnProgressImport(step, ref isSuccess);
		}

		public virtual bool Import()
		{
			return Base.Import();
		}

		public virtual bool Import(System.Collections.Generic.IEnumerable<IExportItem> items, System.Collections.Generic.IEnumerable<ExportAction> actions, System.Collections.Generic.IEnumerable<IdentityMapItem> idMap)
		{
			return Base.Import(items, actions, idMap);
		}

		protected virtual bool ImportAll(IEnumerable<IExportItem> items, IEnumerable<ExportAction> actions, ref bool bRestore)
		{
			return Base.ImportAll(items, actions, ref bRestore);
		}

		public virtual KBVersionRevision CreateRevision(string revisionName, string comments, Guid sender, string username)
		{
			return Base.CreateRevision(revisionName, comments, sender, username);
		}

		public virtual bool HandleException(Exception ex)
		{
			return Base.HandleException(ex);
		}

		public virtual Guid SessionId => Base.SessionId;

		protected virtual bool SaveItem(IExportItem item, bool supportPending, ref bool cancel)
		{
			return Base.SaveItem(item, supportPending, ref cancel);
		}

		protected virtual bool InternalSaveItem(IExportItem item, bool supportPending, ref bool cancel)
		{
			return Base.InternalSaveItem(item, supportPending, ref cancel);
		}

		protected virtual bool MustImport(IExportItem item)
		{
			return Base.MustImport(item);
		}

		protected virtual void SetItemLastUpdate(IExportItem item, DateTime lastUpdate)
		{
			Base.SetItemLastUpdate(item, lastUpdate);
		}

		protected virtual void AppendItemErrorMessages(IExportItem item, OutputError eMessages)
		{
			Base.AppendItemErrorMessages(item, eMessages);
		}

		/// <summary>
		/// Answers true itself rather than asking Base, so the innermost import needs no override
		/// here.
		/// </summary>
		public virtual bool TaskCouldBeCanceled()
		{
			return true;
		}

		public virtual ImportOptions.ObjectIdentityType? IdentityTypeForGeneratedItems()
		{
			// Uses m_Base rather than Base, so the innermost import returns null instead of
			// throwing.
			return m_Base?.IdentityTypeForGeneratedItems();
		}

		/// <summary>
		/// Also answers true without consulting Base.
		/// </summary>
		public virtual bool ShouldCreateNewRevisionsForAllImportedObjects()
		{
			return true;
		}


		/// <summary>
		/// Exposes the protected steps (MustImport, SaveItem, ImportAll and the others) publicly
		/// through IKnowledgeManagerImport, each dispatched virtually on the wrapped import.
		/// </summary>
		protected class KnowledgeManagerVirtualImportWrapper : IKnowledgeManagerImport
		{
			private readonly KnowledgeManagerVirtualImport m_Wrapped;

			public KnowledgeManagerVirtualImportWrapper(KnowledgeManagerVirtualImport import)
			{
				m_Wrapped = import;
			}

			public bool MustImport(IExportItem item)
			{
				return m_Wrapped.MustImport(item);
			}

			public bool SaveItem(IExportItem item, bool supportPending, ref bool cancel)
			{
				return m_Wrapped.SaveItem(item, supportPending, ref cancel);
			}

			public bool ImportAll(IEnumerable<IExportItem> items, IEnumerable<ExportAction> actions, ref bool bRestore)
			{
				return m_Wrapped.ImportAll(items, actions, ref bRestore);
			}

			public bool HandleException(Exception ex)
			{
				return m_Wrapped.HandleException(ex);
			}

			public void AppendItemErrorMessages(IExportItem item, OutputError messages)
			{
				m_Wrapped.AppendItemErrorMessages(item, messages);
			}

			public virtual void OnProgressImport(KMImportEventArgs.ImportStep step, ref bool isSuccess)
			{
				m_Wrapped.OnProgressImport(step, ref isSuccess);
			}

			string IKnowledgeManagerImport.Filename => m_Wrapped.Filename;

			KMFileInfo IKnowledgeManagerImport.ImportFileInfo => m_Wrapped.ImportFileInfo;

			KMSourceInfo IKnowledgeManagerImport.ImportSourceInfo => m_Wrapped.ImportSourceInfo;

			DateTime IKnowledgeManagerImport.TimestampBeforeImport => m_Wrapped.TimestampBeforeImport;

			KBModel IKnowledgeManagerImport.Model => m_Wrapped.Model;

			IEnumerable<IExportItem> IKnowledgeManagerImport.Items => m_Wrapped.Items;

			ImportOptions IKnowledgeManagerImport.Options => m_Wrapped.Options;

			IDictionary<String, object> IKnowledgeManagerImport.Context => m_Wrapped.Context;

			IOutputTarget IKnowledgeManagerImport.Output => m_Wrapped.Output;

			bool IKnowledgeManagerImport.IsChangeDefender => m_Wrapped.IsChangeDefender;

			/// <summary>
			/// Implemented as a public member, unlike the explicit interface properties around it.
			/// </summary>
			public IEnumerable<IdentityMapItem> IdentityMaps => m_Wrapped.IdentityMaps;

			/// <summary>
			/// Only the getter is exposed through the interface; the setter stays protected on the
			/// import.
			/// </summary>
			DateTime IKnowledgeManagerImport.LastImportDateTime => m_Wrapped.LastImportDateTime;

			/// <summary>
			/// Handlers added through the interface go onto the wrapped import's own event.
			/// </summary>
			event EventHandler<KBObjectStatusArgs> IKnowledgeManagerImport.KBObjectFinish
			{
				add { m_Wrapped.KBObjectFinish += value; }
				remove { m_Wrapped.KBObjectFinish -= value; }
			}

			event EventHandler<EntityStatusArgs> IKnowledgeManagerImport.KBComposableEntityFinish
			{
				add { m_Wrapped.KBComposableEntityFinish += value; }
				remove { m_Wrapped.KBComposableEntityFinish -= value; }
			}

			bool IKnowledgeManagerImport.Import()
			{
				return m_Wrapped.Import();
			}

			bool IKnowledgeManagerImport.Import(IEnumerable<IExportItem> items, IEnumerable<ExportAction> actions, IEnumerable<IdentityMapItem> idMap)
			{
				return m_Wrapped.Import(items, actions, idMap);
			}

			bool IKnowledgeManagerImport.TaskCouldBeCanceled()
			{
				return m_Wrapped.TaskCouldBeCanceled();
			}

			ImportOptions.ObjectIdentityType? IKnowledgeManagerImport.IdentityTypeForGeneratedItems()
			{
				return m_Wrapped.IdentityTypeForGeneratedItems();
			}

			bool IKnowledgeManagerImport.ShouldCreateNewRevisionsForAllImportedObjects()
			{
				return m_Wrapped.ShouldCreateNewRevisionsForAllImportedObjects();
			}

			bool IKnowledgeManagerImport.HandleException(Exception ex)
			{
				return m_Wrapped.HandleException(ex);
			}

			Guid IKnowledgeManagerImport.SessionId
			{
				get { return m_Wrapped.SessionId; }
			}
		}

		/// <summary>
		/// Routes the explicit interface call into the virtual SetItems so any link can override
		/// it.
		/// </summary>
		void IKnowledgeManagerImportConfiguration.SetItems(IEnumerable<IExportItem> items)
		{
			SetItems(items);
		}
		/// <summary>
		/// Passes the items down; on the innermost import this throws unless a subclass overrides
		/// it.
		/// </summary>
		protected virtual void SetItems(IEnumerable<IExportItem> items)
		{
			Base.SetItems(items);
		}
	}
}
