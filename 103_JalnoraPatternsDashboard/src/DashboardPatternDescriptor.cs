/*
 * Registers the dashboard pattern with the pattern engine and supplies its collaborators. During
 * Initialize, DashboardPattern joins the global event broker and registers a typed object resolver
 * for two parser types. After a Dashboard object is saved, it adds a build generator for that
 * object's model, and its factory methods hand out a fresh helper on every call.
 * DashboardOneSource gives the events parser a code document listing five fixed control names,
 * each exposing the Start event. DashboardValidator defers entirely to a serialization helper
 * check.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Architecture.Common.Events;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Common.Util;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Language;
using CaldaTro.Common.Parts.RuleParts;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Parts.Providers;
using CaldaTro.Common.Controls;
using static CaldaTro.Common.Services.ControlDefinition;
using CaldaTro.Common.Parser.PEMDefinitions;
using Jalnora.Architecture.Datatypes;
using CaldaTro.Common.Types;
using CaldaTro.Common.Parser;

namespace Jalnora.Patterns.Dashboard
{
	#region Class DashboardOneSource
	public class DashboardOneSource : PatternOneSource
	{
		public override ParserInfo GetParserInfo(PatternInstance instance, Guid partGuid)
		{
			// The part GUID is ignored, so every part receives the same Events-part parser info.
			return GetParserInfo(instance);
		}

		public static ParserInfo GetParserInfo(PatternBase instance)
		{
			ParserInfo info = new ParserInfo(instance, ParserType.GeneralPattern, PartType.Events);
			// The code document is bound to the instance's owner object, whose model and type it
			// later reports.
			info.CodeDocument = new SourceSDCodeDocument(instance.OwnerObject, info);
			return info;
		}

		#region Class SourceSDCodeDocument
		private class SourceSDCodeDocument : ICodeDocument, IControlsProvider
		{
			private KBObject m_KBObject;
			private ParserInfo m_ParserInfo;
			/// <summary>
			/// This single definition is shared by every listed control, so all five expose the
			/// same Start event object.
			/// </summary>
			private static IMethodInfo s_StartEvent = new EventDefinition("Start");

			public SourceSDCodeDocument(KBObject kbObj, ParserInfo info)
			{
				m_KBObject = kbObj;
				m_ParserInfo = info;
			}

			/// <summary>
			/// KB Object model.
			/// </summary>
			public KBModel Model
			{
				get { return m_KBObject.Model; }
			}

			/// <summary>
			/// KB Object type
			/// </summary>
			public Guid ObjectType
			{
				get { return m_KBObject.Type; }
			}

			/// <summary>
			/// Part type
			/// </summary>
			public Guid PartType
			{
				// Fixed to the Events part whatever the object is, matching the part type given to
				// ParserInfo.
				get { return CaldaTro.Common.PartType.Events; }
			}

			public ParserInfo ParserInfo
			{
				get { return m_ParserInfo; }
			}

			public TProvider GetInfoProvider<TProvider>() where TProvider : class, ICodeDocumentInfoProvider
			{
				// Only interfaces this document implements come back non-null. A request for
				// IControlsProvider returns the document itself, and any other provider yields
				// null.
				return this as TProvider;
			}
			
			#region IControlsProvider Members

			/// <summary>
			/// Returns a list with the controls on the screen.
			/// </summary>
			public IEnumerable<IGxControl> Controls
			{
				get
				{
					// Each enumeration creates new control objects with hard-coded names; none of
					// them comes from the object's data.
					yield return new SDEventControl("Slide", s_StartEvent);
					yield return new SDEventControl("Split", s_StartEvent);
					yield return new SDEventControl("Flip", s_StartEvent);
					yield return new SDEventControl("Cascade", s_StartEvent);
					yield return new SDEventControl("Tabs", s_StartEvent);
				}
			}
			#endregion
		}
		private class SDEventControl : PEMClassDefinition, IGxControl
		{
			private string m_ControlName;
			private IMemberInfo m_Event;

			public SDEventControl(string controlName, IMemberInfo @event)
			{
				m_ControlName = controlName;
				m_Event = @event;
			}

			public int Id
			{
				get { return 0; }
			}

			public int AttributeId
			{
				get { return 0; }
			}

			public RuntimeControlType Type
			{
				get { return RuntimeControlType.SDTabItem; }
			}

			public Jalnora.Common.Properties.PropertiesObject Properties
			{
				// Returns a new, empty properties object on every read, so anything set on it is
				// not kept.
				get { return new Common.Properties.PropertiesObject(); }
			}

			public IGxControl IGxControlParent
			{
				get { return null; }
			}

			/// <summary>
			/// Retorna una lista con los <see cref="IMemberInfo"/> que que se ajusten a los filtros pasados por parámetro.
			/// </summary>
			/// <param name="type">Tipo de Member</param>
			/// <param name="modifier">Modificador de Member</param>
			/// <param name="flags">Flags de filtrados</param>
			/// <returns>Coleccion de Members</returns>
			public override IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags)
			{
				// The flags are not consulted. Example: (Event, non-static) yields the Start
				// event, while (Property, any modifier) or (Method, Static) yields nothing.
				if (type == PEMType.Method || type == PEMType.Event)
				{
					if (modifier != PEMModifier.Static)
					{
						yield return m_Event;
					}
				}
			}

			public override string TypeId
			{
				get { return "reserved"; }
			}

			public override string Name
			{
				get { return m_ControlName; }
			}

			public override string Namespace
			{
				get { return null; }
			}
		}
		#endregion

	}
	#endregion

	#region Class DashboardPattern
	public class DashboardPattern : PatternImplementation
	{
		public static Guid Id
		{
			// A new Guid is built on each read, but always with the same value, and Definition
			// uses it to look up this pattern's definition.
			get { return new Guid("9BDCC055-174E-4af6-96CB-A2CEEF6C5F09"); }
		}

		public static Jalnora.Packages.Patterns.Definition.PatternDefinition Definition
		{
			get
			{
				return PatternEngine.GetPatternDefinition(Id);
			}
		}

		#region Override methods

		public override void Initialize()
		{
			base.Initialize();

			// Joining the global broker lets the KBOpened subscription below fire; per-KB events
			// are joined later, in OnAfterOpenKB.
			EventsService.Events.Participate(this);
			// Registers one resolver for pattern parsing, matching the GeneralPattern parser info
			// above, and a separate instance for .NET parsing.
			CaldaTro.Common.Types.DataTypeProvider.RegisterTypedObjectResolver(ParserType.GeneralPattern, new Helpers.DashboardTypedObjectResolver());
			CaldaTro.Common.Types.DataTypeProvider.RegisterTypedObjectResolver(ParserType.DotNET, new Helpers.DashboardTypedObjectResolver());
		}

		// Hook para el evento disparado al abrir la base de datos
		[Microsoft.Practices.CompositeUI.EventBroker.EventSubscription("event://KnowledgeBase/KBOpened")]
		public virtual void OnAfterOpenKB(object sender, Jalnora.Architecture.Common.Events.KBEventArgs e)
		{
			// Joining the opened KB's events is what lets OnAfterSave receive AfterSaveKBObject
			// notifications for that KB.
			e.KnowledgeBase.Events.Participate(this);
		}

		[Microsoft.Practices.CompositeUI.EventBroker.EventSubscription("event://KnowledgeBase/AfterSaveKBObject")]
		public void OnAfterSave(object sender, Jalnora.Architecture.Common.Events.KBObjectSaveEventArgs args)
		{
			// Saves of any other object type are ignored.
			if (args.KBObject.Type == ObjClass.Dashboard)
			{
				Jalnora.Patterns.SmartDevices.Common.BuildHelper.AddGenerator(args.KBObject.Model);
			}
		}

		#endregion
		#region Inherited methods
		/// <summary>
		/// This factory and each one below return a new object per call; none is cached.
		/// </summary>
		public override IPatternCustomProperties GetCustomProperties()
		{
			return new DashboardCustomProperties();
		}

		public override Packages.Patterns.Custom.IPatternCustomTypeSupport  GetCustomTypeSupport()
		{
		    return new Custom.DashboardCustomTypeSupport();
		}
		
		public override IDefaultInstanceGenerator GetInstanceGenerator()
		{
			return new DashboardInstanceGenerator();
		}

		public override IPatternBuildProcess GetBuildProcess()
		{
			return new DashboardBuildProcess();
		}

		public override IPatternEditorHelper GetInstanceEditorHelper()
		{
			return new Helpers.DashboardEditorHelper();
		}

		public override IPatternVersionAdapter GetInstanceVersionAdapter()
		{
			return new Helpers.DashboardVersionAdapter();
		}

		public override IPatternValidator GetInstanceValidator()
		{
			return new DashboardValidator();
		}

		public override IPatternOneSource GetInstanceOneSource()
		{
			return new DashboardOneSource();
		}

		public override IPatternReferenceHelper GetReferenceHelper()
		{
			return new Custom.DashboardReferenceHelper();
		}
		#endregion
	}
	#endregion

	#region Validator
	public class DashboardValidator : PatternInstanceValidator
	{
		public override bool Validate(PatternInstance instance, OutputMessages output)
		{
			// An instance is valid exactly when the helper reports that all its events can be
			// converted to actions; the helper writes its messages to output.
			return Helpers.SerializationHelper.ValidateEventsCanBeConvertedToActions(instance, output);
		}
	}
	#endregion
}
