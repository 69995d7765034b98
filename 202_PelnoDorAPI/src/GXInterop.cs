/*
 * Adapts the workflow engine's generated procedures and structured data types (SDTs) to the API's
 * object model. Each operation converts its API arguments first. Filters go through
 * ConvertFilterToGXFilter, sort codes through ConvertOrderToGXOrder, and compound keys are joined
 * with '@'. It then runs one procedure on the shared context and maps the returned structures into
 * API objects through the Load...FromSdt helpers, which copy fields and turn 0/1 flags into
 * booleans. Most write operations call Commit afterwards, and Commit commits only when the
 * parameterless constructor created the context. Failures come back as the procedure's short error
 * code, as a GXInterop.Exception rethrown with the original message, or, in some server and
 * application-data calls, as default values.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using PelnoDor.API;
namespace PelnoDor.API
{
	/// <summary>
	/// Keeps one IGxContext in the inherited context field. Every procedure this instance runs uses
	/// it, and every API object it builds receives it, so all work done through one instance shares
	/// the same data stores and transaction.
	/// </summary>
	internal sealed class GXInterop : GXProcedure
	{
		/// <summary>
		/// Uses a context owned by the caller and leaves _myContext false. Commit then does
		/// nothing, and the owner of the context decides when its work is committed.
		/// </summary>
		internal GXInterop( IGxContext context )
		{
			this.context = context;
		}
		/// <summary>
		/// Creates a context of its own and loads its data stores before any procedure runs on it.
		/// _myContext is set so that each later Commit call commits the work of the write that
		/// preceded it.
		/// </summary>
		internal GXInterop( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			_myContext = true;
		}
		public override void initialize ( )
		{
		}

		/// <summary>
		/// True only when this instance created its own context. It is the single switch that
		/// decides whether Commit does anything.
		/// </summary>
		private bool _myContext = false;

		public void cleanup( )
		{
		}
		/// <summary>
		/// Called after each state-changing procedure, just before the method returns or builds its
		/// result. With a borrowed context it does nothing, so several writes through such an
		/// instance stay in one unit until the context's owner commits them.
		/// </summary>
		private void Commit( )
		{
			if ( _myContext )
			{
				context.CommitDataStores( );
			}
		}

		/// <summary>
		/// Sort code 39 is the code ConvertOrderToGXOrder maps to an empty order string. Passing
		/// OrderNone to any list method therefore sends "" as the order argument.
		/// </summary>
		internal short OrderNone { get { return 39;} }
		//Extra functions methods
		private System.Collections.ArrayList ToList( IGxCollection gxcol )
		{
			// Copies a GeneXus collection into an ArrayList so callers can use a typed foreach
			// over it. The loop runs from 1 to Count inclusive, treating Item as 1-based: a
			// collection of three reads Item(1), Item(2) and Item(3). An empty collection gives an
			// empty list. Each typed foreach over the result casts every element and throws
			// InvalidCastException on an element of another type.
			System.Collections.ArrayList list = new System.Collections.ArrayList( );
			for ( int i = 1 ; i <= gxcol.Count ; i++ ) 
			{
				list.Add( gxcol.Item(i) );
			}
			return list;
		}

		/// <summary>
		/// Copies one application data item into a definition. The constant flag arrives as a
		/// short, and only the value 1 becomes true; 0 or any other number gives false.
		/// </summary>
		private void LoadApplicationDataDefinitionFromSdt( PelnoDor.Programs.SdtWFSDTAppData_WFSDTAppDataItem gxappData, ApplicationDataDefinition appData )
		{
			appData.Load( gxappData.gxTpr_Processdefinitionid 
							 , gxappData.gxTpr_Name 
							 , gxappData.gxTpr_Type 
							 , gxappData.gxTpr_Length 
							 , gxappData.gxTpr_Dimension 
							 , gxappData.gxTpr_Isconstant == 1 
							 , gxappData.gxTpr_Constantvalue
							);
		}

		/// <summary>
		/// Builds a new collection with one definition per source item, in source order. Each
		/// definition is created on this instance's context and filled by
		/// LoadApplicationDataDefinitionFromSdt.
		/// </summary>
		private ApplicationDataDefinitionCollection LoadApplicationDataDefinitionCollectionFromSdt( IGxCollection gxappdata )
		{
			ApplicationDataDefinitionCollection adc = new ApplicationDataDefinitionCollection( );
			foreach( PelnoDor.Programs.SdtWFSDTAppData_WFSDTAppDataItem gxapp in ToList( gxappdata ) )
			{
				ApplicationDataDefinition app = new ApplicationDataDefinition(context);
				LoadApplicationDataDefinitionFromSdt( gxapp , app );
				adc.Add( app );
			}
			return adc;
		}

		/// <summary>
		/// Reads the same SDT item type as the definition loader, but passes the process instance
		/// id and leaves out the constant flag and value. One item shape thus feeds both
		/// definitions and per-instance data.
		/// </summary>
		private void LoadApplicationDataFromSdt( PelnoDor.Programs.SdtWFSDTAppData_WFSDTAppDataItem gxappData, ApplicationData appData )
		{
			appData.Load( gxappData.gxTpr_Processdefinitionid 
							 , gxappData.gxTpr_Processinstanceid 
							 , gxappData.gxTpr_Name 
							 , gxappData.gxTpr_Type 
							 , gxappData.gxTpr_Length 
							 , gxappData.gxTpr_Dimension
							);
		}

		/// <summary>
		/// Creates one ApplicationData per item on this context and keeps the source order. An
		/// empty source gives an empty collection.
		/// </summary>
		private ApplicationDataCollection LoadApplicationDataCollectionFromSdt( IGxCollection gxappdata )
		{
			ApplicationDataCollection adc = new ApplicationDataCollection( );
			foreach( PelnoDor.Programs.SdtWFSDTAppData_WFSDTAppDataItem gxapp in ToList( gxappdata ) )
			{
				ApplicationData app = new ApplicationData(context);
				LoadApplicationDataFromSdt( gxapp , app );
				adc.Add( app );
			}
			return adc;
		}
		/// <summary>
		/// Passes the process definition fields in the order ProcessDefinition.Load takes them.
		/// Only Main is converted, to true when it equals 1.
		/// </summary>
		private void LoadProcessDefinitionFromSdt( PelnoDor.Programs.SdtWFSDTProcessDefinitions_WFSDTProcessDefinition gxprc, ProcessDefinition prc )
		{
			prc.Load( gxprc.gxTpr_Id 
					     , gxprc.gxTpr_Name 
					     , gxprc.gxTpr_Description 
					     , gxprc.gxTpr_Version 
					     , gxprc.gxTpr_State 
					     , gxprc.gxTpr_Created 
					     , gxprc.gxTpr_Updated 
					     , gxprc.gxTpr_Main == 1 
					     , gxprc.gxTpr_Guid
					    );
		}

		/// <summary>
		/// Creates a ProcessDefinition per item and fills it through LoadProcessDefinitionFromSdt.
		/// Every list and per-user definition query feeds through here.
		/// </summary>
		private ProcessDefinitionCollection LoadProcessDefinitionCollectionFromSdt( IGxCollection gxprcs )
		{
			ProcessDefinitionCollection prcs = new ProcessDefinitionCollection( );
			foreach( PelnoDor.Programs.SdtWFSDTProcessDefinitions_WFSDTProcessDefinition gxprc in ToList( gxprcs ) )
			{
				ProcessDefinition prc = new ProcessDefinition(context);
				LoadProcessDefinitionFromSdt( gxprc , prc );
				prcs.Add( prc );
			}
			return prcs;
		}

		/// <summary>
		/// A preference becomes a Setting built from its id, name and value, with no conversion.
		/// </summary>
		private void LoadSettingFromSdt( PelnoDor.Programs.SdtWFSDTPreferences_WFSDTPreference gxpref, Setting setting )
		{
			setting.Load( gxpref.gxTpr_Id 
							, gxpref.gxTpr_Name 
							, gxpref.gxTpr_Value
						   );
		}

		/// <summary>
		/// Used by ServerGetSettings to turn the full preference list into Setting objects, in
		/// source order.
		/// </summary>
		private SettingCollection LoadSettingCollectionFromSdt( IGxCollection gxprefs )
		{
			SettingCollection coll = new SettingCollection( );
			foreach( PelnoDor.Programs.SdtWFSDTPreferences_WFSDTPreference gxapp in ToList( gxprefs ) )
			{
				Setting pref = new Setting(context);
				LoadSettingFromSdt( gxapp , pref );
				coll.Add( pref );
			}
			return coll;
		}
		/// <summary>
		/// IsRule arrives as a short and is passed as true only when it equals 1. The GUID is first
		/// because applications are later fetched by GUID (ApplicationLoad).
		/// </summary>
		private void LoadApplicationFromSdt( PelnoDor.Programs.SdtWFSDTApplication gxapp , Application application )
		{
			application.Load(gxapp.gxTpr_Guid 
						, gxapp.gxTpr_Name
						, gxapp.gxTpr_Fullname 
						, gxapp.gxTpr_Filename 
						, gxapp.gxTpr_Isrule == 1 
						, gxapp.gxTpr_Type
						);
		}

		/// <summary>
		/// Maps each application row to a new Application on this context. The Load call keeps the
		/// GUID, which ApplicationGetParameters later uses as the key.
		/// </summary>
		private ApplicationCollection LoadApplicationCollectionFromSdt( IGxCollection gxcol )
		{
			ApplicationCollection coll = new ApplicationCollection( );
			foreach( PelnoDor.Programs.SdtWFSDTApplication gxapp in ToList( gxcol ) )
			{
				Application app = new Application(context);
				LoadApplicationFromSdt( gxapp , app );
				coll.Add( app );
			}
			return coll;
		}
		/// <summary>
		/// Copies the six values that identify an activity's application link: process definition,
		/// activity, application GUID, platform, type and version. Parameter and field mappings
		/// later reuse these as their keys.
		/// </summary>
		private void LoadActivityApplicationFromSdt( PelnoDor.Programs.SdtWFSDTActivityApplication gxapp , ActivityApplication application )
		{
			application.Load(gxapp.gxTpr_Processdefinitionid , gxapp.gxTpr_Activityid , gxapp.gxTpr_Applicationguid , gxapp.gxTpr_Platform , gxapp.gxTpr_Type , gxapp.gxTpr_Version);
		}

		/// <summary>
		/// Creates one ActivityApplication per row. Its key fields are what
		/// ActivityApplicationGetParameterMappings and ActivityApplicationGetDynamicFieldMappings
		/// send back to the server.
		/// </summary>
		private ActivityApplicationCollection LoadActivityApplicationCollectionFromSdt( IGxCollection gxcol )
		{
			ActivityApplicationCollection coll = new ActivityApplicationCollection( );
			foreach( PelnoDor.Programs.SdtWFSDTActivityApplication gxapp in ToList( gxcol ) )
			{
				ActivityApplication app = new ActivityApplication(context);
				LoadActivityApplicationFromSdt( gxapp , app );
				coll.Add( app );
			}
			return coll;
		}
		/// <summary>
		/// The owning application's GUID is passed with each parameter, so every loaded parameter
		/// records the application it belongs to. The SDT row itself supplies only the index, name,
		/// type and in/out value.
		/// </summary>
		private void LoadApplicationParameterFromSdt( Application app, PelnoDor.Programs.SdtWFSDTApplication_Parameter gxparm , ApplicationParameter parm )
		{
			parm.Load( app.GUID, gxparm.gxTpr_Index , gxparm.gxTpr_Name , gxparm.gxTpr_Type , gxparm.gxTpr_Inout );
		}

		/// <summary>
		/// Every parameter in the result receives the same app. The caller must therefore pass the
		/// application whose GUID was used to fetch the collection, as ApplicationGetParameters
		/// does.
		/// </summary>
		private ApplicationParameterCollection LoadApplicationParameterCollectionFromSdt( Application app, IGxCollection gxcol )
		{
			ApplicationParameterCollection coll = new ApplicationParameterCollection( );
			foreach( PelnoDor.Programs.SdtWFSDTApplication_Parameter gxparm in ToList( gxcol ) )
			{
				ApplicationParameter parm = new ApplicationParameter(context);
				LoadApplicationParameterFromSdt( app , gxparm , parm );
				coll.Add( parm );
			}
			return coll;
		}
		/// <summary>
		/// Keys each mapping by the owning activity application's process definition, activity and
		/// GUID. It then adds the parameter index and the attribute id that the parameter maps to.
		/// </summary>
		private void LoadApplicationParameterMappingFromSdt( ActivityApplication app, PelnoDor.Programs.SdtWFSDTActivityApplication_Parameter gxmap , ApplicationParameterMapping map )
		{
			map.Load( app.ProcessDefinitionId, app.ActivityId, app.GUID, gxmap.gxTpr_Index , gxmap.gxTpr_Attributeid );
		}

		/// <summary>
		/// Like the parameter collection loader, every mapping is tied to the one app passed in.
		/// Rows from a different activity application would be given the wrong key.
		/// </summary>
		private ApplicationParameterMappingCollection LoadApplicationParameterMappingCollectionFromSdt( ActivityApplication app, IGxCollection gxcol )
		{
			ApplicationParameterMappingCollection coll = new ApplicationParameterMappingCollection( );
			foreach( PelnoDor.Programs.SdtWFSDTActivityApplication_Parameter gxmap in ToList( gxcol ) )
			{
				ApplicationParameterMapping map = new ApplicationParameterMapping(context);
				LoadApplicationParameterMappingFromSdt( app, gxmap , map );
				coll.Add( map );
			}
			return coll;
		}
		/// <summary>
		/// Like parameter mappings, but the key also includes the activity application's version
		/// and the field's own GUID and version. Seven values go to Load in total.
		/// </summary>
		private void LoadDynamicFormFieldMappingFromSdt( ActivityApplication app, PelnoDor.Programs.SdtWFSDTActivityApplication_Field gxmap , DynamicFormFieldMapping map )
		{
			map.Load(app.ProcessDefinitionId , app.ActivityId , app.GUID , app.Version , gxmap.gxTpr_Guid , gxmap.gxTpr_Version , gxmap.gxTpr_Attributeid );
		}

		/// <summary>
		/// Builds the dynamic form field mappings for one activity application, each keyed with
		/// that application's identity and version.
		/// </summary>
		private DynamicFormFieldMappingCollection LoadDynamicFormFieldMappingCollectionFromSdt( ActivityApplication app, IGxCollection gxcol )
		{
			DynamicFormFieldMappingCollection coll = new DynamicFormFieldMappingCollection( );
			foreach( PelnoDor.Programs.SdtWFSDTActivityApplication_Field gxmap in ToList( gxcol ) )
			{
				DynamicFormFieldMapping map = new DynamicFormFieldMapping(context);
				LoadDynamicFormFieldMappingFromSdt( app , gxmap , map );
				coll.Add( map );
			}
			return coll;
		}
		/// <summary>
		/// Maps a task SDT to an Activity. Seven short flags (initial, final, collaborate,
		/// delegate, work with documents, ad hoc, selectable for ad hoc) become booleans, each true
		/// only when its value is 1. The remaining values, including the subprocess and application
		/// references and the GUID, are passed unchanged.
		/// </summary>
		private void LoadActivityFromSdt( PelnoDor.Programs.SdtWFSDTTasks_WFSDTTask gxact, Activity activity )
		{
			activity.Load( gxact.gxTpr_Processdefinitionid
						, gxact.gxTpr_Id 
						, gxact.gxTpr_Name 
						, gxact.gxTpr_Cls 
						, gxact.gxTpr_Initial == 1 
						, gxact.gxTpr_Final == 1 
						, gxact.gxTpr_Subprocess 
						, gxact.gxTpr_Application 
						, gxact.gxTpr_Previewapp 
						, gxact.gxTpr_Consultapp 
						, gxact.gxTpr_Cancollaborate == 1 
						, gxact.gxTpr_Candelegate == 1 
						, gxact.gxTpr_Workwithdocuments == 1 
						, gxact.gxTpr_Adhoc == 1 
						, gxact.gxTpr_Selectableforadhoc == 1
						, gxact.gxTpr_Guid
						);
		}
		/// <summary>
		/// Creates one Activity per task row. Definition activities, successive activities and the
		/// activity list all share this conversion.
		/// </summary>
		private ActivityCollection LoadActivityCollectionFromSdt( IGxCollection gxacts )
		{
			ActivityCollection acts = new ActivityCollection( );
			foreach( PelnoDor.Programs.SdtWFSDTTasks_WFSDTTask gxact in ToList( gxacts ) )
			{
				Activity act = new Activity(context);
				LoadActivityFromSdt( gxact , act );
				acts.Add( act );
			}
			return acts;
		}
		/// <summary>
		/// Reads the same task SDT as LoadActivityFromSdt and converts the same seven flags. It
		/// then adds five event-specific values: type, business event type, target, interrupts and
		/// timer type. The GUID stays the last argument in both calls.
		/// </summary>
		private void LoadBusinessEventFromSdt( PelnoDor.Programs.SdtWFSDTTasks_WFSDTTask gxact, BusinessEvent bEvent )
		{
			bEvent.Load( gxact.gxTpr_Processdefinitionid
						, gxact.gxTpr_Id 
						, gxact.gxTpr_Name 
						, gxact.gxTpr_Cls 
						, gxact.gxTpr_Initial == 1 
						, gxact.gxTpr_Final == 1 
						, gxact.gxTpr_Subprocess 
						, gxact.gxTpr_Application 
						, gxact.gxTpr_Previewapp 
						, gxact.gxTpr_Consultapp 
						, gxact.gxTpr_Cancollaborate == 1 
						, gxact.gxTpr_Candelegate == 1 
						, gxact.gxTpr_Workwithdocuments == 1  
						, gxact.gxTpr_Adhoc == 1 
						, gxact.gxTpr_Selectableforadhoc == 1
						, gxact.gxTpr_Type
						, gxact.gxTpr_Businesseventtype
						, gxact.gxTpr_Businesseventtarget
						, gxact.gxTpr_Interrupts
						, gxact.gxTpr_Timertype
						, gxact.gxTpr_Guid
						);
		}
		/// <summary>
		/// Creates a BusinessEvent rather than an Activity for each task row. The business event
		/// list methods therefore return event objects even though the rows have the same shape as
		/// activity rows.
		/// </summary>
		private BusinessEventCollection LoadBusinessEventCollectionFromSdt( IGxCollection gxacts )
		{
			BusinessEventCollection acts = new BusinessEventCollection( );
			foreach( PelnoDor.Programs.SdtWFSDTTasks_WFSDTTask gxact in ToList( gxacts ) )
			{
				BusinessEvent act = new BusinessEvent(context);
				LoadBusinessEventFromSdt( gxact , act );
				acts.Add( act );
			}
			return acts;
		}
		/// <summary>
		/// A calendar is loaded from id, name and description only. Holiday and workday questions
		/// go to the server through the Calendar... methods.
		/// </summary>
		private void LoadCalendarFromSdt( PelnoDor.Programs.SdtWFSDTCalendar gxcal , Calendar calendar )
		{
			calendar.Load(gxcal.gxTpr_Id , gxcal.gxTpr_Name , gxcal.gxTpr_Description);
		}

		/// <summary>
		/// Maps each calendar row to a Calendar bound to this context, keeping source order.
		/// </summary>
		private CalendarCollection LoadCalendarCollectionFromSdt( IGxCollection gxcals )
		{
			CalendarCollection cals = new CalendarCollection( );
			foreach( PelnoDor.Programs.SdtWFSDTCalendar gxcal in ToList( gxcals ) )
			{
				Calendar cal = new Calendar(context);
				LoadCalendarFromSdt( gxcal , cal );
				cals.Add( cal );
			}
			return cals;
		}
		/// <summary>
		/// Attributes are plain name/value pairs. Attribute has no context argument, so the
		/// collection loader and the by-name lookups create it with the parameterless constructor.
		/// </summary>
		private void LoadAttributeFromSdt( PelnoDor.Programs.SdtWFSDTAttributes_WFSDTAttribute gxatt , Attribute attribute )
		{
			attribute.Load(gxatt.gxTpr_Name , gxatt.gxTpr_Value);
		}

		/// <summary>
		/// Every extended-attribute query (definition, activity, instance, workitem, document)
		/// returns its result through this loader.
		/// </summary>
		private AttributeCollection LoadAttributeCollectionFromSdt( IGxCollection gxatts )
		{
			AttributeCollection atts = new AttributeCollection( );
			foreach( PelnoDor.Programs.SdtWFSDTAttributes_WFSDTAttribute gxatt in ToList( gxatts ) )
			{
				Attribute att = new Attribute( );
				LoadAttributeFromSdt( gxatt , att );
				atts.Add( att );
			}
			return atts;
		}
		/// <summary>
		/// A role is loaded from its numeric id and name. Other role data (GUID, parent, children)
		/// is fetched separately by the Role... methods.
		/// </summary>
		private void LoadRoleFromSdt( PelnoDor.Programs.SdtWFSDTRoles_WFSDTRole gxrole , Role role )
		{
			role.Load(gxrole.gxTpr_Id , gxrole.gxTpr_Name);
		}

		/// <summary>
		/// Maps each role row to a Role on this context. Activity, user, child-role and list
		/// queries share it.
		/// </summary>
		private RoleCollection LoadRoleCollectionFromSdt( IGxCollection gxroles )
		{
			RoleCollection roles = new RoleCollection( );
			foreach( PelnoDor.Programs.SdtWFSDTRoles_WFSDTRole gxrole in ToList( gxroles ) )
			{
				Role role = new Role(context);
				LoadRoleFromSdt( gxrole , role );
				roles.Add( role );
			}
			return roles;
		}
		/// <summary>
		/// Blocked and out-of-office go through ConvertGXBoolToBool, which follows the same
		/// 1-is-true rule as the inline comparisons elsewhere. Access level and substitute are
		/// passed unchanged.
		/// </summary>
		private void LoadUserFromSdt( PelnoDor.Programs.SdtWFSDTUsers_WFSDTUser gxUser , User user )
		{
			user.Load(gxUser.gxTpr_Id , gxUser.gxTpr_Name , gxUser.gxTpr_Email , ConvertGXBoolToBool(gxUser.gxTpr_Blocked) , ConvertGXBoolToBool(gxUser.gxTpr_Outofoffice) , gxUser.gxTpr_Accesslevel , gxUser.gxTpr_Substitute);
		}

		/// <summary>
		/// Creates one User per row. Connected users, role members, unit members, participants and
		/// candidate lists all come through here.
		/// </summary>
		private UserCollection LoadUserCollectionFromSdt( IGxCollection gxUsers )
		{
			UserCollection users = new UserCollection( );
			foreach( PelnoDor.Programs.SdtWFSDTUsers_WFSDTUser gxUser in ToList( gxUsers ) )
			{
				User user = new User(context);
				LoadUserFromSdt( gxUser , user );
				users.Add( user );
			}
			return users;
		}
		/// <summary>
		/// Copies twelve document fields in order, from id and version through author, type,
		/// checkout data, comments and digital signature.
		/// </summary>
		private void LoadDocumentInstanceFromSdt( PelnoDor.Programs.SdtWFSDTDocuments_WFSDTDocument gxDoc , DocumentInstance documentInstance )
		{
			documentInstance.Load(
							 gxDoc.gxTpr_Id
							, gxDoc.gxTpr_Version
							, gxDoc.gxTpr_Name
							, gxDoc.gxTpr_State
							, gxDoc.gxTpr_Author
							, gxDoc.gxTpr_Created
							, gxDoc.gxTpr_Updated
							, gxDoc.gxTpr_Typeid
							, gxDoc.gxTpr_Checkoutresponsable
							, gxDoc.gxTpr_Checkouttime
							, gxDoc.gxTpr_Comments
							, gxDoc.gxTpr_Digitalsignature
							);
		}

		/// <summary>
		/// Builds document instances for list, version and per-workitem queries. Id and version
		/// together identify each instance.
		/// </summary>
		private DocumentInstanceCollection LoadDocumentInstanceCollectionFromSdt( IGxCollection gxDocs)
		{
			DocumentInstanceCollection docs = new DocumentInstanceCollection( );
			foreach( PelnoDor.Programs.SdtWFSDTDocuments_WFSDTDocument gxDoc in ToList( gxDocs ) )
			{
				DocumentInstance doc = new DocumentInstance(context);
				LoadDocumentInstanceFromSdt( gxDoc , doc );
				docs.Add( doc );
			}
			return docs;
		}
		/// <summary>
		/// Copies fourteen workitem fields. The process definition, task and process instance ids
		/// tie each workitem to its place in a process, and the participant id names who holds it.
		/// </summary>
		private void LoadWorkitemFromSdt( PelnoDor.Programs.SdtWFSDTWorkitems_WFSDTWorkitem gxw , Workitem workitem )
		{
			workitem.Load( gxw.gxTpr_Id 
						   , gxw.gxTpr_Created 
						   , gxw.gxTpr_Ended 
						   , gxw.gxTpr_Warningtime 
						   , gxw.gxTpr_Deadlinetime 
						   , gxw.gxTpr_Priority 
						   , gxw.gxTpr_State 
						   , gxw.gxTpr_Processdefinitionid 
						   , gxw.gxTpr_Taskid 
						   , gxw.gxTpr_Processinstanceid 
						   , gxw.gxTpr_Participantid 
						   , gxw.gxTpr_Index
						   , gxw.gxTpr_Subprocessid
						   , gxw.gxTpr_Duration
						   );
		}

		/// <summary>
		/// Converts every row regardless of its Active flag. LoadActiveWorkitemCollectionFromSdt is
		/// the filtering variant.
		/// </summary>
		private WorkitemCollection LoadWorkitemCollectionFromSdt( IGxCollection gxws )
		{
			WorkitemCollection workitems = new WorkitemCollection( );
			foreach( PelnoDor.Programs.SdtWFSDTWorkitems_WFSDTWorkitem gxw in ToList( gxws ) )
			{
				Workitem workitem = new Workitem(context);
				LoadWorkitemFromSdt( gxw , workitem );
				workitems.Add( workitem );
			}
			return workitems;
		}
		/// <summary>
		/// Reads the same workitem SDT with the same fourteen fields, in the same order, as
		/// LoadWorkitemFromSdt, but fills a BusinessEventInstance.
		/// </summary>
		private void LoadBusinessEventInstanceFromSdt( PelnoDor.Programs.SdtWFSDTWorkitems_WFSDTWorkitem gxw , BusinessEventInstance businessEventInstance )
		{
			businessEventInstance.Load( gxw.gxTpr_Id 
						   , gxw.gxTpr_Created 
						   , gxw.gxTpr_Ended 
						   , gxw.gxTpr_Warningtime 
						   , gxw.gxTpr_Deadlinetime 
						   , gxw.gxTpr_Priority 
						   , gxw.gxTpr_State 
						   , gxw.gxTpr_Processdefinitionid 
						   , gxw.gxTpr_Taskid 
						   , gxw.gxTpr_Processinstanceid 
						   , gxw.gxTpr_Participantid 
						   , gxw.gxTpr_Index
						   , gxw.gxTpr_Subprocessid
						   , gxw.gxTpr_Duration
						   );
		}

		/// <summary>
		/// Used both by the business event instance list, which filters on class "E", and by the
		/// per-process-instance business event query.
		/// </summary>
		private BusinessEventInstanceCollection LoadBusinessEventInstanceCollectionFromSdt( IGxCollection gxws )
		{
			BusinessEventInstanceCollection businessEventInstances = new BusinessEventInstanceCollection( );
			foreach( PelnoDor.Programs.SdtWFSDTWorkitems_WFSDTWorkitem gxw in ToList( gxws ) )
			{
				BusinessEventInstance businessEventInstance = new BusinessEventInstance(context);
				LoadBusinessEventInstanceFromSdt( gxw , businessEventInstance );
				businessEventInstances.Add( businessEventInstance );
			}
			return businessEventInstances;
		}

		/// <summary>
		/// Filters while converting: a row is kept only when its Active flag is exactly 1. A source
		/// of five rows with two active gives two workitems, in source order.
		/// </summary>
		private WorkitemCollection LoadActiveWorkitemCollectionFromSdt( IGxCollection gxws )
		{
			WorkitemCollection workitems = new WorkitemCollection( );
			foreach( PelnoDor.Programs.SdtWFSDTWorkitems_WFSDTWorkitem gxw in ToList( gxws ) )
			{
				if (gxw.gxTpr_Active == 1) 
				{
					Workitem workitem = new Workitem(context);
					LoadWorkitemFromSdt( gxw , workitem );
					workitems.Add( workitem );
				}
			}
			return workitems;
		}
		/// <summary>
		/// The subject is trimmed before loading, so padding from the source does not reach
		/// ProcessInstance. The subprocess flag becomes true only for 1, and parent, parent
		/// workitem and owner are passed as they are.
		/// </summary>
		private void LoadProcessInstanceFromSdt( PelnoDor.Programs.SdtWFSDTProcessInstances_WFSDTProcessInstance gxpi , ProcessInstance processInstance )
		{
			processInstance.Load( gxpi.gxTpr_Id 
								  , gxpi.gxTpr_Subject.Trim()
								  , gxpi.gxTpr_Created 
								  , gxpi.gxTpr_Ended 
								  , gxpi.gxTpr_Warningtime 
								  , gxpi.gxTpr_Deadlinetime 
								  , gxpi.gxTpr_Priority 
								  , gxpi.gxTpr_State 
								  , gxpi.gxTpr_Processdefinitionid
								  , gxpi.gxTpr_Calendar
								  , gxpi.gxTpr_Subprocess == 1
								  , gxpi.gxTpr_Parent
								  , gxpi.gxTpr_Parentworkitem
								  , gxpi.gxTpr_Owner
								  , gxpi.gxTpr_Duration
								 );
		}

		/// <summary>
		/// Maps each process instance row. Listing, children and recursive children all use it.
		/// </summary>
		private ProcessInstanceCollection LoadProcessInstanceCollectionFromSdt( IGxCollection gxpis )
		{
			ProcessInstanceCollection instances = new ProcessInstanceCollection( );
			foreach( PelnoDor.Programs.SdtWFSDTProcessInstances_WFSDTProcessInstance gxpi in ToList( gxpis ) )
			{
				ProcessInstance instance = new ProcessInstance(context);
				LoadProcessInstanceFromSdt( gxpi , instance );
				instances.Add( instance );
			}
			return instances;
		}

		/// <summary>
		/// The restriction type code "I" becomes 1; any other code, including an empty one, becomes
		/// 0. Code and description are passed unchanged.
		/// </summary>
		private void LoadOrganizationalUnitDefinitionFromSdt( PelnoDor.Programs.SdtWFSDTRestrictionDefinitions_WFSDTRestrictionDefinition gxr, OrganizationalUnitDefinition OrganizationalUnitDefinition )
		{
			short type = 0;
			if (gxr.gxTpr_Type == "I")
				type = 1;
			OrganizationalUnitDefinition.Load ( gxr.gxTpr_Code , gxr.gxTpr_Description , type );
		}

		/// <summary>
		/// Same conversion as LoadOrganizationalUnitDefinitionFromSdt, including the "I" to 1 rule,
		/// applied to a RestrictionDefinition.
		/// </summary>
		private void LoadRestrictionDefinitionFromSdt( PelnoDor.Programs.SdtWFSDTRestrictionDefinitions_WFSDTRestrictionDefinition gxr, RestrictionDefinition RestrictionDefinition )
		{
			short type = 0;
			if (gxr.gxTpr_Type == "I")
				type = 1;
			RestrictionDefinition.Load ( gxr.gxTpr_Code , gxr.gxTpr_Description , type );
		}

		/// <summary>
		/// Builds one definition per restriction definition row, each with its type already turned
		/// into 0 or 1.
		/// </summary>
		private OrganizationalUnitDefinitionCollection LoadOrganizationalUnitDefinitionCollectionFromSdt( IGxCollection gxrs )
		{
			OrganizationalUnitDefinitionCollection coll = new OrganizationalUnitDefinitionCollection( );
			foreach( PelnoDor.Programs.SdtWFSDTRestrictionDefinitions_WFSDTRestrictionDefinition gxr in ToList( gxrs ) )
			{
				OrganizationalUnitDefinition OrganizationalUnitDefinition = new OrganizationalUnitDefinition(context);
				LoadOrganizationalUnitDefinitionFromSdt( gxr , OrganizationalUnitDefinition );
				coll.Add( OrganizationalUnitDefinition );
			}
			return coll;
		}

		/// <summary>
		/// Code carries the definition name and value carries the unit's name, the same layout
		/// ConvertFilterToGXFilter and OrganizationalUnitGetUsers use when sending a unit to the
		/// server.
		/// </summary>
		private void LoadOrganizationalUnitFromSdt( PelnoDor.Programs.SdtWFSDTRestrictions_WFSDTRestriction gxr, OrganizationalUnit OrganizationalUnit )
		{
			OrganizationalUnit.Load ( gxr.gxTpr_Code , gxr.gxTpr_Value , gxr.gxTpr_Description );
		}

		/// <summary>
		/// Creates one OrganizationalUnit per restriction row. User, process instance and list
		/// queries all return units through it.
		/// </summary>
		private OrganizationalUnitCollection LoadOrganizationalUnitCollectionFromSdt( IGxCollection gxrs )
		{
			OrganizationalUnitCollection coll = new OrganizationalUnitCollection( );
			foreach( PelnoDor.Programs.SdtWFSDTRestrictions_WFSDTRestriction gxr in ToList( gxrs ) )
			{
				OrganizationalUnit OrganizationalUnit = new OrganizationalUnit(context);
				LoadOrganizationalUnitFromSdt( gxr , OrganizationalUnit );
				coll.Add( OrganizationalUnit );
			}
			return coll;
		}

		/// <summary>
		/// Reuses the organizational unit conversion and hands the resulting list to
		/// RestrictionCollection's constructor. Restrictions and organizational units are thus
		/// built from the same SDT shape.
		/// </summary>
		private RestrictionCollection LoadRestrictionCollectionFromSdt( IGxCollection gxrs )
		{
			RestrictionCollection coll = new RestrictionCollection( LoadOrganizationalUnitCollectionFromSdt( gxrs ).ToList() );
			return coll;
		}

		/// <summary>
		/// Keeps only each restriction's value string and drops its code and description. A
		/// definition with values A and B gives a collection of "A" and "B".
		/// </summary>
		private StringCollection LoadStringCollectionFromOrganizationalUnitValuesSdt( IGxCollection gxrs )
		{
			StringCollection coll = new StringCollection( );
			foreach( PelnoDor.Programs.SdtWFSDTRestrictions_WFSDTRestriction gxr in ToList( gxrs ) )
			{
				coll.Add( gxr.gxTpr_Value );
			}
			return coll;
		}
		/// <summary>
		/// The typed foreach unboxes each element as short. An element boxed as another numeric
		/// type, for example int, throws InvalidCastException.
		/// </summary>
		private NumericCollection LoadNumericCollectionFromGXCollection( IGxCollection gxcol )
		{
			NumericCollection coll = new NumericCollection( );
			foreach( short gxr in ToList( gxcol ) )
			{
				coll.Add( gxr );
			}
			return coll;
		}

		/// <summary>
		/// The type checks run one after another with no else. A subclass instance first gets its
		/// specific Load, and then the last block calls the base Event.Load on the same object with
		/// the seven common fields. A plain Event skips every typed block and gets only the common
		/// load, and a null evnt gets nothing.
		/// </summary>
		private void LoadEventFromSdt( PelnoDor.Programs.SdtWFSDTEvents_WFSDTEvent gxevent , Event evnt )
		{
			if (evnt is StateChangeEvent)
			{
				StateChangeEvent stEvent = (StateChangeEvent)evnt;
				stEvent.Load( gxevent.gxTpr_Id 
							, gxevent.gxTpr_Timestamp
							, gxevent.gxTpr_Type 
							, gxevent.gxTpr_Source 
							, gxevent.gxTpr_Target 
							, gxevent.gxTpr_Arg 
							, gxevent.gxTpr_User 
							, gxevent.gxTpr_Oldstate 
							, gxevent.gxTpr_Newstate
						);
			}
			// Priority changes add the old and new priority to the common fields.
			if (evnt is PriorityChangeEvent)
			{
				PriorityChangeEvent prtEvent = (PriorityChangeEvent)evnt;
				prtEvent.Load( gxevent.gxTpr_Id 
							, gxevent.gxTpr_Timestamp 
							, gxevent.gxTpr_Type 
							, gxevent.gxTpr_Source 
							, gxevent.gxTpr_Target 
							, gxevent.gxTpr_Arg 
							, gxevent.gxTpr_User 
							, gxevent.gxTpr_Oldpriority 
							, gxevent.gxTpr_Newpriority
						);
			}
			// Assignment changes add the assignment type and the previously and newly assigned
			// entity.
			if (evnt is AssignmentChangeEvent)
			{
				AssignmentChangeEvent asgEvent = (AssignmentChangeEvent)evnt;
				asgEvent.Load( gxevent.gxTpr_Id 
							, gxevent.gxTpr_Timestamp 
							, gxevent.gxTpr_Type 
							, gxevent.gxTpr_Source 
							, gxevent.gxTpr_Target 
							, gxevent.gxTpr_Arg 
							, gxevent.gxTpr_User 
							, gxevent.gxTpr_Assignmenttype 
							, gxevent.gxTpr_Oldassignedentity 
							, gxevent.gxTpr_Newassignedentity
						);
			}
			// Data changes add the data item plus its old and new values.
			if (evnt is DataChangeEvent)
			{
				DataChangeEvent dtEvent = (DataChangeEvent)evnt;
				dtEvent.Load( gxevent.gxTpr_Id 
							, gxevent.gxTpr_Timestamp 
							, gxevent.gxTpr_Type 
							, gxevent.gxTpr_Source 
							, gxevent.gxTpr_Target 
							, gxevent.gxTpr_Arg 
							, gxevent.gxTpr_User 
							, gxevent.gxTpr_Data 
							, gxevent.gxTpr_Oldvalue 
							, gxevent.gxTpr_Newvalue
						);
			}
			if (evnt is ActionPerformedEvent)
			{
				ActionPerformedEvent apEvent = (ActionPerformedEvent)evnt;
				apEvent.Load( gxevent.gxTpr_Id 
							, gxevent.gxTpr_Timestamp 
							, gxevent.gxTpr_Type 
							, gxevent.gxTpr_Source 
							, gxevent.gxTpr_Target 
							, gxevent.gxTpr_Arg 
							, gxevent.gxTpr_User 
							, gxevent.gxTpr_Actionperformed 
							, gxevent.gxTpr_Arg
						);
			}
			// Runs for every non-null event after any typed block, so the common fields are set
			// last.
			if (evnt != null)
			{
				evnt.Load( gxevent.gxTpr_Id 
								, gxevent.gxTpr_Timestamp 
								, gxevent.gxTpr_Type 
								, gxevent.gxTpr_Source 
								, gxevent.gxTpr_Target 
								, gxevent.gxTpr_Arg 
								, gxevent.gxTpr_User 
							);
			}
		}

		/// <summary>
		/// Chooses the Event subclass from the numeric type before loading, so the type checks in
		/// LoadEventFromSdt pick the matching field set. An item with type 3 becomes a
		/// PriorityChangeEvent and receives old and new priority. Type 7 matches no case and
		/// becomes a plain Event with only the common fields.
		/// </summary>
		private EventCollection LoadEventCollectionFromSdt( IGxCollection gxcol )
		{
			EventCollection coll = new EventCollection( );
			foreach( PelnoDor.Programs.SdtWFSDTEvents_WFSDTEvent gxevent in ToList( gxcol ) )
			{
				Event evnt;
				switch (gxevent.gxTpr_Type) 
				{
					case 2: 
						evnt = new StateChangeEvent(context);
						break;
					case 3: 
						evnt = new PriorityChangeEvent(context);
						break;
					case 4: 
						evnt = new AssignmentChangeEvent(context);
						break;
					case 5: 
						evnt = new DataChangeEvent(context);
						break;
					case 40: 
						evnt = new ActionPerformedEvent(context);
						break;
					default: 
						evnt = new Event(context);
						break;
				}
				LoadEventFromSdt( gxevent , evnt );
				coll.Add( evnt );
			}
			return coll;
		}
		/// <summary>
		/// Document types are loaded from id, name, application extension and MIME type.
		/// </summary>
		private void LoadDocumentDefinitionFromSdt( PelnoDor.Programs.SdtWFSDTDocumentTypes_WFSDTDocumentType gxdoc , DocumentDefinition doc )
		{
			doc.Load(gxdoc.gxTpr_Id , gxdoc.gxTpr_Name , gxdoc.gxTpr_Applicationextension , gxdoc.gxTpr_Mimetype);
		}

		/// <summary>
		/// Maps each document type row to a DocumentDefinition. It is used by definition, activity
		/// and repository listings.
		/// </summary>
		private DocumentDefinitionCollection LoadDocumentDefinitionCollectionFromSdt( IGxCollection gxdocs )
		{
			DocumentDefinitionCollection docs = new DocumentDefinitionCollection( );
			foreach( PelnoDor.Programs.SdtWFSDTDocumentTypes_WFSDTDocumentType gxdoc in ToList( gxdocs ) )
			{
				DocumentDefinition doc = new DocumentDefinition(context);
				LoadDocumentDefinitionFromSdt( gxdoc , doc );
				docs.Add( doc );
			}
			return docs;
		}
		/// <summary>
		/// Only 1 is true; 0, 2 or -1 all give false.
		/// </summary>
		private bool ConvertGXBoolToBool( short gxbool )
		{
			return ( gxbool == 1 );
		}
		/// <summary>
		/// Inverse of ConvertGXBoolToBool: true becomes 1 and false 0, the form the setter
		/// procedures take.
		/// </summary>
		private short ConvertBoolToGXBool( bool b )
		{
			if (b) 
			{
				return 1;
			}
			return 0;
		}
		/// <summary>
		/// Translates an API filter into the SDT filter the list procedures read. A null filter
		/// gives an untouched new SDT, so the list runs with none of these criteria set. Related
		/// objects contribute only their keys or names, and each is checked for null before use.
		/// </summary>
		private PelnoDor.Programs.SdtWFSDTFilter ConvertFilterToGXFilter( Filter filter )
		{
			PelnoDor.Programs.SdtWFSDTFilter gxfilter = new PelnoDor.Programs.SdtWFSDTFilter( );
			if (filter != null) 
			{
				if (filter.Activity != null) 
				{
					gxfilter.gxTpr_Activityid = filter.Activity.Id;
					gxfilter.gxTpr_Processdefinitionid = filter.Activity.ProcessDefinitionId;
					gxfilter.gxTpr_Activityname = filter.Activity.Name;
				}
				// Runs after the Activity block. When both are set, the process definition id from
				// ProcessDefinition overwrites the one taken from the activity.
				if (filter.ProcessDefinition != null) 
				{
					gxfilter.gxTpr_Processdefinitionid = filter.ProcessDefinition.Id;
					gxfilter.gxTpr_Processdefinitionname = filter.ProcessDefinition.Name;
				}
				if (filter.ProcessInstance != null) 
				{
					gxfilter.gxTpr_Processinstanceid = filter.ProcessInstance.Id;
				}
				if (filter.DocumentDefinition != null) 
				{
					gxfilter.gxTpr_Documenttypeid = filter.DocumentDefinition.Id;
				}
				// A definition alone adds a restriction carrying only its code. A unit (below)
				// adds another restriction carrying code and value, so setting both sends two
				// entries.
				if (filter.OrganizationalUnitDefinition != null) 
				{
					PelnoDor.Programs.SdtWFSDTRestrictions_WFSDTRestriction restriction = new PelnoDor.Programs.SdtWFSDTRestrictions_WFSDTRestriction( );
					restriction.gxTpr_Code = filter.OrganizationalUnitDefinition.Name;
					gxfilter.gxTpr_Restrictions.Add( restriction );
				}
				if (filter.OrganizationalUnit != null) 
				{
					PelnoDor.Programs.SdtWFSDTRestrictions_WFSDTRestriction restriction = new PelnoDor.Programs.SdtWFSDTRestrictions_WFSDTRestriction( );
					restriction.gxTpr_Code = filter.OrganizationalUnit.OrganizationalUnitDefinitionName;
					restriction.gxTpr_Value = filter.OrganizationalUnit.Name;
					gxfilter.gxTpr_Restrictions.Add( restriction );
				}
				// Application data is matched through a one-item list holding the name and the
				// wanted value.
				if (filter.ApplicationDataName != string.Empty) 
				{
					PelnoDor.Programs.SdtWFSDTAppData_WFSDTAppDataItem appdata = new PelnoDor.Programs.SdtWFSDTAppData_WFSDTAppDataItem( );
					appdata.gxTpr_Name = filter.ApplicationDataName;
					appdata.gxTpr_Value = filter.ApplicationDataValue;
					gxfilter.gxTpr_Applicationdata.Add( appdata );
				}
				if (filter.Role != null) 
				{
					gxfilter.gxTpr_Roleid = filter.Role.Id;
				}
				// The same user id fills both the user and the author criteria.
				if (filter.User != null) 
				{
					gxfilter.gxTpr_Userid = filter.User.Id;
					gxfilter.gxTpr_Author = filter.User.Id;
				}
				// These scalar criteria are copied unconditionally, so whatever the filter holds
				// for an unset field is sent as it is.
				gxfilter.gxTpr_State = filter.State;
				gxfilter.gxTpr_Subject = filter.Subject;
				gxfilter.gxTpr_From = filter.From;
				gxfilter.gxTpr_To = filter.To;
				gxfilter.gxTpr_Createdfrom = filter.CreatedFrom;
				gxfilter.gxTpr_Createdto = filter.CreatedTo;
				gxfilter.gxTpr_Endedfrom = filter.EndedFrom;
				gxfilter.gxTpr_Endedto = filter.EndedTo;
				gxfilter.gxTpr_Priority = filter.Priority;
				gxfilter.gxTpr_Name = filter.Name;
				gxfilter.gxTpr_Eventtype = filter.EventType;
				gxfilter.gxTpr_Start = filter.Start;
				gxfilter.gxTpr_Limit = filter.Limit;
				// Warning is set to "Y" only when requested; otherwise the SDT keeps its initial
				// value. FilterLoad reads it back with the same "Y" rule.
				if (filter.WithWarning) 
				{
					gxfilter.gxTpr_Warning = "Y";
				}
				// Query is set only for a non-empty search text.
				if (filter.Search != String.Empty) 
				{
					gxfilter.gxTpr_Query = filter.Search;
				}
			}
			return gxfilter;
		}
		/// <summary>
		/// Maps the API's numeric sort codes to the order strings the list procedures take. Odd
		/// codes 1 to 37 are ascending and the next even code is the same key descending: 9 gives
		/// CREATED_ASC and 10 gives CREATED_DESC. Codes 40 and 41 add the ended key. Code 39 and
		/// any unknown code, such as 0 or 42, give an empty string.
		/// </summary>
		private string ConvertOrderToGXOrder( short order )
		{
			switch(order) 
			{
				case 1: 
					return "ID_ASC";
				case 2: 
					return "ID_DESC";
				case 3: 
					return "NAME_ASC";
				case 4: 
					return "NAME_DESC";
				case 5: 
					return "VERSION_ASC";
				case 6: 
					return "VERSION_DESC";
				case 7: 
					return "STATE_ASC";
				case 8: 
					return "STATE_DESC";
				case 9: 
					return "CREATED_ASC";
				case 10: 
					return "CREATED_DESC";
				case 11: 
					return "UPDATED_ASC";
				case 12: 
					return "UPDATED_DESC";
				case 13: 
					return "AUTHOR_ASC";
				case 14: 
					return "AUTHOR_DESC";
				case 15: 
					return "TYPE_ASC";
				case 16: 
					return "TYPE_DESC";
				case 17: 
					return "USER_ASC";
				case 18: 
					return "USER_DESC";
				case 19: 
					return "TIMESTAMP_ASC";
				case 20: 
					return "TIMESTAMP_DESC";
				case 21: 
					return "SUBJECT_ASC";
				case 22: 
					return "SUBJECT_DESC";
				case 23: 
					return "TARGET_ASC";
				case 24: 
					return "TARGET_DESC";
				case 25: 
					return "ACTIVITY_ASC";
				case 26: 
					return "ACTIVITY_DESC";
				case 27: 
					return "PROCESS_DEFINITION_ASC";
				case 28: 
					return "PROCESS_DEFINITION_DESC";
				case 29: 
					return "DOCUMENT_DEFINITION_ASC";
				case 30: 
					return "DOCUMENT_DEFINITION_DESC";
				case 31: 
					return "OBJECT_TYPE_DEFINITION_ASC";
				case 32: 
					return "OBJECT_TYPE_DEFINITION_DESC";
				case 33: 
					return "SOURCE_ASC";
				case 34: 
					return "SOURCE_DESC";
				case 35: 
					return "PRIORITY_ASC";
				case 36: 
					return "PRIORITY_DESC";
				case 37: 
					return "WITH_WARNING_ASC";
				case 38: 
					return "WITH_WARNING_DESC";
				case 39: 
					return "";
				case 40:
					return "ENDED_ASC";
				case 41:
					return "ENDED_DESC";
				default: 
					return string.Empty;
			}
		}
		/// <summary>
		/// Parses a "processInstanceId@name" key: "125@AMOUNT" gives instance 125 and name AMOUNT.
		/// A string without '@' makes split[1] throw IndexOutOfRangeException, and a non-numeric
		/// first part makes Int64.Parse throw FormatException.
		/// </summary>
		internal ApplicationData ConvertApplicationDataFromString( String arg )
		{
			String[] split = { String.Empty };
			split = arg.Split('@');
			long processInstanceId = Int64.Parse(split[0]);
			String name = split[1];
			return new ApplicationData(context, processInstanceId, name);
		}
		/// <summary>
		/// Parses "definition@name" into a unit handle. A string with no '@' has a single part, and
		/// null is returned. Anything after a second '@' is ignored.
		/// </summary>
		internal OrganizationalUnit ConvertOrganizationalUnitFromString( String arg )
		{
			String[] split = { String.Empty };
			split = arg.Split('@');
			if (split.Length > 1) 
			{
				String definition = split[0];
				String name = split[1];
				return new OrganizationalUnit(context, definition, name);
			}
			return null;
		}
		/// <summary>
		/// Parses "id@version": "42@3" gives id 42 and version 3. Without '@' both stay 0, and a
		/// DocumentInstance with id 0 and version 0 is still returned.
		/// </summary>
		internal DocumentInstance ConvertDocumentInstanceFromString( String arg )
		{
			long id = 0;
			int version = 0;
			String[] split = { String.Empty };
			split = arg.Split('@');
			if (split.Length > 1) 
			{
				id = Int64.Parse(split[0]);
				version = Int32.Parse(split[1]);
			}
			return new DocumentInstance(context, id, version);
		}
		/// <summary>
		/// Builds the "id@version" key that ConvertDocumentInstanceFromString parses and the
		/// document procedures take: id 42 and version 3 give "42@3".
		/// </summary>
		internal String ConvertDocumentInstanceToString( DocumentInstance doc )
		{
			String arg = doc.Id.ToString().Trim() + '@' + doc.Version.ToString().Trim();
			return arg;
		}
		/// <summary>
		/// Parses "processDefinitionId@activityId" as two shorts, e.g. "7@12". A value outside the
		/// short range throws OverflowException, and a string without '@' fails at split[1].
		/// </summary>
		internal Activity ConvertActivityFromString( String arg )
		{
			String[] split = { String.Empty };
			split = arg.Split('@');
			short processDefinitionId = Int16.Parse(split[0]);
			short activityId = Int16.Parse(split[1]);
			return new Activity(context, processDefinitionId, activityId);
		}
		/// <summary>
		/// Returns the value the rights procedure reports in access for this workitem. If the
		/// procedure throws GXInterop.Exception, the result is 0.
		/// </summary>
		internal short ContextCheckRights( Workitem workitem )		
		{
			try
			{
				short access =0;
				new PelnoDor.Programs.pwfcheckrights(context ).execute(  workitem.Id, out access ) ;
				return access;
			}
			catch(API.GXInterop.Exception ex)
			{
				return 0 ;
			}
		}
		/// <summary>
		/// Opens a server session for the user and password. session starts empty and is passed by
		/// reference, so the procedure can fill it. The connect is committed before the error code
		/// is returned.
		/// </summary>
		internal short ServerConnect( String user, String password, out String session )		
		{
			session = String.Empty;
			try
			{
				short errorCode =0;
				new PelnoDor.Programs.pwfdtserconnect(context ).execute( ref  session,  user,  password, out errorCode ) ;
				Commit( );
				return errorCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				// Rethrows as a new GXInterop.Exception holding only the message; the original
				// stack trace and inner exception are not carried over. Most handlers below follow
				// this pattern.
				throw new GXInterop.Exception(ex.Message);
			}
		}
		/// <summary>
		/// Returns the error code the procedure gives for the session. Nothing is written, so there
		/// is no Commit.
		/// </summary>
		internal short ServerValidateSession( String session )		
		{
			try
			{
				short errorCode =0;
				new PelnoDor.Programs.pwfvalidatesh(context ).execute(  session, out errorCode ) ;
				return errorCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		/// <summary>
		/// Returns the session check's error code and the user it reports. On a caught exception
		/// user is cleared before the message is rethrown.
		/// </summary>
		internal short ServerCheckSessionHandle( String session, out String user )		
		{
			try
			{
				short errorCode =0;
				new PelnoDor.Programs.pwfcsh(context ).execute(  session, out user, out errorCode ) ;
				return errorCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				user = null;
				throw new GXInterop.Exception(ex.Message);
			}
		}
		/// <summary>
		/// Sends the flag as 1 or 0 and commits. A GXInterop.Exception is caught and ignored, so
		/// this method returns normally either way.
		/// </summary>
		internal void ServerSetAutoCommit( String  session , bool autocommit)		
		{
			try
			{
				new PelnoDor.Programs.pwfdtsersetac(context ).execute(  session , ConvertBoolToGXBool(autocommit));
				Commit( );
			}
			catch(API.GXInterop.Exception ex)
			{
			}
		}
		/// <summary>
		/// Same shape as ServerSetAutoCommit: the flag goes as 1 or 0, the change is committed, and
		/// a caught GXInterop.Exception is ignored.
		/// </summary>
		internal void ServerSetAutoRebuildWorklists( String  session , bool autorebuild)		
		{
			try
			{
				new PelnoDor.Programs.pwfdtsersetrblwrklst(context ).execute(  session , ConvertBoolToGXBool(autorebuild));
				Commit( );
			}
			catch (API.GXInterop.Exception ex)
			{
			}
		}
		/// <summary>
		/// Loads all server preferences into Setting objects and returns 0 when it succeeds. On a
		/// caught exception settings is null and 0 is still returned, so a null collection, not the
		/// code, shows the failure.
		/// </summary>
		internal short ServerGetSettings( String session, out SettingCollection settings )		
		{
			try
			{
				IGxCollection gxsettings;
				new PelnoDor.Programs.pwfgetserverpreferences(context ).execute( out gxsettings ) ;
				settings = LoadSettingCollectionFromSdt( gxsettings );
				return 0 ;
			}
			catch(API.GXInterop.Exception ex)
			{
				settings = null;
				return 0 ;
			}
		}
		/// <summary>
		/// Wraps the single preference value with its id in a new Setting. setting is null from the
		/// start and stays null if the procedure throws, while 0 is returned either way.
		/// </summary>
		internal short ServerGetSettingById( String session, short id, out Setting setting )		
		{
			setting = null;
			try
			{
				String gxsetting="" ;
				new PelnoDor.Programs.pwfgetserverpreference(context ).execute(  session,  id, out gxsetting ) ;
				setting = new Setting(context, id, gxsetting);
				return 0 ;
			}
			catch(API.GXInterop.Exception ex)
			{
				return 0 ;
			}
		}

		//Operation methods
		internal short ServerListProcessDefinitions( String session, Filter filter, short order, out ProcessDefinitionCollection processDefinitions )		
		{
			// Pattern shared by the ServerList methods: convert filter and order, run the list
			// procedure, ignore the total count it also reports, and map the rows. The procedure's
			// error code is returned. On a caught GXInterop.Exception the collection is null and 0
			// is returned.
			try
			{
				long count;
				short ErrCode;
				PelnoDor.Programs.SdtWFSDTFilter gxfilter = ConvertFilterToGXFilter( filter);
				String gxorder = ConvertOrderToGXOrder( order);
				IGxCollection gxprcs;
				new PelnoDor.Programs.pwflistprocessdefinitions(context ).execute(  session,  gxfilter,  gxorder, out gxprcs, out count, out  ErrCode ) ;
				processDefinitions = LoadProcessDefinitionCollectionFromSdt( gxprcs );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				processDefinitions = null;
				return 0 ;
			}
		}
		internal short ServerListProcessInstances( String session, Filter filter, short order, out ProcessInstanceCollection processInstances )		
		{
			// Lists process instances with the converted filter and order. Each row's subject is
			// trimmed during loading.
			try
			{
				long count;
				short ErrCode;
				PelnoDor.Programs.SdtWFSDTFilter gxfilter = ConvertFilterToGXFilter( filter);
				String gxorder = ConvertOrderToGXOrder( order);
				IGxCollection gxpis;
				new PelnoDor.Programs.pwflistprocessinstances(context ).execute(  session,  gxfilter,  gxorder, out gxpis, out count, out ErrCode ) ;
				processInstances = LoadProcessInstanceCollectionFromSdt( gxpis );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				processInstances = null;
				return 0 ;
			}
		}
		internal short ServerListWorkitems( String session, Filter filter, short order, out WorkitemCollection workitems )		
		{
			// Lists workitems with the converted filter and order; every returned row is kept
			// whatever its Active flag.
			try
			{
				long count;
				short ErrCode;
				PelnoDor.Programs.SdtWFSDTFilter gxfilter = ConvertFilterToGXFilter( filter);
				String gxorder = ConvertOrderToGXOrder( order);
				IGxCollection gxw;
				new PelnoDor.Programs.pwflistworkitems(context ).execute(  session,  gxfilter,  gxorder, out gxw, out count, out ErrCode ) ;
				workitems = LoadWorkitemCollectionFromSdt( gxw );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				workitems = null;
				return 0 ;
			}
		}
		internal short ServerListBusinessEventInstances( String session, Filter filter, short order, out BusinessEventInstanceCollection businessEventInstances )		
		{
			// Reuses the workitem list procedure. Activitycls is set to "E" on the converted
			// filter, and each row is mapped to a BusinessEventInstance instead of a Workitem.
			try
			{
				long count;
				short ErrCode;
				PelnoDor.Programs.SdtWFSDTFilter gxfilter = ConvertFilterToGXFilter( filter);
				gxfilter.gxTpr_Activitycls = "E";
				String gxorder = ConvertOrderToGXOrder( order);
				IGxCollection gxw;
				new PelnoDor.Programs.pwflistworkitems(context ).execute(  session,  gxfilter,  gxorder, out gxw, out count, out ErrCode ) ;    
				businessEventInstances = LoadBusinessEventInstanceCollectionFromSdt( gxw );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				businessEventInstances = null;
				return 0 ;
			}
		}
		internal short ServerListActivities( String session, Filter filter, short order, out ActivityCollection activities )		
		{
			// Lists activities. Each row becomes an Activity with its seven flags turned into
			// booleans.
			try
			{
				long count;
				short ErrCode;
				PelnoDor.Programs.SdtWFSDTFilter gxfilter = ConvertFilterToGXFilter( filter);
				String gxorder = ConvertOrderToGXOrder( order);
				IGxCollection gxacts;
				new PelnoDor.Programs.pwflistactivities(context ).execute(  session,  gxfilter,  gxorder, out gxacts, out count, out ErrCode ) ;
				activities = LoadActivityCollectionFromSdt( gxacts );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				activities = null;
				return 0 ;
			}
		}
		internal short ServerListApplications( String session, Filter filter, short order, out ApplicationCollection applications )		
		{
			// Lists applications through the converted filter and order and maps each row to an
			// Application.
			try
			{
				long count;
				short ErrCode;
				PelnoDor.Programs.SdtWFSDTFilter gxfilter = ConvertFilterToGXFilter( filter);
				String gxorder = ConvertOrderToGXOrder( order);
				IGxCollection gxapps;
				new PelnoDor.Programs.pwflistapplications(context ).execute(  session,  gxfilter,  gxorder, out gxapps, out count, out ErrCode ) ;
				applications = LoadApplicationCollectionFromSdt( gxapps );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				applications = null;
				return 0 ;
			}
		}
		internal short ServerListBusinessEvents( String session, Filter filter, short order, out BusinessEventCollection bEvents )		
		{
			// Same activity list procedure as ServerListActivities, narrowed by Activitycls "E"
			// and mapped to BusinessEvent objects with their five extra fields.
			try
			{
				long count;
				short ErrCode;
				PelnoDor.Programs.SdtWFSDTFilter gxfilter = ConvertFilterToGXFilter( filter);
				gxfilter.gxTpr_Activitycls = "E";
				String gxorder = ConvertOrderToGXOrder( order);
				IGxCollection gxacts;
				new PelnoDor.Programs.pwflistactivities(context ).execute(  session,  gxfilter,  gxorder, out gxacts, out count, out ErrCode ) ;
				bEvents = LoadBusinessEventCollectionFromSdt( gxacts );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				bEvents = null;
				return 0 ;
			}
		}
		internal short ServerListCalendars( String session, Filter filter, short order, out CalendarCollection calendars )		
		{
			// Lists calendars. Each calendar holds only id, name and description.
			try
			{
				long count;
				short ErrCode;
				PelnoDor.Programs.SdtWFSDTFilter gxfilter = ConvertFilterToGXFilter( filter);
				String gxorder = ConvertOrderToGXOrder( order);
				IGxCollection gxcals;
				new PelnoDor.Programs.pwflistcalendars(context ).execute(  session,  gxfilter,  gxorder, out gxcals, out count, out ErrCode ) ;
				calendars = LoadCalendarCollectionFromSdt( gxcals );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				calendars = null;
				return 0 ;
			}
		}
		internal short ServerListConnectedUsers( String session, Filter filter, short order, out UserCollection users )		
		{
			// Lists the connected users with the converted filter and order.
			try
			{
				long count;
				short ErrCode;
				PelnoDor.Programs.SdtWFSDTFilter gxfilter = ConvertFilterToGXFilter( filter);
				String gxorder = ConvertOrderToGXOrder( order);
				IGxCollection gxUsers;
				new PelnoDor.Programs.pwflistconnectedusers(context ).execute(  session,  gxfilter,  gxorder, out gxUsers, out count, out ErrCode ) ;
				users = LoadUserCollectionFromSdt( gxUsers );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				users = null;
				return 0 ;
			}
		}
		internal short ServerGetActivityByName( String session, String name, out Activity activity )		
		{
			// Looks the activity up by name. The procedure reports both the activity id, as int
			// and cast to short here, and its process definition id, which together form the
			// Activity handle.
			try
			{
				short ErrCode1;
				int activityid;
				short processDefinitionId;
				new PelnoDor.Programs.pwfgetactivitybyname(context ).execute(  "", name, out activityid, out processDefinitionId, out ErrCode1 ) ;
				activity = new Activity(context, processDefinitionId , (short)activityid);
				return ErrCode1 ;
			}
			catch(API.GXInterop.Exception ex)
			{
				activity = null;
				return 0 ;
			}
		}
		internal short ServerGetActivityByGUID( String session, String guid, out Activity activity )		
		{
			// Looks the activity up by GUID alone. The procedure also reports the owning process
			// definition, which the handle needs.
			try
			{
				short ErrCode;
				int activityid;
				short processDefinitionId;
				new PelnoDor.Programs.pwfgetactivitybyguid(context ).execute(  guid, out activityid, out processDefinitionId, out ErrCode ) ;
				// The Activity constructor receives the process definition id first and the
				// activity id second.
				activity = new Activity(context, processDefinitionId , (short)activityid);
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				activity = null;
				return 0 ;
			}
		}
		internal short ServerGetProcessDefinitionByName( String session, String name, out ProcessDefinition processDefinition )		
		{
			// Only the id returned by the name lookup is passed to the new ProcessDefinition; this
			// method fills no other fields.
			try
			{
				short ErrCode;
				int processDefinitionId;
				new PelnoDor.Programs.pwfdtsergetprcdefbyname(context ).execute(  session,  name, out processDefinitionId, out ErrCode ) ;
				processDefinition = new ProcessDefinition(context, processDefinitionId );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				processDefinition = null;
				return 0 ;
			}
		}
		internal short ServerGetProcessDefinitionByGUID( String session, String guid, out ProcessDefinition processDefinition )		
		{
			// Resolves a GUID to a process definition id and wraps it. The error code tells
			// whether the lookup succeeded.
			try
			{
				short ErrCode;
				int processDefinitionId;
				new PelnoDor.Programs.pwfdtsergetprcdefbyguid(context ).execute(  session,  guid, out processDefinitionId, out ErrCode ) ;
				processDefinition = new ProcessDefinition(context, processDefinitionId );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				processDefinition = null;
				return 0 ;
			}
		}
		internal short ServerGetProcessInstanceBySubject( String session, String subject, out ProcessInstance processInstance )		
		{
			// Resolves a subject to one process instance id and returns a handle holding only that
			// id.
			try
			{
				short ErrCode;
				long processInstanceId;
				new PelnoDor.Programs.pwfdtsergetprcinstbysub(context ).execute(  session,  subject, out processInstanceId, out ErrCode ) ;
				processInstance = new ProcessInstance(context, processInstanceId );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				processInstance = null;
				return 0 ;
			}
		}
		internal short ServerGetCalendarByName( String session, String name, out Calendar calendar )		
		{
			try
			{
				short ErrCode;
				new PelnoDor.Programs.pwfdtsergetcalbyname(context ).execute(  session,  name, out ErrCode ) ;
				calendar = new Calendar (context, ErrCode ); 
				return 0 ;
			}
			catch(API.GXInterop.Exception ex)
			{
				calendar = null;
				return 0 ;
			}
		}
		internal short OMListUsers( String session, Filter filter, short order, out UserCollection users )		
		{
			// Unlike the ServerList methods, the OM methods rethrow a caught GXInterop.Exception
			// instead of returning a null collection and 0.
			try
			{
				long count;
				short ErrCode;
				PelnoDor.Programs.SdtWFSDTFilter gxfilter = ConvertFilterToGXFilter( filter);
				String gxorder = ConvertOrderToGXOrder( order);
				IGxCollection gxUsers;
				new PelnoDor.Programs.pwflistusers(context ).execute(  session,  gxfilter,  gxorder, out gxUsers, out count, out ErrCode ) ;
				users = LoadUserCollectionFromSdt( gxUsers );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short OMListRoles( String session, Filter filter, short order, out RoleCollection roles )		
		{
			// Lists roles through the converted filter and order; each role holds its id and name.
			try
			{
				long count;
				short ErrCode;
				PelnoDor.Programs.SdtWFSDTFilter gxfilter = ConvertFilterToGXFilter( filter);
				String gxorder = ConvertOrderToGXOrder( order);
				IGxCollection gxRoles;
				new PelnoDor.Programs.pwflistroles(context ).execute(  session,  gxfilter,  gxorder, out gxRoles, out count, out ErrCode ) ;
				roles = LoadRoleCollectionFromSdt( gxRoles );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short OMListApplicationRoles( String session, Filter filter, short order, out RoleCollection roles )		
		{
			// Same role mapping as OMListRoles, fed from the application role list procedure.
			try
			{
				long count;
				short ErrCode;
				PelnoDor.Programs.SdtWFSDTFilter gxfilter = ConvertFilterToGXFilter( filter);
				String gxorder = ConvertOrderToGXOrder( order);
				IGxCollection gxRoles;
				new PelnoDor.Programs.pwflistapplicationroles(context ).execute(  session,  gxfilter,  gxorder, out gxRoles, out count, out ErrCode ) ;
				roles = LoadRoleCollectionFromSdt( gxRoles );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short OMListOrganizationalUnits( String session, Filter filter, short order, out OrganizationalUnitCollection OrganizationalUnits )		
		{
			// Lists organizational units from restriction rows, with code as definition name and
			// value as unit name.
			try
			{
				long count;
				short ErrCode;
				PelnoDor.Programs.SdtWFSDTFilter gxfilter = ConvertFilterToGXFilter( filter);
				String gxorder = ConvertOrderToGXOrder( order);
				IGxCollection gxrs;
				new PelnoDor.Programs.pwflistrestrictions(context ).execute(  session,  gxfilter,  gxorder, out gxrs, out count, out ErrCode ) ;
				OrganizationalUnits = LoadOrganizationalUnitCollectionFromSdt( gxrs );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short OMListOrganizationalUnitDefinitions( String session, Filter filter, short order, out OrganizationalUnitDefinitionCollection OrganizationalUnitDefinitions )		
		{
			// Lists organizational unit definitions. Each definition's "I" type code becomes 1 and
			// any other code becomes 0.
			try
			{
				long count;
				short ErrCode;
				PelnoDor.Programs.SdtWFSDTFilter gxfilter = ConvertFilterToGXFilter( filter);
				String gxorder = ConvertOrderToGXOrder( order);
				IGxCollection gxrs;
				new PelnoDor.Programs.pwflistrestrictiondefinitions(context ).execute(  session,  gxfilter,  gxorder, out gxrs, out count, out ErrCode ) ;
				OrganizationalUnitDefinitions = LoadOrganizationalUnitDefinitionCollectionFromSdt( gxrs );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short OMAddUser( String session, String id, String name, String email, String password, out User user )		
		{
			// The literal 1 is passed between email and password as a fixed argument. The new
			// user's id comes back from the procedure, and the addition is committed before the
			// User handle is built from it.
			try
			{
				short ErrCode;
				String userId;
				new PelnoDor.Programs.pwfdtomadduser(context ).execute(  session,  id,  name,  email,  1,  password, out userId, out ErrCode ) ;
				Commit( );
				user = new User( context, userId );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short OMRemoveUser( String session, String id )		
		{
			// Removes the user by id and commits.
			try
			{
				short ErrCode;
				new PelnoDor.Programs.pwfdtomremuser(context ).execute(  session,  id, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short OMRemoveRole( String session, int id )		
		{
			// Deletes the role by its numeric id and commits.
			try
			{
				short ErrCode;
				new PelnoDor.Programs.pwfdelrole(context ).execute(  session,  id, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short OMAddRole( String session, String name, out Role role )		
		{
			// Commits before building the Role from the id the procedure assigned.
			try
			{
				short ErrCode;
				int roleId;
				new PelnoDor.Programs.pwfdtomaddrole(context ).execute(  session,  name, out roleId, out ErrCode ) ;
				Commit( );
				role = new Role(context, roleId);
				return ErrCode ;
			}
			catch (API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short OMAddOrganizationalUnitDefinition( String session, String name, String description, short type, out OrganizationalUnitDefinition OrganizationalUnitDefinition )		
		{
			// type is passed through unchanged. The definition handle is built from the
			// restriction id the procedure returns.
			try
			{
				short ErrCode;
				String rstId;
				new PelnoDor.Programs.pwfdtomaddrstdef(context ).execute(  session,  name,  description,  type, out rstId, out ErrCode ) ;
				Commit( );
				OrganizationalUnitDefinition = new OrganizationalUnitDefinition(context, rstId);
				return ErrCode ;
			}
			catch (API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short OMRemoveOrganizationalUnitDefinition( String session, String name )		
		{
			// Removes the definition identified by its name and commits.
			try
			{
				short ErrCode;
				new PelnoDor.Programs.pwfdelrst(context ).execute(  session,  name, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch (API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short OMAddOrganizationalUnit( String session, String definition, String name, String description, out OrganizationalUnit OrganizationalUnit )		
		{
			// Creates the unit under the given definition and commits. The handle is built from
			// the caller's definition and name.
			try
			{
				short ErrCode;
				String rstId;
				new PelnoDor.Programs.pwfdtomaddrst(context ).execute(  session,  definition,  name,  description, out rstId, out ErrCode ) ;
				Commit( );
				OrganizationalUnit = new OrganizationalUnit(context, definition, name);
				return ErrCode ;
			}
			catch (API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short OMRemoveOrganizationalUnit( String session, String definition, String name )		
		{
			// Removes the unit identified by definition and name and commits.
			try
			{
				short ErrCode;
				new PelnoDor.Programs.pwfdelrstval(context ).execute(  session,  definition,  name, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch (API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short OMGetUserById( String session, String id, out User user )		
		{
			// Resolves the id through the procedure and builds the User from the id it returns.
			try
			{
				short ErrCode;
				String userId;
				new PelnoDor.Programs.pwfdtomgetusrbyid(context ).execute(  session,  id, out userId, out ErrCode ) ;
				user = new User(context, userId);
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short OMGetUserByName( String session, String name, out User user )		
		{
			// Resolves a user name to an id and wraps that id in a User handle.
			try
			{
				short ErrCode;
				String userId;
				new PelnoDor.Programs.pwfdtomgetusrbyname(context ).execute(  session,  name, out userId, out ErrCode ) ;
				user = new User(context, userId);
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short OMGetRoleById( String session, int id, out Role role )		
		{
			// Resolves a role id through the procedure; the Role is built from the id the
			// procedure returns.
			try
			{
				short ErrCode;
				int roleId;
				new PelnoDor.Programs.pwfdtomgetrolbyid(context ).execute(  session,  id, out roleId, out ErrCode ) ;
				role = new Role(context, roleId);
				return ErrCode ;
			}
			catch (API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short OMGetRoleByName( String session, String name, out Role role )		
		{
			// Resolves a role name to its numeric id and wraps it.
			try
			{
				short ErrCode;
				int roleId;
				new PelnoDor.Programs.pwfdtomgetrolbyname(context ).execute(  session,  name, out roleId, out ErrCode ) ;
				role = new Role(context, roleId);
				return ErrCode ;
			}
			catch (API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short OMGetRoleByGUID( String session, String guid, out Role role )		
		{
			// Resolves a role GUID to its numeric id and wraps it.
			try
			{
				short ErrCode;
				int roleId;
				new PelnoDor.Programs.pwfdtomgetrolbyguid(context ).execute(  session,  guid, out roleId, out ErrCode ) ;
				role = new Role(context, roleId);
				return ErrCode ;
			}
			catch (API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short OMGetOrganizationalUnitDefinitionByName( String session, String name, out OrganizationalUnitDefinition organizationalUnitDefinition )		
		{
			// Resolves a definition name to the restriction id used to build the handle.
			try
			{
				short ErrCode;
				String rstId;
				new PelnoDor.Programs.pwfdtomgetrstdefbyname(context ).execute(  session,  name, out rstId, out ErrCode ) ;
				organizationalUnitDefinition = new OrganizationalUnitDefinition(context, rstId);
				return ErrCode ;
			}
			catch (API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short OMGetOrganizationalUnitByName( String session, String definition, String name, out OrganizationalUnit organizationalUnit )		
		{
			// The procedure returns a "definition@name" string.
			// ConvertOrganizationalUnitFromString turns it into a handle, or into null when it has
			// no '@'.
			try
			{
				short ErrCode;
				String rstlocal;
				new PelnoDor.Programs.pwfdtomgetrstbyname(context ).execute(  session,  definition,  name, out rstlocal, out ErrCode ) ;
				organizationalUnit = ConvertOrganizationalUnitFromString(rstlocal);
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short ProcessDefinitionLoad( ProcessDefinition process )		
		{
			// Fills the given ProcessDefinition in place from the fetched row and returns the
			// procedure's error code. The procedure's session argument is sent as an empty string,
			// as in the other load and get calls below.
			try
			{
				short ErrCode;
				PelnoDor.Programs.SdtWFSDTProcessDefinitions_WFSDTProcessDefinition gxprcs;
				new PelnoDor.Programs.pwfgetprocessdefinition(context ).execute( "" , process.Id, out gxprcs, out ErrCode ) ;
				LoadProcessDefinitionFromSdt( gxprcs, process);
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal AttributeCollection ProcessDefinitionGetAttributes( ProcessDefinition process )		
		{
			// Returns the definition's extended attributes as name/value pairs. The procedure's
			// error code is not returned, so only an exception reports failure.
			try
			{
				short ErrCode;
				IGxCollection gxatts;
				new PelnoDor.Programs.pwfgetprocessdefinitionattributes(context ).execute(  "" ,  process.Id, out gxatts, out ErrCode ) ;
				AttributeCollection atts = LoadAttributeCollectionFromSdt( gxatts );
				return atts;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal ActivityCollection ProcessDefinitionGetActivities( ProcessDefinition process )		
		{
			// Returns every activity of the definition, mapped with LoadActivityCollectionFromSdt.
			try
			{
				short ErrCode;
				IGxCollection gxacts;
				new PelnoDor.Programs.pwfgetprocessdefinitionactivities(context ).execute(  "" ,  process.Id, out gxacts, out ErrCode ) ;
				ActivityCollection acts = LoadActivityCollectionFromSdt( gxacts );
				return acts;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal BusinessEventCollection ProcessDefinitionGetBusinessEvents( ProcessDefinition process )		
		{
			// Returns the definition's business events as BusinessEvent objects, including their
			// event-specific fields.
			try
			{
				short ErrCode;
				IGxCollection gxacts;
				new PelnoDor.Programs.pwfgetprocessdefinitionbusinessevents(context ).execute(  "" ,  process.Id, out gxacts, out ErrCode ) ;
				BusinessEventCollection acts = LoadBusinessEventCollectionFromSdt( gxacts );
				return acts;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short ProcessDefinitionChangeState( ProcessDefinition process, String state )		
		{
			// state is passed as given, and the change is committed.
			try
			{
				short ErrCode;
				new PelnoDor.Programs.pwfdtprcchgstate(context ).execute(  process.Id,  state, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short ProcessDefinitionCreateInstance( ProcessDefinition processDefinition, out ProcessInstance processInstance )		
		{
			// Creates an instance of this definition and commits before wrapping the new instance
			// id in a handle.
			try
			{
				short ErrCode;
				long processInstanceId;
				new PelnoDor.Programs.pwfdtprccreateinstance(context ).execute(  processDefinition.Id, out processInstanceId, out ErrCode ) ;
				Commit( );
				processInstance = new ProcessInstance( context, processInstanceId );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short ProcessDefinitionEnable( ProcessDefinition process )		
		{
			// Enables the definition by id and commits.
			try
			{
				short ErrCode;
				new PelnoDor.Programs.pwfdtprcenable(context ).execute(  process.Id, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short ProcessDefinitionDisable( ProcessDefinition process )		
		{
			// Disables the definition by id and commits.
			try
			{
				short ErrCode;
				new PelnoDor.Programs.pwfdtprcdisable(context ).execute(  process.Id, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short ProcessDefinitionGetActivityById( ProcessDefinition process, short id, out Activity activity )		
		{
			// The procedure answers with a "processDefinitionId@activityId" string, which
			// ConvertActivityFromString parses into a handle.
			try
			{
				short ErrCode;
				String gxactivity;
				new PelnoDor.Programs.pwfdtprcgetactbyid(context ).execute(  process.Id,  id, out gxactivity, out ErrCode ) ;
				activity = ConvertActivityFromString(gxactivity);
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short ProcessDefinitionGetActivityByName( ProcessDefinition process, String name, out Activity activity )		
		{
			// Same as the by-id lookup, but keyed by activity name within this definition.
			try
			{
				short ErrCode;
				String gxactivity;
				new PelnoDor.Programs.pwfdtprcgetactbyname(context ).execute(  process.Id,  name, out gxactivity, out ErrCode ) ;
				activity = ConvertActivityFromString(gxactivity);
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal AttributeCollection ProcessDefinitionGetExtendedAttributes( ProcessDefinition process )		
		{
			// Fetches the definition's extended attributes and returns them as name/value pairs.
			try
			{
				short ErrCode;
				IGxCollection gxatts;
				new PelnoDor.Programs.pwfgetprocessdefinitionattributes(context ).execute(  "" ,  process.Id, out gxatts, out ErrCode ) ;
				AttributeCollection atts = LoadAttributeCollectionFromSdt( gxatts );
				return atts;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal DocumentDefinitionCollection ProcessDefinitionGetDocumentDefinitions( ProcessDefinition process )		
		{
			// Builds a filter holding only the process definition id and asks the document type
			// list for it.
			try
			{
				short ErrCode;
				IGxCollection gxdocs;
				PelnoDor.Programs.SdtWFSDTFilter gxfilter = new PelnoDor.Programs.SdtWFSDTFilter( );
				gxfilter.gxTpr_Processdefinitionid = process.Id;
				new PelnoDor.Programs.pwflistdocumenttypes(context ).execute(  "" ,  gxfilter, out gxdocs, out ErrCode ) ;
				DocumentDefinitionCollection docs = LoadDocumentDefinitionCollectionFromSdt( gxdocs );
				return docs;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal ApplicationDataDefinitionCollection ProcessDefinitionGetApplicationDataDefinitions( ProcessDefinition process )		
		{
			// Fetches the definition's data definitions and loads each one, including its constant
			// flag and value.
			try
			{
				PelnoDor.Programs.SdtWFSDTFilter gxfilter = new PelnoDor.Programs.SdtWFSDTFilter( );
				short ErrCode;
				IGxCollection gxAppData;
				new PelnoDor.Programs.pwfgetapplicationdatadefinitions(context ).execute(  "" ,   process.Id, out gxAppData, out ErrCode ) ;
				ApplicationDataDefinitionCollection appDataCollection = LoadApplicationDataDefinitionCollectionFromSdt( gxAppData );
				return appDataCollection;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal void ApplicationLoad( Application application )		
		{
			// Fetches by the application's GUID and refills the same Application object.
			try
			{
				short ErrCode;
				PelnoDor.Programs.SdtWFSDTApplication gxapplication;
				new PelnoDor.Programs.pwfgetapplication(context ).execute(  "",  application.GUID, out gxapplication, out ErrCode ) ;
				LoadApplicationFromSdt( gxapplication, application );
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal ApplicationParameterCollection ApplicationGetParameters( Application application )		
		{
			// Each parameter is loaded with this application's GUID, as
			// LoadApplicationParameterFromSdt requires.
			try
			{
				PelnoDor.Programs.SdtWFSDTFilter gxfilter = new PelnoDor.Programs.SdtWFSDTFilter( );
				short ErrCode;
				IGxCollection gxparms;
				new PelnoDor.Programs.pwfgetapplicationparameters(context ).execute(  "" ,  application.GUID, out gxparms, out ErrCode ) ;
				ApplicationParameterCollection coll = LoadApplicationParameterCollectionFromSdt( application , gxparms ); 
				return coll;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal ApplicationParameterMappingCollection ActivityApplicationGetParameterMappings( ActivityApplication application )		
		{
			// The mapping lookup is keyed by process definition, activity and application GUID,
			// the same values copied into each mapping.
			try
			{
				short ErrCode;
				IGxCollection gxmaps;
				new PelnoDor.Programs.pwfgetactivityapplicationparametermappings(context ).execute(  "", application.ProcessDefinitionId, application.ActivityId, application.GUID, out gxmaps, out ErrCode ) ;
				ApplicationParameterMappingCollection coll = LoadApplicationParameterMappingCollectionFromSdt( application , gxmaps ); 
				return coll;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal DynamicFormFieldMappingCollection ActivityApplicationGetDynamicFieldMappings( ActivityApplication application )		
		{
			// Adds the application version to the key, matching the version stored in each field
			// mapping.
			try
			{
				short ErrCode;
				IGxCollection gxmaps;
				new PelnoDor.Programs.pwfgetactivitydynamicapplicationfieldmappings(context ).execute(  "", application.ProcessDefinitionId, application.ActivityId, application.GUID, application.Version, out gxmaps, out ErrCode ) ;
				DynamicFormFieldMappingCollection coll = LoadDynamicFormFieldMappingCollectionFromSdt( application , gxmaps ); 
				return coll;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal void ActivityLoad( Activity activity )		
		{
			// Refills the activity in place from the task fetched by process definition id and
			// activity id.
			try
			{
				short ErrCode;
				PelnoDor.Programs.SdtWFSDTTasks_WFSDTTask gxact;
				new PelnoDor.Programs.pwfgetactivity(context ).execute(  "",  activity.ProcessDefinitionId,  activity.Id, out gxact, out ErrCode ) ;
				LoadActivityFromSdt( gxact , activity );
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal RoleCollection ActivityGetRoles( Activity activity )		
		{
			// Lists the roles assigned to the activity.
			try
			{
				short ErrCode;
				IGxCollection gxroles;
				new PelnoDor.Programs.pwfgetactivityroles(context ).execute(  "",  activity.ProcessDefinitionId,  activity.Id, out gxroles, out ErrCode ) ;
				RoleCollection roles = LoadRoleCollectionFromSdt( gxroles );
				return roles;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal AttributeCollection ActivityGetExtendedAttributes( Activity activity )		
		{
			// Fetches the activity's extended attributes by process definition and activity id.
			try
			{
				short ErrCode;
				IGxCollection gxatts;
				new PelnoDor.Programs.pwfgetactivityattributes(context ).execute(  "" ,  activity.ProcessDefinitionId,  activity.Id, out gxatts, out ErrCode ) ;
				AttributeCollection atts = LoadAttributeCollectionFromSdt( gxatts );
				return atts;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal DocumentDefinitionCollection ActivityGetDocumentDefinitions( Activity activity )		
		{
			// The filter carries both the process definition and the activity ids.
			try
			{
				short ErrCode;
				IGxCollection gxdocs;
				PelnoDor.Programs.SdtWFSDTFilter gxfilter = new PelnoDor.Programs.SdtWFSDTFilter( );
				gxfilter.gxTpr_Processdefinitionid = activity.ProcessDefinitionId;
				gxfilter.gxTpr_Activityid = activity.Id;
				new PelnoDor.Programs.pwflistdocumenttypes(context ).execute(  "" ,  gxfilter, out gxdocs, out ErrCode ) ;
				DocumentDefinitionCollection docs = LoadDocumentDefinitionCollectionFromSdt( gxdocs );
				return docs;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short ActivityGetDocumentDefinitionAllowedActions( Activity activity, DocumentDefinition document, bool required, out NumericCollection actions )		
		{
			// required is sent as 1 or 0; the result holds short action codes.
			try
			{
				PelnoDor.Programs.SdtWFSDTFilter gxfilter = new PelnoDor.Programs.SdtWFSDTFilter( );
				short ErrCode;
				IGxCollection gxactions;
				new PelnoDor.Programs.pwflistdocumentallowedactions(context ).execute(  "" ,  activity.ProcessDefinitionId,  activity.Id,  document.Id,  required ? (short) 1 : (short) 0, out gxactions, out ErrCode ) ;
				actions = LoadNumericCollectionFromGXCollection(gxactions);
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short ProcessDefinitionGetDocumentDefinitionAllowedActions( ProcessDefinition process, DocumentDefinition document, out NumericCollection actions )		
		{
			// Passes 0 for both the activity and the required flag, leaving only the process
			// definition and the document as keys.
			try
			{
				PelnoDor.Programs.SdtWFSDTFilter gxfilter = new PelnoDor.Programs.SdtWFSDTFilter( );
				short ErrCode;
				IGxCollection gxactions;
				new PelnoDor.Programs.pwflistdocumentallowedactions(context ).execute(  "" ,  process.Id, (short) 0,  document.Id, (short) 0, out gxactions, out ErrCode ) ;
				actions = LoadNumericCollectionFromGXCollection(gxactions);
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short ActivityGetPropertyValue( Activity activity, String propertyName, out String value )		
		{
			// value comes straight from the procedure for the named property.
			try
			{
				short ErrCode;
				new PelnoDor.Programs.pwfgetpropertyvalue(context ).execute(  activity.ProcessDefinitionId,  activity.Id,  propertyName, out value, out ErrCode ) ;
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal ActivityCollection ActivityGetSuccessiveActivities( Activity activity, String routeType )		
		{
			// routeType is passed through unchanged to select which successors are returned.
			try
			{
				short ErrCode;
				IGxCollection gxacts;
				new PelnoDor.Programs.pwfgetsuccesiveactivities(context ).execute(  "" ,  activity.ProcessDefinitionId,  activity.Id,  routeType, out gxacts, out ErrCode ) ;
				ActivityCollection acts = LoadActivityCollectionFromSdt( gxacts );
				return acts;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal BusinessEventCollection ActivityGetAttachedBusinessEvents( Activity activity )		
		{
			// Lists the business events attached to this activity.
			try
			{
				short ErrCode;
				IGxCollection gxacts;
				new PelnoDor.Programs.pwfgetactivityattachedbusinessevents(context ).execute(  "" ,  activity.ProcessDefinitionId,  activity.Id, out gxacts, out ErrCode ) ;
				BusinessEventCollection acts = LoadBusinessEventCollectionFromSdt( gxacts );
				return acts;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short ActivityAddRole( Activity activity, Role role )		
		{
			// Assigns the role by its id and commits.
			try
			{
				short ErrCode;
				new PelnoDor.Programs.pwfactivityassignrole(context ).execute(  activity.ProcessDefinitionId,  activity.Id,  role.Id, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short ActivityRemoveRole( Activity activity, Role role )		
		{
			// Unassigns the role by its id and commits.
			try
			{
				short ErrCode;
				new PelnoDor.Programs.pwfactivityunassignrole(context ).execute(  activity.ProcessDefinitionId,  activity.Id,  role.Id, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal ActivityApplicationCollection ActivityGetApplications( Activity activity )		
		{
			// Lists every application link of the activity, each with its six key values.
			try
			{
				short ErrCode;
				IGxCollection gxapps;
				new PelnoDor.Programs.pwfgetactivityapplications(context ).execute(  "" ,  activity.ProcessDefinitionId,  activity.Id, out gxapps, out ErrCode ) ;
				ActivityApplicationCollection apps = LoadActivityApplicationCollectionFromSdt( gxapps );
				return apps;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short ActivityGetApplication( Activity activity, String platform, String type, out ActivityApplication app )		
		{
			// app is created from the activity's own context before the call and filled by
			// LoadActivityApplicationFromSdt. platform and type choose which application is
			// returned.
			app = new ActivityApplication( activity.GXContext);
			try
			{
				short ErrCode;
				PelnoDor.Programs.SdtWFSDTActivityApplication gxapp;
				new PelnoDor.Programs.pwfgetactivityapplication(context ).execute(  "" ,  activity.ProcessDefinitionId,  activity.Id,  platform,  type, out gxapp, out ErrCode ) ;
				LoadActivityApplicationFromSdt( gxapp, app );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short ActivityGetApplicationByName( Activity activity, String name, out ActivityApplication app )		
		{
			// Same as ActivityGetApplication, but the application is chosen by name.
			app = new ActivityApplication( activity.GXContext);
			try
			{
				short ErrCode;
				PelnoDor.Programs.SdtWFSDTActivityApplication gxapp;
				new PelnoDor.Programs.pwfgetactivityapplicationbyname(context ).execute(  "" ,  activity.ProcessDefinitionId,  activity.Id,  name, out gxapp, out ErrCode ) ;
				LoadActivityApplicationFromSdt( gxapp, app );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}

		internal void BusinessEventLoad( BusinessEvent businessEvent )		
		{
			// Uses the same activity fetch as ActivityLoad but fills the object through
			// LoadBusinessEventFromSdt, which adds the event-specific fields.
			try
			{
				short ErrCode;
				PelnoDor.Programs.SdtWFSDTTasks_WFSDTTask gxact;
				new PelnoDor.Programs.pwfgetactivity(context ).execute(  "",  businessEvent.ProcessDefinitionId,  businessEvent.Id, out gxact, out ErrCode ) ;
				LoadBusinessEventFromSdt( gxact , businessEvent );
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal String RoleGetName( Role role )		
		{
			// Returns the role's name directly from the procedure.
			try
			{
				String name;
				new PelnoDor.Programs.pwfdtrolgetname(context ).execute(  role.Id, out name ) ;
				return name ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal String RoleGetGUID( Role role )		
		{
			// Returns the role's GUID directly from the procedure.
			try
			{
				String guid;
				new PelnoDor.Programs.pwfdtrolgetguid(context ).execute(  role.Id, out guid ) ;
				return guid ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal bool RoleHasParent( Role role )		
		{
			// The procedure's short flag is read with ConvertGXBoolToBool, so only 1 means the
			// role has a parent.
			try
			{
				short result;
				new PelnoDor.Programs.pwfdtrolhasparent(context ).execute(  role.Id, out result ) ;
				return ConvertGXBoolToBool(result) ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal bool RoleHasChildren( Role role )		
		{
			// Same flag rule as RoleHasParent: only 1 means children exist.
			try
			{
				short result;
				new PelnoDor.Programs.pwfdtrolhaschildren(context ).execute(  role.Id, out result ) ;
				return ConvertGXBoolToBool(result) ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal int RoleGetParent( Role role )		
		{
			// Returns the parent role's numeric id, not a Role object.
			try
			{
				int roleId;
				new PelnoDor.Programs.pwfdtrolgetparent(context ).execute(  role.Id, out roleId ) ;
				return roleId ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal RoleCollection RoleGetChildren( Role role )		
		{
			// Lists the child roles by this role's id.
			try
			{
				short ErrCode;
				IGxCollection gxroles;
				new PelnoDor.Programs.pwflistchildroles(context ).execute(  "" ,  role.Id, out gxroles, out ErrCode ) ;
				RoleCollection roles = LoadRoleCollectionFromSdt( gxroles );
				return roles;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal UserCollection RoleGetUsers( Role role )		
		{
			// Lists the users holding this role.
			try
			{
				short ErrCode;
				IGxCollection gxusers;
				new PelnoDor.Programs.pwflistroleusers(context ).execute(  "" ,  role.Id, out gxusers, out ErrCode ) ;
				UserCollection users = LoadUserCollectionFromSdt( gxusers );
				return users;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short RoleAddChild( Role role, Role child )		
		{
			// Links child under role by their ids and commits.
			try
			{
				short ErrCode;
				new PelnoDor.Programs.pwfdtroladdchild(context ).execute(  role.Id,  child.Id, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short RoleRemoveChild( Role role, Role child )		
		{
			// Unlinks child from role and commits.
			try
			{
				short ErrCode;
				new PelnoDor.Programs.pwfdtrolremchild(context ).execute(  role.Id,  child.Id, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short RoleAddUser( Role role, User user )		
		{
			// Adds the user to the role and commits.
			try
			{
				short ErrCode;
				new PelnoDor.Programs.pwfdtroladduser(context ).execute(  role.Id,  user.Id, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short RoleRemoveUser( Role role, User user )		
		{
			// Removes the user from the role and commits.
			try
			{
				short ErrCode;
				new PelnoDor.Programs.pwfdtrolremuser(context ).execute(  role.Id,  user.Id, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short UserLoad( User user )		
		{
			// Refills user in place; blocked and out-of-office become booleans in LoadUserFromSdt.
			try
			{
				short ErrCode;
				PelnoDor.Programs.SdtWFSDTUsers_WFSDTUser gxuser;
				new PelnoDor.Programs.pwfgetuser(context ).execute(  "" ,  user.Id, out gxuser, out ErrCode ) ;
				LoadUserFromSdt( gxuser , user );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal void UserSetProperty( User user, String name, object value )		
		{
			// name selects one of five setter procedures. value must be a string for Name, Email
			// and Password and a bool for Blocked and OutOfOffice; otherwise the cast throws
			// InvalidCastException, which this handler does not catch. An unknown name runs no
			// procedure, but Commit still runs.
			try
			{
				switch(name) 
				{
					case "Name": 
						new PelnoDor.Programs.pwfdtusrsetname(context ).execute(  user.Id,  (String)value);
						break;
					case "Email": 
						new PelnoDor.Programs.pwfdtusrsetemail(context ).execute(  user.Id,  (String)value);
						break;
					case "Password": 
						new PelnoDor.Programs.pwfdtusrsetpassword(context ).execute(  user.Id,  (String)value);
						break;
					case "Blocked": 
						new PelnoDor.Programs.pwfdtusrsetblocked(context ).execute(  user.Id,  ConvertBoolToGXBool((bool) value));
						break;
					case "OutOfOffice": 
						new PelnoDor.Programs.pwfdtusrsetoutoffice(context ).execute(  user.Id,  ConvertBoolToGXBool((bool) value));
						break;
				}
				Commit( );
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short UserGetWorklist( User user, Filter filter, short order, out WorkitemCollection workitems )		
		{
			// Uses the session stored on the user as the procedure's session argument.
			try
			{
				long count;
				short ErrCode;
				PelnoDor.Programs.SdtWFSDTFilter gxfilter = ConvertFilterToGXFilter( filter);
				String gxorder = ConvertOrderToGXOrder( order);
				IGxCollection gxw;
				new PelnoDor.Programs.pwfgetworklist(context ).execute(  user.Session,  gxfilter,  gxorder, out gxw, out count, out ErrCode ) ;
				workitems = LoadWorkitemCollectionFromSdt( gxw );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal String UserGetPassword( User user )		
		{
			// Returns the value the procedure reports for the user id.
			try
			{
				String password;
				new PelnoDor.Programs.pwfdtusrgetpassword(context ).execute(  user.Id, out password ) ;
				return password ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal long UserGetWorkload( User user )		
		{
			// Returns the user's workload as the long the procedure reports.
			try
			{
				long load;
				new PelnoDor.Programs.pwfdtusrgetwload(context ).execute(  user.Id, out load ) ;
				return load ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal bool UserGetConnected( User user )		
		{
			// Only 1 means connected; any other value gives false.
			try
			{
				short connected;
				new PelnoDor.Programs.pwfdtusrisconnected(context ).execute(  user.Id, out connected ) ;
				return connected == 1 ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal RoleCollection UserGetRoles( User user )		
		{
			// Lists the roles held by the user.
			try
			{
				short ErrCode;
				IGxCollection gxroles;
				new PelnoDor.Programs.pwflistuserroles(context ).execute(  "" ,  user.Id, out gxroles, out ErrCode ) ;
				RoleCollection roles = LoadRoleCollectionFromSdt( gxroles );
				return roles;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal OrganizationalUnitCollection UserGetOrganizationalUnits( User user )		
		{
			// Lists the units assigned to the user as organizational units.
			try
			{
				short ErrCode;
				IGxCollection gxrs;
				new PelnoDor.Programs.pwflistusrrst(context ).execute(  "" ,  user.Id, out gxrs, out ErrCode ) ;
				OrganizationalUnitCollection ou = LoadOrganizationalUnitCollectionFromSdt( gxrs );
				return ou;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short UserGetRoleRestrictions( User user, Role role, out RestrictionCollection restrictions )		
		{
			// The restrictions arrive in organizational unit shape and are wrapped by
			// LoadRestrictionCollectionFromSdt.
			try
			{
				short ErrCode;
				IGxCollection gxrstd;
				new PelnoDor.Programs.pwflistusrrolrst(context ).execute(  "" ,  user.Id,  role.Id, out gxrstd, out ErrCode ) ;
				restrictions = LoadRestrictionCollectionFromSdt( gxrstd );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short UserGetOrganizationalUnitRoles( User user, OrganizationalUnit organizationalunit, out RoleCollection roles )		
		{
			// The unit is identified by its definition name and unit name.
			try
			{
				short ErrCode;
				IGxCollection gxrstrols;
				new PelnoDor.Programs.pwflistusrrstroles(context ).execute(  "" ,  user.Id,  organizationalunit.OrganizationalUnitDefinitionName,  organizationalunit.Name, out gxrstrols, out ErrCode ) ;
				roles = LoadRoleCollectionFromSdt( gxrstrols );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short UserListCreatableProcessDefinitions( User user, Filter filter, short order, out ProcessDefinitionCollection processDefinitions )		
		{
			// This procedure reports no total count, only the rows and an error code.
			try
			{
				short ErrCode;
				PelnoDor.Programs.SdtWFSDTFilter gxfilter = ConvertFilterToGXFilter( filter);
				String gxorder = ConvertOrderToGXOrder( order);
				IGxCollection gxprcs;
				new PelnoDor.Programs.pwflistusercreatableprocessdefinitions(context ).execute(  user.Id,  gxfilter,  gxorder, out gxprcs, out ErrCode ) ;
				processDefinitions = LoadProcessDefinitionCollectionFromSdt( gxprcs );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short UserAddRole( User user, Role role )		
		{
			// Adds the role to the user and commits.
			try
			{
				short ErrCode;
				new PelnoDor.Programs.pwfdtusraddrol(context ).execute(  user.Id,  role.Id, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short UserRemoveRole( User user, Role role )		
		{
			// Removes the role from the user and commits.
			try
			{
				short ErrCode;
				new PelnoDor.Programs.pwfdtusrremrol(context ).execute(  user.Id,  role.Id, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short UserAddRoleToOrganizationalUnit( User user, OrganizationalUnit OrganizationalUnit, Role role )		
		{
			// The unit is sent as "definition@name" with both parts trimmed: definition " REGION "
			// and name "North" give "REGION@North". A null role is sent as id 0.
			try
			{
				short ErrCode;
				String rst = OrganizationalUnit.OrganizationalUnitDefinitionName.Trim() + '@' + OrganizationalUnit.Name.Trim();
				int roleId;
				if (role != null) 
				{
					roleId = role.Id;
				}
				else 
				{
					roleId = 0;
				}
				new PelnoDor.Programs.pwfdtusraddrst(context ).execute(  user.Id,  rst,  roleId, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short UserAddOrganizationalUnit( User user, OrganizationalUnit OrganizationalUnit, Role role )		
		{
			// Builds the same key and role id as UserAddRoleToOrganizationalUnit and calls the
			// same procedure.
			try
			{
				short ErrCode;
				String rst = OrganizationalUnit.OrganizationalUnitDefinitionName.Trim() + '@' + OrganizationalUnit.Name.Trim();
				int roleId;
				if (role != null) 
				{
					roleId = role.Id;
				}
				else 
				{
					roleId = 0;
				}
				new PelnoDor.Programs.pwfdtusraddrst(context ).execute(  user.Id,  rst,  roleId, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short UserRemoveOrganizationalUnit( User user, OrganizationalUnit OrganizationalUnit, Role role )		
		{
			// Uses the same key and role rule as the add methods, sent to the removal procedure.
			try
			{
				short ErrCode;
				String rst = OrganizationalUnit.OrganizationalUnitDefinitionName.Trim() + '@' + OrganizationalUnit.Name.Trim();
				int roleId;
				if (role != null) 
				{
					roleId = role.Id;
				}
				else 
				{
					roleId = 0;
				}
				new PelnoDor.Programs.pwfdtusrremrst(context ).execute(  user.Id,  rst,  roleId, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short UserRebuildWorklist( User user )		
		{
			// Rebuilds the user's worklist and commits.
			try
			{
				short ErrCode;
				new PelnoDor.Programs.pwfdtusrrebuild(context ).execute(  user.Id, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short UserBlock( User user )		
		{
			// Blocks the user and commits.
			try
			{
				short ErrCode;
				new PelnoDor.Programs.pwfdtusrblock(context ).execute(  user.Id, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short UserUnblock( User user )		
		{
			// Unblocks the user and commits.
			try
			{
				short ErrCode;
				new PelnoDor.Programs.pwfdtusrunblock(context ).execute(  user.Id, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short UserResetPassword( User user )		
		{
			// Resets the user's password and commits.
			try
			{
				short ErrCode;
				new PelnoDor.Programs.pwfdtusrreset(context ).execute(  user.Id, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short UserResetPasswordByEmail( User user )		
		{
			// Resets by email and commits.
			try
			{
				short ErrCode;
				new PelnoDor.Programs.pwfdtusrresetbyemail(context ).execute(  user.Id, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short UserChangePassword( User user, String currentPwd, String newPwd )		
		{
			// Both current and new passwords go to the procedure, which reports the result in the
			// error code.
			try
			{
				short ErrCode;
				new PelnoDor.Programs.pwfdtusrchgpwd(context ).execute(  user.Id,  currentPwd,  newPwd, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short UserSetOutOfOffice( User user, DateTime startDate, DateTime returnDate, String message, User substitute )		
		{
			// substitute must not be null because its Id is read. A null or blank Id, such as "
			// ", sends Activesubstitution 0 and no personal substitute; any other id sends 1 plus
			// that id.
			try
			{
				short ErrCode;
				PelnoDor.Programs.SdtWFSDTOOAData ooaData = new PelnoDor.Programs.SdtWFSDTOOAData( );
				ooaData.gxTpr_User = user.Id;
				ooaData.gxTpr_Startdate = startDate;
				ooaData.gxTpr_Returndate = returnDate;
				ooaData.gxTpr_Message = message;
				if ((substitute.Id != null) && (!substitute.Id.Trim().Equals(""))) 
				{
					ooaData.gxTpr_Activesubstitution = 1;
					ooaData.gxTpr_Personalsubstitute = substitute.Id;
				}
				else 
				{
					ooaData.gxTpr_Activesubstitution = 0;
				}
				new PelnoDor.Programs.pwfoorprc(context ).execute(  "" ,  ooaData, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short UserDisableOutOfOffice( User user )		
		{
			// Returns 0 because the procedure reports no error code.
			try
			{
				new PelnoDor.Programs.pwfuoorprc(context ).execute(  user.Id );
				Commit( );
				return 0;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal void OrganizationalUnitDefinitionLoad( OrganizationalUnitDefinition rst )		
		{
			// Fetches the restriction definition by name and refills rst; the "I" type code
			// becomes 1.
			try
			{
				short ErrCode;
				PelnoDor.Programs.SdtWFSDTRestrictionDefinitions_WFSDTRestrictionDefinition gxrstdl;
				new PelnoDor.Programs.pwfgetrestrictiondefinition(context ).execute(  "",  rst.Name, out gxrstdl, out ErrCode ) ;
				LoadOrganizationalUnitDefinitionFromSdt( gxrstdl, rst);
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short OrganizationalUnitDefinitionSetDescription( OrganizationalUnitDefinition ou, String dsc )		
		{
			// ErrCode stays 0 because the procedure reports no code.
			try
			{
				short ErrCode = 0;
				new PelnoDor.Programs.pwfdtrstdefsetdsc(context ).execute(  ou.Name,  dsc );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short OrganizationalUnitDefinitionSetPropagable( OrganizationalUnitDefinition ou, bool propagable )		
		{
			// propagable is sent as 1 or 0.
			try
			{
				short ErrCode = 0;
				new PelnoDor.Programs.pwfdtrstdefseftype(context ).execute(  ou.Name,  (short) (propagable ? 1 : 0));
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal void RestrictionDefinitionLoad( RestrictionDefinition rst )		
		{
			// Same fetch as OrganizationalUnitDefinitionLoad, loaded into a RestrictionDefinition.
			try
			{
				short ErrCode;
				PelnoDor.Programs.SdtWFSDTRestrictionDefinitions_WFSDTRestrictionDefinition gxrstdl;
				new PelnoDor.Programs.pwfgetrestrictiondefinition(context ).execute(  "",  rst.Name, out gxrstdl, out ErrCode ) ;
				LoadRestrictionDefinitionFromSdt( gxrstdl, rst);
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal StringCollection RestrictionDefinitionGetValues( RestrictionDefinition rst )		
		{
			// Returns only the value strings of the definition's restrictions.
			try
			{
				short ErrCode;
				IGxCollection gxvalues;
				new PelnoDor.Programs.pwflstrstval(context ).execute(  "",  rst.Name, out gxvalues, out ErrCode ) ;
				StringCollection values = LoadStringCollectionFromOrganizationalUnitValuesSdt( gxvalues );
				return values;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short RestrictionDefinitionAddValue( RestrictionDefinition rst, String value )		
		{
			// Adds a value under the definition name and commits.
			try
			{
				short ErrCode;
				new PelnoDor.Programs.pwfaddrstval(context ).execute(  "",  rst.Name,  value, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short RestrictionDefinitionRemoveValue( RestrictionDefinition rst, String value )		
		{
			// Removes a value under the definition name and commits.
			try
			{
				short ErrCode;
				new PelnoDor.Programs.pwfdelrstval(context ).execute(  "",  rst.Name,  value, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short OrganizationalUnitLoad( OrganizationalUnit ou )		
		{
			// Looks the unit up by definition name and unit name and refills it in place.
			try
			{
				short ErrCode;
				PelnoDor.Programs.SdtWFSDTRestrictions_WFSDTRestriction gxrst;
				new PelnoDor.Programs.pwfgetrestriction(context ).execute(  "",  ou.OrganizationalUnitDefinitionName,  ou.Name, out gxrst, out ErrCode ) ;
				LoadOrganizationalUnitFromSdt( gxrst, ou);
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal UserCollection OrganizationalUnitGetUsers( OrganizationalUnit ou )		
		{
			// Builds a restriction SDT with the definition name as code and the unit name as
			// value, the shape ConvertFilterToGXFilter uses, and lists its users.
			try
			{
				short ErrCode;
				IGxCollection gxusers;
				PelnoDor.Programs.SdtWFSDTRestrictions_WFSDTRestriction restriction = new PelnoDor.Programs.SdtWFSDTRestrictions_WFSDTRestriction( );
				restriction.gxTpr_Code = ou.OrganizationalUnitDefinitionName;
				restriction.gxTpr_Value = ou.Name;
				new PelnoDor.Programs.pwflistrstusers(context ).execute(  "",  restriction, out gxusers, out ErrCode ) ;
				UserCollection users = LoadUserCollectionFromSdt( gxusers );
				return users;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short OrganizationalUnitSetDescription( OrganizationalUnit ou, String dsc )		
		{
			// ErrCode stays 0 because the setter reports no code.
			try
			{
				short ErrCode = 0;
				new PelnoDor.Programs.pwfdtrstsetdsc(context ).execute(  ou.OrganizationalUnitDefinitionName,  ou.Name,  dsc );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short ProcessInstanceLoad( ProcessInstance processInstance )		
		{
			// Refills the instance in place; the subject is trimmed during loading.
			try
			{
				short ErrCode;
				PelnoDor.Programs.SdtWFSDTProcessInstances_WFSDTProcessInstance gxp;
				new PelnoDor.Programs.pwfgetprocessinstance(context ).execute(  "",  processInstance.Id, out gxp, out ErrCode ) ;
				LoadProcessInstanceFromSdt( gxp , processInstance);
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal void ProcessInstanceSetProperty( ProcessInstance pi, String name, object value )		
		{
			// The casts are unboxing conversions, so Priority must be a boxed short (a boxed int 5
			// throws InvalidCastException) and WarningTime and DeadlineTime boxed DateTime values.
			// Calendar takes a Calendar and sends only its Id. Unknown names still commit.
			try
			{
				switch(name) 
				{
					case "Subject": 
						new PelnoDor.Programs.pwfdtpisetsubject(context ).execute(  pi.Id,  (String) value);
						break;
					case "Priority": 
						new PelnoDor.Programs.pwfdtpisetpty(context ).execute(  pi.Id,  (short) value);
						break;
					case "Comments": 
						new PelnoDor.Programs.pwfdtpisetcomm(context ).execute(  pi.Id,  (String) value);
						break;
					case "WarningTime": 
						new PelnoDor.Programs.pwfdtpisetwrntime(context ).execute(  pi.Id,  (DateTime) value);
						break;
					case "DeadlineTime": 
						new PelnoDor.Programs.pwfdtpisetdlntime(context ).execute(  pi.Id,  (DateTime) value);
						break;
					case "Owner": 
						new PelnoDor.Programs.pwfdtpisetcreator(context ).execute(  pi.Id,  (String) value);
						break;
					case "Calendar": 
						new PelnoDor.Programs.pwfdtpisetcal(context ).execute(  pi.Id,  ((Calendar) value).Id);
						break;
				}
				Commit( );
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal ApplicationDataCollection ProcessInstanceGetApplicationData( ProcessInstance pi )		
		{
			// Each item carries the name, type, length and dimension of one data value of this
			// instance.
			try
			{
				short ErrCode;
				IGxCollection gxapps;
				new PelnoDor.Programs.pwflpiappdata(context ).execute(  "",  pi.Id, out gxapps, out ErrCode ) ;
				ApplicationDataCollection apps = LoadApplicationDataCollectionFromSdt( gxapps );
				return apps;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short ProcessInstanceGetApplicationDataByName( ProcessInstance processInstance, String name, out ApplicationData appData )		
		{
			try
			{
				short ErrCode;
				String val;
				// The value the procedure returns in val is not part of the result; only the error
				// code decides which handle is built.
				new PelnoDor.Programs.pwfdtpigetappdatabyname(context ).execute(  processInstance.Id,  name, out val, out ErrCode ) ;
				if( ErrCode == 0 )
				{

					// The name is trimmed and upper-cased, so " amount " becomes "AMOUNT".
					appData = new ApplicationData(context, processInstance.Id, name.Trim().ToUpper());
				}
				else
				{
					// A handle with instance 0 and an empty name is returned instead of null when
					// the lookup reports an error.
					appData = new ApplicationData(context, 0, "");
				}
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal DocumentInstanceCollection ProcessInstanceGetDocumentInstances( ProcessInstance pi )		
		{
			// Lists the document instances attached to this process instance.
			try
			{
				short ErrCode;
				IGxCollection gxdocs;
				new PelnoDor.Programs.pwflistprocessinstancedocuments(context ).execute(  "",  pi.Id, out gxdocs, out ErrCode ) ;
				DocumentInstanceCollection docs = LoadDocumentInstanceCollectionFromSdt( gxdocs );
				return docs;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal String ProcessInstanceGetComments( ProcessInstance pi )		
		{
			// Returns the instance comments as the procedure gives them.
			try
			{
				String commentsi;
				new PelnoDor.Programs.pwfdtpigetcomm(context ).execute(  pi.Id, out commentsi ) ;
				return commentsi ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal ProcessInstanceCollection ProcessInstanceGetChildren( ProcessInstance pi )		
		{
			// Lists the direct child process instances.
			try
			{
				short ErrCode;
				IGxCollection gxpis;
				new PelnoDor.Programs.pwfgetprocessinstancechildren(context ).execute(  "",  pi.Id, out gxpis, out ErrCode ) ;
				ProcessInstanceCollection instances = LoadProcessInstanceCollectionFromSdt( gxpis );
				return instances;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal ProcessInstanceCollection ProcessInstanceGetRecursiveChildren( ProcessInstance pi )		
		{
			// Same mapping as ProcessInstanceGetChildren, fed from the recursive children
			// procedure.
			try
			{
				short ErrCode;
				IGxCollection gxpis;
				new PelnoDor.Programs.pwfgetprocessinstancerecursivechildren(context ).execute(  "",  pi.Id, out gxpis, out ErrCode ) ;
				ProcessInstanceCollection instances = LoadProcessInstanceCollectionFromSdt( gxpis );
				return instances;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal WorkitemCollection ProcessInstanceGetWorkitems( ProcessInstance pi )		
		{
			// Returns every workitem of the instance, active or not.
			try
			{
				short ErrCode;
				IGxCollection gxws;
				new PelnoDor.Programs.pwflistprocessinstanceworkitems(context ).execute(  "",  pi.Id, out gxws, out ErrCode ) ;
				WorkitemCollection workitems = LoadWorkitemCollectionFromSdt( gxws );
				return workitems;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal BusinessEventInstanceCollection ProcessInstanceGetBusinessEventInstances( ProcessInstance pi )		
		{
			// Lists the instance's business events as BusinessEventInstance objects.
			try
			{
				short ErrCode;
				IGxCollection gxws;
				new PelnoDor.Programs.pwflistprocessinstancebusinessevents(context ).execute(  "",  pi.Id, out gxws, out ErrCode ) ;
				BusinessEventInstanceCollection businessEvents = LoadBusinessEventInstanceCollectionFromSdt( gxws );
				return businessEvents;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal WorkitemCollection ProcessInstanceGetActiveWorkitems( ProcessInstance pi )		
		{
			// Same workitem list as ProcessInstanceGetWorkitems, kept only where Active is 1.
			try
			{
				short ErrCode;
				IGxCollection gxws;
				new PelnoDor.Programs.pwflistprocessinstanceworkitems(context ).execute(  "",  pi.Id, out gxws, out ErrCode ) ;
				WorkitemCollection workitems = LoadActiveWorkitemCollectionFromSdt( gxws );
				return workitems;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal WorkitemCollection ProcessInstanceGetRecursiveWorkitems( ProcessInstance pi )		
		{
			// Lists workitems from the recursive procedure, all rows kept.
			try
			{
				short ErrCode;
				IGxCollection gxws;
				new PelnoDor.Programs.pwflistprocessinstancerecursiveworkitems(context ).execute(  "",  pi.Id, out gxws, out ErrCode ) ;
				WorkitemCollection workitems = LoadWorkitemCollectionFromSdt( gxws );
				return workitems;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal UserCollection ProcessInstanceGetParticipants( ProcessInstance pi )		
		{
			// Lists the instance participants as users.
			try
			{
				short ErrCode;
				IGxCollection gxusers;
				new PelnoDor.Programs.pwfgetprocessinstanceparticipants(context ).execute(  "",  pi.Id, out gxusers, out ErrCode ) ;
				UserCollection participants = LoadUserCollectionFromSdt( gxusers );
				return participants;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal OrganizationalUnitCollection ProcessInstanceGetOrganizationalUnits( ProcessInstance pi )		
		{
			// Lists the units attached to the instance.
			try
			{
				short ErrCode;
				IGxCollection gxrsts;
				new PelnoDor.Programs.pwflistpirst(context ).execute(  "",  pi.Id, out gxrsts, out ErrCode ) ;
				OrganizationalUnitCollection OrganizationalUnits = LoadOrganizationalUnitCollectionFromSdt( gxrsts );
				return OrganizationalUnits;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short ProcessInstanceStart( ProcessInstance processInstance )		
		{
			// Starts the instance and commits.
			try
			{
				short ErrCode;
				new PelnoDor.Programs.pwfdtpistart(context ).execute(  processInstance.Id, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short ProcessInstanceStartFrom( ProcessInstance processInstance, Activity activity )		
		{
			// ret is assigned only inside the try, which is enough because the catch block throws.
			short ret;
			try
			{
				short ErrCode;
				// The activity key is "processDefinitionId@activityId": definition 7 and activity
				// 12 give "7@12".
				String activityId = activity.ProcessDefinitionId.ToString().Trim() + '@' + activity.Id.ToString().Trim();
				new PelnoDor.Programs.pwfdtpistartfrom(context ).execute(  processInstance.Id,  activityId, out ErrCode ) ;
				Commit( );
				ret = ErrCode;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
			return ret;
		}
		internal short ProcessInstanceSuspend( ProcessInstance processInstance )		
		{
			// Suspends the instance and commits.
			try
			{
				short ErrCode;
				new PelnoDor.Programs.pwfdtpisuspend(context ).execute(  processInstance.Id, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short ProcessInstanceResume( ProcessInstance processInstance )		
		{
			// Resumes the instance and commits.
			try
			{
				short ErrCode;
				new PelnoDor.Programs.pwfdtpiresume(context ).execute(  processInstance.Id, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short ProcessInstanceAbort( ProcessInstance processInstance )		
		{
			// Aborts the instance and commits.
			try
			{
				short ErrCode;
				new PelnoDor.Programs.pwfdtpiabort(context ).execute(  processInstance.Id, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short ProcessInstanceReactivate( ProcessInstance processInstance, Activity activity )		
		{
			short ret;
			try
			{
				short ErrCode;
				// Same key format as ProcessInstanceStartFrom.
				String activityId = activity.ProcessDefinitionId.ToString().Trim() + '@' + activity.Id.ToString().Trim();
				new PelnoDor.Programs.pwfdtpireactivate(context ).execute(  processInstance.Id,  activityId, out ErrCode ) ;
				Commit( );
				ret = ErrCode;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
			return ret;
		}
		internal short ProcessInstanceChangeState( ProcessInstance processInstance, String state )		
		{
			// state is passed as given, and the change is committed.
			try
			{
				short ErrCode;
				new PelnoDor.Programs.pwfdtpichgstate(context ).execute(  processInstance.Id,  state, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short ProcessInstanceCreateWorkitem( ProcessInstance processInstance, Activity activity, out Workitem workitem )		
		{
			short ret;
			try
			{
				short ErrCode;
				// Commits before wrapping the new workitem id in a handle.
				String activityId = activity.ProcessDefinitionId.ToString().Trim() + '@' + activity.Id.ToString().Trim();
				long workitemId;
				new PelnoDor.Programs.pwfdtpicreateworkitem(context ).execute(  processInstance.Id,  activityId, out workitemId, out ErrCode ) ;
				Commit( );
				workitem = new Workitem(context, workitemId);
				ret = ErrCode;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
			return ret;
		}
		internal short ProcessInstanceGetWorkitemByActivity( ProcessInstance processInstance, Activity activity, out Workitem workitem )		
		{
			short ret;
			try
			{
				// Read-only lookup by the activity key, so there is no Commit.
				short ErrCode;
				String activityId = activity.ProcessDefinitionId.ToString().Trim() + '@' + activity.Id.ToString().Trim();
				long workitemId;
				new PelnoDor.Programs.pwfdtpigetworkitem(context ).execute(  processInstance.Id,  activityId, out workitemId, out ErrCode ) ;
				workitem = new Workitem(context, workitemId);
				ret = ErrCode;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
			return ret;
		}
		internal short ProcessInstancePreassignWorkitem( ProcessInstance processInstance, Activity activity, User user )		
		{
			short ret;
			try
			{
				short ErrCode;
				// Preassigns the activity's workitem to the user by id and commits.
				String activityId = activity.ProcessDefinitionId.ToString().Trim() + '@' + activity.Id.ToString().Trim();
				new PelnoDor.Programs.pwfdtpiassworkitem(context ).execute(  processInstance.Id,  activityId,  user.Id, out ErrCode ) ;
				Commit( );
				ret = ErrCode;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
			return ret;
		}
		internal short ProcessInstanceAddOrganizationalUnit( ProcessInstance processInstance, OrganizationalUnit OrganizationalUnit, bool rebuild )		
		{
			try
			{
				short ErrCode;
				// rebuild is sent as 1 or 0, and the unit key is "definition@name" with both parts
				// trimmed.
				String rst = OrganizationalUnit.OrganizationalUnitDefinitionName.Trim() + '@' + OrganizationalUnit.Name.Trim();
				new PelnoDor.Programs.pwfdtpiaddrst(context ).execute(  processInstance.Id,  rst,  ConvertBoolToGXBool(rebuild), out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short ProcessInstanceRemoveOrganizationalUnit( ProcessInstance processInstance, OrganizationalUnit OrganizationalUnit, bool rebuild )		
		{
			try
			{
				short ErrCode;
				// Same key and rebuild flag as the add method, sent to the removal procedure.
				String rst = OrganizationalUnit.OrganizationalUnitDefinitionName.Trim() + '@' + OrganizationalUnit.Name.Trim();
				new PelnoDor.Programs.pwfdtpiremrst(context ).execute(  processInstance.Id,  rst,  ConvertBoolToGXBool(rebuild), out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short ProcessInstanceRebuildWorklist( ProcessInstance processInstance )		
		{
			// Returns 0 because the procedure reports no code.
			try
			{
				new PelnoDor.Programs.pwfupdwrklstprcinst(context ).execute(  processInstance.Id);
				Commit( );
				return 0;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short ProcessInstanceThrowSignal( ProcessInstance processInstance, String signal )		
		{
			// Sends the signal text to the instance and commits.
			try
			{
				short ErrCode;
				new PelnoDor.Programs.pwfdtpithrowsignal(context ).execute(  processInstance.Id,  signal, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal AttributeCollection ProcessInstanceGetExtendedAttributes( ProcessInstance processInstance )		
		{
			// Fetches the instance's extended attributes as name/value pairs.
			try
			{
				short ErrCode;
				IGxCollection gxatts;
				new PelnoDor.Programs.pwfgetprocessinstanceattributes(context ).execute(  "" ,  processInstance.Id, out gxatts, out ErrCode ) ;
				AttributeCollection atts = LoadAttributeCollectionFromSdt( gxatts );
				return atts;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short ProcessInstanceGetAttributeByName( ProcessInstance processInstance, String name, out Attribute attribute )		
		{
			try
			{
				short ErrCode;
				PelnoDor.Programs.SdtWFSDTAttributes_WFSDTAttribute gxatt;
				new PelnoDor.Programs.pwfprocessinstancegetattributebyname(context ).execute(  processInstance.Id,  name, out gxatt, out ErrCode ) ;
				// A new Attribute is created and filled from the fetched item, even when the error
				// code is not 0.
				attribute = new Attribute( );
				LoadAttributeFromSdt( gxatt, attribute);
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short ProcessInstanceAddAttribute( ProcessInstance processInstance, Attribute attribute )		
		{
			try
			{
				short ErrCode = 0;
				// Only name and value are copied into the attribute SDT sent to the procedure.
				PelnoDor.Programs.SdtWFSDTAttributes_WFSDTAttribute gxatt = new PelnoDor.Programs.SdtWFSDTAttributes_WFSDTAttribute( );
				gxatt.gxTpr_Name = attribute.Name;
				gxatt.gxTpr_Value = attribute.Value;
				new PelnoDor.Programs.pwfprocessinstanceaddattribute(context ).execute(  "",  processInstance.Id,  gxatt, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short ProcessInstanceRemoveAttribute( ProcessInstance processInstance, Attribute attribute )		
		{
			try
			{
				short ErrCode = 0;
				// Removal also sends both name and value.
				PelnoDor.Programs.SdtWFSDTAttributes_WFSDTAttribute gxatt = new PelnoDor.Programs.SdtWFSDTAttributes_WFSDTAttribute( );
				gxatt.gxTpr_Name = attribute.Name;
				gxatt.gxTpr_Value = attribute.Value;
				new PelnoDor.Programs.pwfprocessinstanceremoveattribute(context ).execute(  "",  processInstance.Id,  gxatt, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short WorkitemLoad( Workitem workitem )		
		{
			// Refills the workitem in place with the fourteen loaded fields.
			try
			{
				short ErrCode;
				PelnoDor.Programs.SdtWFSDTWorkitems_WFSDTWorkitem gxw;
				new PelnoDor.Programs.pwfgetworkitem(context ).execute(  "",  workitem.Id, out gxw, out ErrCode ) ;
				LoadWorkitemFromSdt( gxw , workitem);
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal void WorkitemSetProperty( Workitem workitem, String name, object value )		
		{
			// Follows the same unboxing rules as ProcessInstanceSetProperty: Priority must be a
			// boxed short, Warning and Deadline boxed DateTime values and Comments a string. Other
			// names only commit.
			try
			{
				switch(name) 
				{
					case "Priority": 
						new PelnoDor.Programs.pwfdtwisetpty(context ).execute(  workitem.Id,  (short) value);
						break;
					case "Comments": 
						new PelnoDor.Programs.pwfdtwisetcomm(context ).execute(  workitem.Id,  (String) value);
						break;
					case "Warning": 
						new PelnoDor.Programs.pwfdtwisetwrntime(context ).execute(  workitem.Id,  (DateTime) value);
						break;
					case "Deadline": 
						new PelnoDor.Programs.pwfdtwisetdlntime(context ).execute(  workitem.Id,  (DateTime) value);
						break;
				}
				Commit( );
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal String WorkitemGetComments( Workitem workitem )		
		{
			// Returns the workitem comments from the procedure.
			try
			{
				String comments;
				new PelnoDor.Programs.pwfdtwigetcomm(context ).execute(  workitem.Id, out comments ) ;
				return comments ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short WorkitemGetParticipantCandidates( Workitem workitem, out UserCollection users )		
		{
			try
			{
				// Lists the users who can take this workitem.
				short ErrCode;
				IGxCollection gxusers;
				new PelnoDor.Programs.pwfgetworkitemparticipantcandidates(context ).execute(  "",  workitem.Id, out gxusers, out ErrCode ) ;
				users = LoadUserCollectionFromSdt( gxusers );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short WorkitemGetCollaborators( Workitem workitem, out UserCollection users )		
		{
			try
			{
				// Collaborator rows carry a user id, and each becomes a User handle built from
				// that id alone.
				short ErrCode;
				IGxCollection gxusers;
				new PelnoDor.Programs.pwfgetworkitemcollaborators(context ).execute(  "",  workitem.Id, out gxusers, out ErrCode ) ;
				users = new UserCollection( );
				foreach( PelnoDor.Programs.SdtWFSDTCollaborator gxu in ToList( gxusers ) )
				{
					User user = new User( context , gxu.gxTpr_Userid);
					users.Add( user );
				}
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short WorkitemGetDocumentInstances( Workitem workitem, out DocumentInstanceCollection documentInstances )		
		{
			try
			{
				short ErrCode;
				long count;
				IGxCollection gxdocs;
				// The filter holds only the workitem id, and the order string is empty.
				PelnoDor.Programs.SdtWFSDTFilter gxfilter = new PelnoDor.Programs.SdtWFSDTFilter( );
				gxfilter.gxTpr_Workitemid = workitem.Id;
				new PelnoDor.Programs.pwflistdocuments(context ).execute(  "",  gxfilter,  "", out gxdocs, out count, out ErrCode ) ;
				documentInstances = LoadDocumentInstanceCollectionFromSdt(gxdocs);
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal Activity WorkitemGetPreviousActivity( Workitem workitem )		
		{
			try
			{
				// Combines the workitem's process definition id with the returned activity id.
				short activityId;
				new PelnoDor.Programs.pwfdtwigetpreviousactivity(context ).execute(  workitem.Id, out activityId ) ;
				return new Activity( context , workitem.ProcessDefinitionId , activityId);
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal Workitem WorkitemGetPrevious( Workitem workitem )		
		{
			try
			{
				// Wraps the previous workitem's id in a handle.
				long workitemId;
				new PelnoDor.Programs.pwfdtwigetprevious(context ).execute(  workitem.Id, out workitemId ) ;
				return new Workitem( context , workitemId);
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short WorkitemComplete( Workitem workitem )		
		{
			try
			{
				// Completes the workitem and commits.
				short ErrCode;
				new PelnoDor.Programs.pwfdtwicomplete(context ).execute(  workitem.Id, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short WorkitemAssign( Workitem workitem, User user )		
		{
			try
			{
				// Assigns to the user and commits.
				short ErrCode;
				new PelnoDor.Programs.pwfdtwiassign(context ).execute(  workitem.Id,  user.Id, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short WorkitemUnassign( Workitem workitem )		
		{
			try
			{
				// Unassigns and commits.
				short ErrCode;
				new PelnoDor.Programs.pwfdtwiunassign(context ).execute(  workitem.Id, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short WorkitemAssignRole( Workitem workitem, Role role )		
		{
			try
			{
				// Assigns to a role and commits.
				short ErrCode;
				new PelnoDor.Programs.pwfdtwiassignrole(context ).execute(  workitem.Id,  role.Id, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short WorkitemReassign( Workitem workitem, User source, User target )		
		{
			try
			{
				// Moves the workitem from source to target and commits.
				short ErrCode;
				new PelnoDor.Programs.pwfdtwireassign(context ).execute(  workitem.Id,  source.Id,  target.Id, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short WorkitemChangeState( Workitem workitem, String state )		
		{
			try
			{
				// state is passed as given, and the change is committed.
				short ErrCode;
				new PelnoDor.Programs.pwfdtwichgstate(context ).execute(  workitem.Id,  state, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short WorkitemSelectOptional( Workitem workitem, Activity activity )		
		{
			short ret;
			try
			{
				short ErrCode;
				// The key is built without Trim, but number ToString adds no padding, so it has
				// the same "7@12" form as elsewhere.
				String nextActivityId = activity.ProcessDefinitionId.ToString() +'@'+ activity.Id.ToString();
				new PelnoDor.Programs.pwfdtwiselopt(context ).execute(  workitem.Id,  nextActivityId, out ErrCode ) ;
				Commit( );
				ret = ErrCode;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
			return ret;
		}
		internal short WorkitemDelegate( Workitem workitem, User user, out Workitem newWorkitem )		
		{
			try
			{
				// Returns a handle to the new workitem the delegation creates, after committing.
				short ErrCode;
				long newworkitemId;
				new PelnoDor.Programs.pwfdtwidelegateuser(context ).execute(  workitem.Id,  user.Id, out newworkitemId, out ErrCode ) ;
				Commit( );
				newWorkitem = new Workitem(context, newworkitemId);
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short WorkitemCollaborate( Workitem workitem, User user, out Workitem newWorkitem )		
		{
			try
			{
				// Returns a handle to the collaboration workitem, after committing.
				short ErrCode;
				long newworkitemId;
				new PelnoDor.Programs.pwfdtwicollaborate(context ).execute(  workitem.Id,  user.Id, out newworkitemId, out ErrCode ) ;
				Commit( );
				newWorkitem = new Workitem(context, newworkitemId);
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short WorkitemDelegateToRole( Workitem workitem, Role role, out Workitem newWorkitem )		
		{
			try
			{
				// Delegates to a role and wraps the new workitem id.
				short ErrCode;
				long newworkitemId;
				new PelnoDor.Programs.pwfdtwidelegaterole(context ).execute(  workitem.Id,  role.Id, out newworkitemId, out ErrCode ) ;
				Commit( );
				newWorkitem = new Workitem(context, newworkitemId);
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short WorkitemSkip( Workitem workitem )		
		{
			try
			{
				// Skips the workitem and commits.
				short ErrCode;
				new PelnoDor.Programs.pwfdtwiskip(context ).execute(  workitem.Id, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short WorkitemUndo( Workitem workitem )		
		{
			try
			{
				// Undoes the workitem and commits.
				short ErrCode;
				new PelnoDor.Programs.pwfdtwiundo(context ).execute(  workitem.Id, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal void WorkitemPostConditionFailed( Workitem workitem, String message )		
		{
			try
			{
				// The message is passed unchanged; this procedure reports no error code.
				new PelnoDor.Programs.pwfdtwipostcondfailed(context ).execute(  workitem.Id,  message );
				Commit( );
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short WorkitemThrowError( Workitem workitem, String strError )		
		{
			try
			{
				// Sends the error text and commits.
				short ErrCode;
				new PelnoDor.Programs.pwfdtwithrowerror(context ).execute(  workitem.Id,  strError, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short WorkitemIsDocumentActionRequired( Workitem workitem, DocumentDefinition document, short action, out short required )		
		{
			try
			{
				// ErrCode stays 0; the answer comes back in required.
				short ErrCode = 0;
				new PelnoDor.Programs.pwfinternalpendingdocumentactions(context ).execute(  workitem.Id,  document.Id,  action, out required ) ;
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short WorkitemIsDocumentActionAuthorized( Workitem workitem, User user, DocumentDefinition document, short action, out short authorized )		
		{
			try
			{
				// ErrCode stays 0; the answer comes back in authorized.
				short ErrCode = 0;
				new PelnoDor.Programs.pwfinternalauthorizedocumentaction(context ).execute(  user.Id,  workitem.Id,  document.Id,  action, out authorized ) ;
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short WorkitemHasRequiredDocumentActions( Workitem workitem, out short pending )		
		{
			try
			{
				short ErrCode = 0;
				// Same procedure as WorkitemIsDocumentActionRequired, called with document id 0
				// and action 0.
				new PelnoDor.Programs.pwfinternalpendingdocumentactions(context ).execute(  workitem.Id,  0,  0, out pending ) ;
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal AttributeCollection WorkitemGetExtendedAttributes( Workitem workitem )		
		{
			try
			{
				// Fetches the workitem's extended attributes.
				short ErrCode;
				IGxCollection gxatts;
				new PelnoDor.Programs.pwfgetworkitemattributes(context ).execute(  "" ,  workitem.Id, out gxatts, out ErrCode ) ;
				AttributeCollection atts = LoadAttributeCollectionFromSdt( gxatts );
				return atts;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short WorkitemGetAttributeByName( Workitem workitem, String name, out Attribute attribute )		
		{
			try
			{
				short ErrCode;
				PelnoDor.Programs.SdtWFSDTAttributes_WFSDTAttribute gxatt;
				new PelnoDor.Programs.pwfworkitemgetattributebyname(context ).execute(  workitem.Id,  name, out gxatt, out ErrCode ) ;
				// A new Attribute is filled from the fetched item.
				attribute = new Attribute( );
				LoadAttributeFromSdt( gxatt, attribute);
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short WorkitemAddAttribute( Workitem workitem, Attribute attribute )		
		{
			try
			{
				short ErrCode = 0;
				// Only name and value go into the SDT sent to the procedure.
				PelnoDor.Programs.SdtWFSDTAttributes_WFSDTAttribute gxatt = new PelnoDor.Programs.SdtWFSDTAttributes_WFSDTAttribute( );
				gxatt.gxTpr_Name = attribute.Name;
				gxatt.gxTpr_Value = attribute.Value;
				new PelnoDor.Programs.pwfworkitemaddattribute(context ).execute(  "",  workitem.Id,  gxatt, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short WorkitemRemoveAttribute( Workitem workitem, Attribute attribute )		
		{
			try
			{
				short ErrCode = 0;
				// Removal sends both name and value.
				PelnoDor.Programs.SdtWFSDTAttributes_WFSDTAttribute gxatt = new PelnoDor.Programs.SdtWFSDTAttributes_WFSDTAttribute( );
				gxatt.gxTpr_Name = attribute.Name;
				gxatt.gxTpr_Value = attribute.Value;
				new PelnoDor.Programs.pwfworkitemremoveattribute(context ).execute(  "",  workitem.Id,  gxatt, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal void ApplicationDataDefinitionLoad( ApplicationDataDefinition appData )		
		{
			try
			{
				// Looks the definition up by process definition id and name and refills appData.
				short ErrCode;
				PelnoDor.Programs.SdtWFSDTAppData_WFSDTAppDataItem gxappData;
				new PelnoDor.Programs.pwfgetapplicationdatadefinition(context ).execute(  "" , appData.ProcessDefinitionId, appData.Name, out gxappData, out ErrCode ) ;
				LoadApplicationDataDefinitionFromSdt( gxappData, appData);
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal void ApplicationDataLoad( ApplicationData appData )		
		{
			try
			{
				// Looks the data up by process instance id and name.
				short ErrCode;
				PelnoDor.Programs.SdtWFSDTAppData_WFSDTAppDataItem gxappData;
				new PelnoDor.Programs.pwfgetapplicationdata(context ).execute(  "",  appData.ProcessInstanceId,  appData.Name, out gxappData, out ErrCode ) ;
				LoadApplicationDataFromSdt( gxappData, appData);
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short ApplicationDataGetCharacterValue( long processInstanceId, String name, out String value )		
		{
			try
			{
				// All ApplicationData value accessors pass their arguments by ref, which affects
				// only the local parameter copies. value starts empty, and a caught exception
				// leaves an empty value and returns 0.
				value = "" ;
				short ErrCode = 0;
				new PelnoDor.Programs.pwfgetchar(context ).execute(  ref  processInstanceId,  ref  name,  ref  value,  ref  ErrCode ) ;
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				value = String.Empty;
				return 0;
			}
		}
		internal short ApplicationDataSetCharacterValue( long processInstanceId, String name, String value )		
		{
			try
			{
				// Commits after setting the value; a caught exception returns 0.
				short ErrCode = 0;
				new PelnoDor.Programs.pwfsetchar(context ).execute(  ref  processInstanceId,  ref  name,  ref  value,  ref  ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				return 0;
			}
		}
		internal short ApplicationDataGetNumericValue( long processInstanceId, String name, out decimal value )		
		{
			// value starts at 0, so it has a value even when the procedure throws.
			value = 0 ;
			try
			{
				short ErrCode = 0;
				new PelnoDor.Programs.pwfgetnum(context ).execute(  ref  processInstanceId,  ref  name,  ref  value,  ref  ErrCode ) ;
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				return 0;
			}
		}
		internal short ApplicationDataSetNumericValue( long processInstanceId, String name, decimal value )		
		{
			try
			{
				// Commits after setting the value; a caught exception returns 0.
				short ErrCode = 0;
				new PelnoDor.Programs.pwfsetnum(context ).execute(  ref  processInstanceId,  ref  name,  ref  value,  ref  ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				return 0;
			}
		}
		internal short ApplicationDataGetDateTimeValue( long processInstanceId, String name, out DateTime value )		
		{
			// DateTime.MinValue is the value left when the read throws.
			value = DateTime.MinValue ;
			try
			{
				short ErrCode = 0;
				new PelnoDor.Programs.pwfgetdtime(context ).execute(  ref  processInstanceId,  ref  name,  ref  value,  ref  ErrCode ) ;
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				return 0;
			}
		}
		internal short ApplicationDataSetDateTimeValue( long processInstanceId, String name, DateTime value )		
		{
			try
			{
				// Commits after setting; a caught exception returns 0.
				short ErrCode = 0;
				new PelnoDor.Programs.pwfsetdtime(context ).execute(  ref  processInstanceId,  ref  name,  ref  value,  ref  ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				return 0;
			}
		}
		internal short ApplicationDataGetDateValue( long processInstanceId, String name, out DateTime value )		
		{
			// DateTime.MinValue is the value left when the read throws.
			value = DateTime.MinValue ;
			try
			{
				short ErrCode = 0;
				new PelnoDor.Programs.pwfgetdate(context ).execute(  ref  processInstanceId,  ref  name,  ref  value,  ref  ErrCode ) ;
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				return 0;
			}
		}
		internal short ApplicationDataSetDateValue( long processInstanceId, String name, DateTime value )		
		{
			try
			{
				// Commits after setting the date; a caught exception returns 0.
				short ErrCode = 0;
				new PelnoDor.Programs.pwfsetdate(context ).execute(  ref  processInstanceId,  ref  name,  ref  value,  ref  ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				return 0;
			}
		}
		internal short ApplicationDataGetValue( long processInstanceId, String name, short index, out String value )		
		{
			try
			{
				// Builds the "processInstanceId@name" key: 125 and " amount" give "125@amount". A
				// caught exception returns -1 and an empty value, while the other accessors here
				// return 0.
				String dataId = processInstanceId.ToString().Trim() + '@' + name.Trim();
				new PelnoDor.Programs.pwfdtadgetvaluebyindex(context ).execute(  dataId,  index, out value ) ;
				return 0 ;
			}
			catch(API.GXInterop.Exception ex)
			{
				value = String.Empty;
				return -1;
			}
		}
		internal short ApplicationDataSetValue( long processInstanceId, String name, short index, String value )		
		{
			try
			{
				// Same key; index selects the element to replace, and the change is committed.
				String dataId = processInstanceId.ToString().Trim() + '@' + name.Trim();
				new PelnoDor.Programs.pwfdtadsetvaluebyindex(context ).execute(  dataId,  index,  value );
				Commit( );
				return 0 ;
			}
			catch(API.GXInterop.Exception ex)
			{
				return 0 ;
			}
		}
		internal short ApplicationDataAddValue( long processInstanceId, String name, String value )		
		{
			try
			{
				// Appends the value under the same key and commits.
				String dataId = processInstanceId.ToString().Trim() + '@' + name.Trim();
				new PelnoDor.Programs.pwfdtadaddvalue(context ).execute(  dataId,  value );
				Commit( );
				return 0 ;
			}
			catch (API.GXInterop.Exception ex)
			{
				return 0 ;
			}
		}
		internal short ApplicationDataRemove( long processInstanceId, String name, short index )		
		{
			try
			{
				// Removes the element at index and commits.
				String dataId = processInstanceId.ToString().Trim() + '@' + name.Trim();
				new PelnoDor.Programs.pwfdtadremove(context ).execute(  dataId,  index );
				Commit( );
				return 0 ;
			}
			catch (API.GXInterop.Exception ex)
			{
				return 0 ;
			}
		}
		internal short ApplicationDataClear( long processInstanceId, String name )		
		{
			try
			{
				// Clears the data item and commits.
				String dataId = processInstanceId.ToString().Trim() + '@' + name.Trim();
				new PelnoDor.Programs.pwfdtadclear(context ).execute(  dataId );
				Commit( );
				return 0 ;
			}
			catch (API.GXInterop.Exception ex)
			{
				return 0 ;
			}
		}
		internal short ApplicationDataGetType( long processInstanceId, String name, out String type )		
		{
			try
			{
				// On a caught exception type is empty and 0 is returned.
				String dataId = processInstanceId.ToString().Trim() + '@' + name.Trim();
				new PelnoDor.Programs.pwfdtadgettype(context ).execute(  dataId, out type ) ;
				return 0 ;
			}
			catch(API.GXInterop.Exception ex)
			{
				type = String.Empty;
				return 0 ;
			}
		}
		internal short ApplicationDataGetLength( long processInstanceId, String name, out short length )		
		{
			try
			{
				// On a caught exception length is 0 and 0 is returned.
				String dataId = processInstanceId.ToString().Trim() + '@' + name.Trim();
				new PelnoDor.Programs.pwfdtadgetlength(context ).execute(  dataId, out length ) ;
				return 0 ;
			}
			catch(API.GXInterop.Exception ex)
			{
				length = 0;
				return 0 ;
			}
		}
		internal short ApplicationDataGetCount( long processInstanceId, String name, out short count )		
		{
			try
			{
				// On a caught exception count is 0 and 0 is returned.
				String dataId = processInstanceId.ToString().Trim() + '@' + name.Trim();
				new PelnoDor.Programs.pwfdtadgetcount(context ).execute(  dataId, out count ) ;
				return 0 ;
			}
			catch(API.GXInterop.Exception ex)
			{
				count = 0;
				return 0 ;
			}
		}
		internal short ApplicationDataGetDimension( long processInstanceId, String name, out short dimension )		
		{
			try
			{
				// Takes the dimension from the full data item rather than from a dedicated
				// procedure; the name is trimmed first.
				short ErrCode;
				PelnoDor.Programs.SdtWFSDTAppData_WFSDTAppDataItem gxappData;
				new PelnoDor.Programs.pwfgetapplicationdata(context ).execute(  "",  processInstanceId,  name.Trim(), out gxappData, out ErrCode ) ;
				dimension = gxappData.gxTpr_Dimension;
				return 0 ;
			}
			catch(API.GXInterop.Exception ex)
			{
				dimension = 0;
				return 0 ;
			}
		}
		internal void EventLoad( Event evnt )		
		{
			// Fetches by id and refills evnt through LoadEventFromSdt, so the object's existing
			// subclass decides which extra fields are read.
			try
			{
				short ErrCode;
				PelnoDor.Programs.SdtWFSDTEvents_WFSDTEvent gxevent;
				new PelnoDor.Programs.pwfgeteventbyid(context ).execute(  "",  evnt.Id, out gxevent, out ErrCode ) ;
				LoadEventFromSdt( gxevent , evnt );
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		public String FilterSave( Filter filter )		
		{
			// Serializes the converted filter to XML with the element name and namespace given
			// here; FilterLoad reads such XML back.
			PelnoDor.Programs.SdtWFSDTFilter gxfilter = ConvertFilterToGXFilter(filter);
			return gxfilter.ToXml("WFSDTFilter", "PelnoDor");
		}
		public void FilterLoad( Filter filter, String xml )		
		{
			// Reads XML into a filter SDT and sets filter properties from it. Related objects are
			// created only when their keys are positive or non-empty, and an activity needs both
			// process definition and activity ids above 0. Scalar fields are copied
			// unconditionally.
			PelnoDor.Programs.SdtWFSDTFilter gxfilter = new PelnoDor.Programs.SdtWFSDTFilter( context );
			gxfilter.FromXml(xml);
			if (gxfilter.gxTpr_Activityid > 0 && gxfilter.gxTpr_Processdefinitionid > 0) 
			{
				filter.Activity = new Activity(context, gxfilter.gxTpr_Processdefinitionid ,gxfilter.gxTpr_Activityid);
			}
			// Runs whenever the process definition id is positive, so a restored activity also
			// sets ProcessDefinition.
			if (gxfilter.gxTpr_Processdefinitionid > 0) 
			{
				filter.ProcessDefinition = new ProcessDefinition(context, gxfilter.gxTpr_Processdefinitionid);
			}
			if (gxfilter.gxTpr_Documenttypeid > 0) 
			{
				filter.DocumentDefinition = new DocumentDefinition(context, gxfilter.gxTpr_Documenttypeid);
			}
			if (gxfilter.gxTpr_Processinstanceid > 0) 
			{
				filter.ProcessInstance = new ProcessInstance(context, gxfilter.gxTpr_Processinstanceid);
			}
			// A name with a value sets the unit, and the name alone still sets the definition
			// below.
			if ((gxfilter.gxTpr_Restrictionname != "") && (gxfilter.gxTpr_Restrictionvalue != "")) 
			{
				filter.OrganizationalUnit = new OrganizationalUnit(context, gxfilter.gxTpr_Restrictionname, gxfilter.gxTpr_Restrictionvalue);
			}
			if (gxfilter.gxTpr_Restrictionname != "") 
			{
				filter.OrganizationalUnitDefinition = new OrganizationalUnitDefinition(context, gxfilter.gxTpr_Restrictionname);
			}
			if (gxfilter.gxTpr_Roleid > 0) 
			{
				filter.Role = new Role(context, gxfilter.gxTpr_Roleid);
			}
			if (gxfilter.gxTpr_Userid != "") 
			{
				filter.User = new User(context, gxfilter.gxTpr_Userid);
			}
			filter.State = gxfilter.gxTpr_State;
			filter.Priority = gxfilter.gxTpr_Priority;
			filter.Subject = gxfilter.gxTpr_Subject;
			filter.Name = gxfilter.gxTpr_Name;
			filter.EventType = gxfilter.gxTpr_Eventtype;
			filter.From =  gxfilter.gxTpr_From;
			filter.To = gxfilter.gxTpr_To;
			filter.CreatedFrom = gxfilter.gxTpr_Createdfrom;
			filter.CreatedTo = gxfilter.gxTpr_Createdto;
			filter.EndedFrom = gxfilter.gxTpr_Endedfrom;
			filter.EndedTo = gxfilter.gxTpr_Endedto;
			// WithWarning is true only for "Y"; any other value resets it to false.
			if (gxfilter.gxTpr_Warning == "Y")
				filter.WithWarning = true;
			else
				filter.WithWarning = false;
			// An empty query leaves filter.Search as it was.
			if (gxfilter.gxTpr_Query != "")
			{
				filter.Search = gxfilter.gxTpr_Query;
			}
		}
		internal short ERListEvents( String session, Filter filter, short order, out EventCollection events )		
		{
			// Each event row becomes the Event subclass chosen by its type in
			// LoadEventCollectionFromSdt.
			try
			{
				long count;
				short ErrCode;
				PelnoDor.Programs.SdtWFSDTFilter gxfilter = ConvertFilterToGXFilter( filter);
				String gxorder = ConvertOrderToGXOrder( order);
				IGxCollection gxevents;
				new PelnoDor.Programs.pwflistevents(context ).execute(  session,  gxfilter,  gxorder, out gxevents, out count, out ErrCode ) ;
				events = LoadEventCollectionFromSdt( gxevents );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal void ERGetEnableEvents( String session, out bool enable )		
		{
			// enable starts false and stays false if the procedure throws.
			enable = false;
			try
			{
				short en;
				new PelnoDor.Programs.pwfdtergetenbevn(context ).execute(  session, out en ) ;
				enable = ConvertGXBoolToBool(en);
			}
			catch (API.GXInterop.Exception ex)
			{
			}
		}
		internal void ERSetEnableEvents( String session, bool enable )		
		{
			try
			{
				new PelnoDor.Programs.pwfdtersetenbevn(context ).execute(  session,  ConvertBoolToGXBool(enable));
			}
			catch (API.GXInterop.Exception ex)
			{
			}
		}
		internal short DRListDocumentDefinitions( String session,  Filter filter, short order , out DocumentDefinitionCollection documents )		
		{
			// Lists document definitions with the converted filter.
			try
			{
				short ErrCode;
				PelnoDor.Programs.SdtWFSDTFilter gxfilter = ConvertFilterToGXFilter( filter);
				String gxorder = ConvertOrderToGXOrder( order);
				IGxCollection gxdocs;
				new PelnoDor.Programs.pwflistdocumenttypes(context ).execute(  session,  gxfilter, out gxdocs, out ErrCode ) ;
				documents = LoadDocumentDefinitionCollectionFromSdt( gxdocs );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short DRListDocumentInstances( String session,  Filter filter, short order , out DocumentInstanceCollection documentInstances )		
		{
			// Lists document instances with the converted filter and order; the count is ignored.
			try
			{
				long count;
				short ErrCode;
				PelnoDor.Programs.SdtWFSDTFilter gxfilter = ConvertFilterToGXFilter( filter);
				String gxorder = ConvertOrderToGXOrder( order);
				IGxCollection gxdocs;
				new PelnoDor.Programs.pwflistdocuments(context ).execute(  session,  gxfilter,  gxorder, out gxdocs, out count, out ErrCode ) ;
				documentInstances = LoadDocumentInstanceCollectionFromSdt( gxdocs );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal void DRSetEnableDocuments( String session, bool enable )		
		{
			// The flag goes as 1 or 0 and is committed; a caught exception is ignored.
			try
			{
				new PelnoDor.Programs.pwfdtdrsetenbdocs(context ).execute(  session,  ConvertBoolToGXBool(enable));
				Commit( );
			}
			catch (API.GXInterop.Exception ex)
			{
			}
		}
		internal short DRGetDocumentDefinitionById( String session, long id, out DocumentDefinition document )		
		{
			// Builds the definition from the id the procedure returns.
			try
			{
				short ErrCode;
				long documentId;
				new PelnoDor.Programs.pwfdtdrgetdocdefbyid(context ).execute(  session,  id, out documentId, out ErrCode ) ;
				document = new DocumentDefinition( context , documentId);
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short DRGetDocumentDefinitionByName( String session, String name, out DocumentDefinition document )		
		{
			// Resolves the name to a definition id and wraps it.
			try
			{
				short ErrCode;
				long documentId;
				new PelnoDor.Programs.pwfdtdrgetdocdefbyname(context ).execute(  session,  name, out documentId, out ErrCode ) ;
				document = new DocumentDefinition( context , documentId);
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short DRGetDocumentInstanceById( String session, long id, int version, out DocumentInstance documentInstance )		
		{
			// The procedure returns "id@version", parsed by ConvertDocumentInstanceFromString; a
			// string with no '@' gives id 0 and version 0.
			try
			{
				short ErrCode;
				String local;
				new PelnoDor.Programs.pwfdtdrgetdocinstbyid(context ).execute(  session,  id,  version, out local, out ErrCode ) ;
				documentInstance = ConvertDocumentInstanceFromString(local);
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal void DocumentDefinitionLoad( DocumentDefinition document )		
		{
			try
			{
				short ErrCode;
				PelnoDor.Programs.SdtWFSDTDocumentTypes_WFSDTDocumentType gxdoc;
				new PelnoDor.Programs.pwfgetdocumenttype(context ).execute(  "",  document.Id, out gxdoc, out ErrCode ) ;
				LoadDocumentDefinitionFromSdt( gxdoc , document);
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short DocumentDefinitionCreateInstance( DocumentDefinition document, Workitem workitem, String name , out DocumentInstance documentInstance )		
		{
			// Commits before parsing the returned "id@version" key into the new instance.
			try
			{
				short ErrCode;
				String arg;
				new PelnoDor.Programs.pwfdtdoccreateinstance(context ).execute(  document.Id,  workitem.Id,  name, out arg, out ErrCode ) ;
				Commit( );
				documentInstance = ConvertDocumentInstanceFromString(arg);
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short DocumentDefinitionCreateInstanceFromFile( DocumentDefinition document, Workitem workitem, String name, String file, out DocumentInstance documentInstance )		
		{
			// Same as DocumentDefinitionCreateInstance, with the content taken from file.
			try
			{
				short ErrCode;
				String arg;
				new PelnoDor.Programs.pwfdtdoccreateinstancefromfile(context ).execute(  document.Id,  workitem.Id,  name,  file, out arg, out ErrCode ) ;
				Commit( );
				documentInstance = ConvertDocumentInstanceFromString(arg);
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal void DocumentInstanceLoad( DocumentInstance document )		
		{
			// Fetches by id and version and refills document.
			try
			{
				short ErrCode;
				PelnoDor.Programs.SdtWFSDTDocuments_WFSDTDocument gxdoc;
				new PelnoDor.Programs.pwfgetdocument(context ).execute(  "",  document.Id,  document.Version, out gxdoc, out ErrCode ) ;
				LoadDocumentInstanceFromSdt( gxdoc , document);
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short DocumentInstanceRename( DocumentInstance documentInstance, String name )		
		{
			// Renames the instance identified by id and version and commits.
			try
			{
				String arg = ConvertDocumentInstanceToString(documentInstance);
				short ErrCode;
				new PelnoDor.Programs.pwfrenamedocument(context ).execute(  "",  documentInstance.Id,  documentInstance.Version,  name, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short DocumentInstanceRead( DocumentInstance documentInstance, User user, Workitem workitem, String targetDirectory, out String file )		
		{
			// The document is sent as "id@version", and a null workitem is sent as 0. file
			// receives the procedure's output.
			try
			{
				short ErrCode;
				String arg = ConvertDocumentInstanceToString(documentInstance);
				new PelnoDor.Programs.pwfdtdiread(context ).execute(  arg,  user.Id,  (workitem == null) ? 0 : workitem.Id,  targetDirectory, out file, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short DocumentInstanceCheckIn( DocumentInstance documentInstance, User user, Workitem workitem, String file )		
		{
			// Same key and workitem rule as DocumentInstanceRead; the check-in is committed.
			try
			{
				short ErrCode;
				String arg = ConvertDocumentInstanceToString(documentInstance);
				new PelnoDor.Programs.pwfdtdicheckin(context ).execute(  arg,  user.Id,  (workitem == null) ? 0 : workitem.Id,  file, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short DocumentInstanceCheckOut( DocumentInstance documentInstance, User user, Workitem workitem, String targetDirectory, out String file )		
		{
			// Same key and workitem rule; file receives the procedure's output.
			try
			{
				short ErrCode;
				String arg = ConvertDocumentInstanceToString(documentInstance);
				new PelnoDor.Programs.pwfdtdicheckout(context ).execute(  arg,  user.Id,  (workitem == null) ? 0 : workitem.Id,  targetDirectory, out file, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short DocumentInstanceUndoCheckOut( DocumentInstance documentInstance, User user )		
		{
			// Undoes the user's checkout and commits.
			try
			{
				short ErrCode;
				String arg = ConvertDocumentInstanceToString(documentInstance);
				new PelnoDor.Programs.pwfdtdiundocheckout(context ).execute(  arg,  user.Id, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short DocumentInstanceShare( DocumentInstance documentInstance, ProcessInstance processInstance )		
		{
			// Shares the document with the process instance and commits.
			try
			{
				short ErrCode;
				String arg = ConvertDocumentInstanceToString(documentInstance);
				new PelnoDor.Programs.pwfdtdishare(context ).execute(  arg,  processInstance.Id, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short DocumentInstanceRemove( DocumentInstance documentInstance, User user )		
		{
			// Passes the user id, then 0, then the document id and version.
			try
			{
				short ErrCode = 0;
				new PelnoDor.Programs.pwfinternaldeletedocument(context ).execute(  user.Id,  0,  documentInstance.Id,  documentInstance.Version, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal DocumentInstanceCollection DocumentInstanceGetVersions( DocumentInstance documentInstance )		
		{
			// Lists all versions stored under the document id.
			try
			{
				short ErrCode;
				IGxCollection gxdocs;
				new PelnoDor.Programs.pwflistdocumentversions(context ).execute(  "",  documentInstance.Id, out gxdocs, out ErrCode ) ;
				DocumentInstanceCollection docs = LoadDocumentInstanceCollectionFromSdt( gxdocs );
				return docs;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal AttributeCollection DocumentInstanceGetExtendedAttributes( DocumentInstance documentInstance )		
		{
			// Fetches attributes for this id and version.
			try
			{
				short ErrCode;
				IGxCollection gxatts;
				new PelnoDor.Programs.pwfgetdocumentinstanceextendedattributes(context ).execute(  "",  documentInstance.Id,  documentInstance.Version, out gxatts, out ErrCode ) ;
				AttributeCollection atts = LoadAttributeCollectionFromSdt( gxatts );
				return atts;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short DocumentInstanceAddAttribute( DocumentInstance documentInstance, Attribute attribute )		
		{
			try
			{
				// Only name and value go into the SDT sent to the procedure.
				short ErrCode = 0;
				PelnoDor.Programs.SdtWFSDTAttributes_WFSDTAttribute gxatt = new PelnoDor.Programs.SdtWFSDTAttributes_WFSDTAttribute( );
				gxatt.gxTpr_Name = attribute.Name;
				gxatt.gxTpr_Value = attribute.Value;
				new PelnoDor.Programs.pwfdocumentinstanceaddattribute(context ).execute(  "",  documentInstance.Id,  documentInstance.Version,  gxatt, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short DocumentInstanceRemoveAttribute( DocumentInstance documentInstance, Attribute attribute )		
		{
			try
			{
				// Removal sends both name and value.
				short ErrCode = 0;
				PelnoDor.Programs.SdtWFSDTAttributes_WFSDTAttribute gxatt = new PelnoDor.Programs.SdtWFSDTAttributes_WFSDTAttribute( );
				gxatt.gxTpr_Name = attribute.Name;
				gxatt.gxTpr_Value = attribute.Value;
				new PelnoDor.Programs.pwfdocumentinstanceremoveattribute(context ).execute(  "",  documentInstance.Id,  documentInstance.Version,  gxatt, out ErrCode ) ;
				Commit( );
				return ErrCode ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal void CalendarLoad( Calendar calendar )		
		{
			// Refills calendar from the procedure output; this call has no error code.
			try
			{
				PelnoDor.Programs.SdtWFSDTCalendar gxcal;
				new PelnoDor.Programs.pwfloadcalendar(context ).execute(  calendar.Id, out gxcal ) ;
				LoadCalendarFromSdt( gxcal , calendar);
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal bool CalendarIsHoliday( Calendar calendar, DateTime date )		
		{
			// The procedure's output flag is read as a boolean, 1 meaning yes.
			try
			{
				short ErrCode;
				new PelnoDor.Programs.pwfdtcalisholiday(context ).execute(  calendar.Id,  date, out ErrCode ) ;
				return ConvertGXBoolToBool(ErrCode) ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal bool CalendarIsWeekend( Calendar calendar, DateTime date )		
		{
			// Same flag rule as CalendarIsHoliday.
			try
			{
				short ErrCode;
				new PelnoDor.Programs.pwfdtcalisweekend(context ).execute(  calendar.Id,  date, out ErrCode ) ;
				return ConvertGXBoolToBool(ErrCode) ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal bool CalendarIsWorkday( Calendar calendar, DateTime date )		
		{
			// Same flag rule as CalendarIsHoliday.
			try
			{
				short ErrCode;
				new PelnoDor.Programs.pwfdtcalisworkday(context ).execute(  calendar.Id,  date, out ErrCode ) ;
				return ConvertGXBoolToBool(ErrCode) ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal DateTime CalendarFirstWorkdayInMonth( Calendar calendar, short month, short year )		
		{
			// Returns the date the procedure reports for month and year.
			try
			{
				DateTime date;
				new PelnoDor.Programs.pwfdtcalfirstworkdayinmonth(context ).execute(  calendar.Id,  month,  year, out date ) ;
				return date ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal DateTime CalendarLastWorkdayInMonth( Calendar calendar, short month, short year )		
		{
			// Returns the date the procedure reports for month and year.
			try
			{
				DateTime date;
				new PelnoDor.Programs.pwfdtcallastworkdayinmonth(context ).execute(  calendar.Id,  month,  year, out date ) ;
				return date ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal DateTime CalendarNextWorkday( Calendar calendar, DateTime date )		
		{
			// Returns the next workday the procedure reports.
			try
			{
				DateTime nextdate;
				new PelnoDor.Programs.pwfdtcalnextworkday(context ).execute(  calendar.Id,  date, out nextdate ) ;
				return nextdate ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal long CalendarWorkdayDuration( Calendar calendar, DateTime date )		
		{
			// Returns the value the procedure reports in seconds for the date.
			try
			{
				long seconds;
				new PelnoDor.Programs.pwfdtcalworkdayduration(context ).execute(  calendar.Id,  date, out seconds ) ;
				return seconds ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal short CalendarWorkdaysBetweenDates( Calendar calendar, DateTime start, DateTime end )		
		{
			// Returns the day count the procedure reports between start and end.
			try
			{
				short days;
				new PelnoDor.Programs.pwfdtcalworkdaysbetweendates(context ).execute(  calendar.Id,  start,  end, out days ) ;
				return days ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal DateTime CalendarWorkday( Calendar calendar, DateTime date, short days )		
		{
			// Returns the date reached by moving days workdays from date.
			try
			{
				DateTime newdate;
				new PelnoDor.Programs.pwfdtcalworkday(context ).execute(  calendar.Id,  date,  days, out newdate ) ;
				return newdate ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal DateTime CalendarWorktime( Calendar calendar, DateTime start, long seconds )		
		{
			// Returns the date reached after seconds of work time from start.
			try
			{
				DateTime newdate;
				new PelnoDor.Programs.pwfdtcalworktime(context ).execute(  calendar.Id,  start,  seconds, out newdate ) ;
				return newdate ;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		internal void SettingSetValue( String session, short id, String value )		
		{
			// Saves the preference by id; a caught exception is ignored.
			try
			{
				new PelnoDor.Programs.pwfsaveserpref(context ).execute(  session,  id,  value );
			}
			catch (API.GXInterop.Exception ex)
			{
			}
		}

		internal String ErrorGetMessage( short code, String language )
		{
			// Looks up the message text for code in the given language.
			try
			{
				String msg;
				new PelnoDor.Programs.pwfgeterrmsg(context ).execute( code, language, out msg) ;
				return msg;
			}
			catch(API.GXInterop.Exception ex)
			{
				throw new GXInterop.Exception(ex.Message);
			}
		}
		/// <summary>
		///Generic class exceptions
		/// </summary>
		public class Exception : System.ApplicationException 
		{
			/// <summary>
			/// Nested type named Exception: inside GXInterop it hides System.Exception, and each
			/// catch clause here names it as API.GXInterop.Exception, so exceptions of other types
			/// pass through those handlers.
			/// </summary>
			public Exception()
			{
			}
			public Exception(string message) : base(message)
			{
			}
			/// <summary>
			/// inner must be this nested Exception type, not System.Exception.
			/// </summary>
			public Exception(string message, Exception inner) : base(message, inner)
			{
			}
		}
	}

} // end of namespace
