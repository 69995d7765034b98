/*
 * Runs specification and database analysis through an out-of-process build daemon and reacts to
 * the daemon's replies. The public methods pack a BuildParameters object with the option, model
 * ids and flags, pass it to m_DaemonManager.Execute, and close an output section with a success
 * flag. The overrides keep per-run state: a count of objects to specify and whether resources were
 * generated. DaemonPreExecute resets that state for the main build options. DaemonHandleResponse
 * then reads it while decoding each reply's object array by position, raising events, creating
 * synchronizers, notifying the generator client or restarting the daemon.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Common.Helpers.Build;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Services;
using CaldaTro.Common.Entities;
using System.Xml;
using CaldaTro.Common.Objects;
using System.IO;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Common.Helpers.Errors;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Commands;
using Jalnora.Architecture.UI.Framework.Services;
using Microsoft.Practices.CompositeUI.EventBroker;
using Jalnora.Architecture.Common.Events;
using System.Diagnostics;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Threading;
using Jalnora.Architecture.Common.Packages;

namespace CaldaTro.Common.Build
{
	/// <summary>
	/// Passes "Specifier" to the base constructor; the same name appears in the restart message
	/// written to the output.
	/// </summary>
	public class BuildDaemonClientSpecifier : BuildDaemonClient
	{
		/// <summary>
		/// Compared with the group field of ObjectInfo replies; replies in this group skip both
		/// resource generation and group generation.
		/// </summary>
		private const int GRP_OBJCLASS = 10;

		/// <summary>
		/// Raised only for NewSpecObject replies whose key is non-null and of a KB object type; the
		/// event args carry the design model, not the reply's model.
		/// </summary>
		[EventPublication("event://Elderen/NewSpecObject")]
		public event EventHandler<KBObjectEventArgs> NewSpecObject;

		/// <summary>
		/// Raised for every AddSpecObject reply, with the reply's own model passed unchanged.
		/// </summary>
		[EventPublication("event://Elderen/AddSpecObject")]
		public event EventHandler<KBObjectEventArgs> AddSpecObject;

		/// <summary>
		/// Incremented by AddSpecObject replies and by BeginObject replies whose flags have the low
		/// bit set; group generation runs only once it exceeds 1.
		/// </summary>
		int m_ObjectsToSpecifyCount;
		/// <summary>
		/// Makes GenerateResources run at most once between two resets in DaemonPreExecute.
		/// </summary>
		bool m_ResourceGenerated;

		public BuildDaemonClientSpecifier()
			: base("Specifier")
		{ }

		#region ISpecifier Members

		/// <summary>
		/// Forwards to the base overload with a trailing argument of 0.
		/// </summary>
		public bool InitializeInProcessDaemon(KBModel model, BuildDaemonInProcess.StartDaemonDelegate startDaemon)
		{
			return InitializeInProcessDaemon(model, startDaemon, 0);
		}

		/// <summary>
		/// Specifies the whole model with BuildOption.Specify; no per-line callback is passed.
		/// </summary>
		public bool SpecifyAll(KBModel model, BuildOptions options, DoBeforeSpecify beforeSpecify, DoAfterSpecify afterSpecify)
		{
			BuildParameters buildParams = new BuildParameters(BuildOption.Specify, model.Id);
			buildParams.Add("Options", options);
			return this.Specify(model, buildParams, null, beforeSpecify, afterSpecify);
		}

		/// <summary>
		/// The caller picks the option. The key sequence is materialized with ToList so it is
		/// enumerated once, before the parameters are sent.
		/// </summary>
		public bool SpecifyObjects(KBModel model, KBModel modelInfo, BuildOptions options, BuildOption option, IEnumerable<EntityKey> objects, DoBeforeSpecify beforeSpecify, DoAfterSpecify afterSpecify)
		{
			BuildParameters buildParams = new BuildParameters(option, model.Id);
			buildParams.Add("Options", options);
			buildParams.Add("ModelInfoId", modelInfo.Id);
			buildParams.Add("ObjectList", objects.ToList());
			return this.Specify(model, buildParams, null, beforeSpecify, afterSpecify);
		}

		public AnalysisResult CreateDatabase(KBModel fromModel, KBModel toModel, out ImpactAnalysisEventArgs impactAnalysisEventArgs)
		{
			// Starts as Exception so that, when the daemon's out value is not an AnalysisResult,
			// the caller gets Exception and the section is closed as failed.
			AnalysisResult result = AnalysisResult.Exception;

			BuildParameters buildParams = new BuildParameters(BuildOption.CreateDatabase, toModel.Id);
			buildParams.Add("FromModelId", fromModel.Id);
			object o;
			// The boolean returned by Execute is ignored; only the out value decides the result.
			// The daemon runs on the source model's KB while the parameters target toModel.
			m_DaemonManager.Execute(fromModel.KB, "Database Creation Analysis", buildParams, null, true, 0, false, out o);
			if (o is AnalysisResult)
				result = (AnalysisResult)o;
			impactAnalysisEventArgs = IarInterpreter.CreateEventArgs(toModel.KB, result);
			// Only ErrorInSomeTable and Exception count as failure; any other result closes the
			// section as successful.
			bool status = (result != AnalysisResult.ErrorInSomeTable && result != AnalysisResult.Exception);
			CommonServices.Output.EndSection("Database Creation Analysis", "Database Creation Analysis", status);
			return result;
		}

		public AnalysisResult CreateSmartDevicesDatabase(KBModel fromModel, KBModel toModel, IList<GxEnvironment> sdEnvironments, EntityKey mainSDKey, out ImpactAnalysisEventArgs impactAnalysisEventArgs)
		{
			AnalysisResult result = AnalysisResult.Exception;

			BuildParameters buildParams = new BuildParameters(BuildOption.CreateSDDatabase, toModel.Id);
			buildParams.Add("FromModelId", fromModel.Id);
			// Joins generator names with commas, e.g. two generators A and B give "A,B". Aggregate
			// has no seed, so an empty list throws InvalidOperationException.
			buildParams.Add("SDGens", sdEnvironments.Select(gen => gen.Generator.ToString()).Aggregate((s, g) => s + "," + g));
			// A null main key is sent as EntityKey.Empty.
			buildParams.Add("SDMainKey", mainSDKey ?? EntityKey.Empty);
			object o;
			m_DaemonManager.Execute(fromModel.KB, "SmartDevices Database Creation Analysis", buildParams, null, true, 0, false, out o);
			if (o is AnalysisResult)
				result = (AnalysisResult)o;
			impactAnalysisEventArgs = IarInterpreter.CreateEventArgs(toModel.KB, result);
			bool status = (result != AnalysisResult.ErrorInSomeTable && result != AnalysisResult.Exception);
			CommonServices.Output.EndSection("Database Creation Analysis", "SmartDevices Database Creation Analysis", status);
			return result;
		}

		public AnalysisResult ImpactDatabase(KBModel fromModel, KBModel toModel, BuildOptions options, out ImpactAnalysisEventArgs impactAnalysisEventArgs)
		{
			AnalysisResult result = AnalysisResult.Exception;

			BuildParameters buildParams = new BuildParameters(BuildOption.ImpactDatabase, toModel.Id);
			buildParams.Add("FromModelId", fromModel.Id);
			// Force is true exactly when the ForceImpact bit is set in options.
			buildParams.Add("Force", (!((options & BuildOptions.ForceImpact) == 0)));
			object o;
			m_DaemonManager.Execute(fromModel.KB, "Database Impact Analysis", buildParams, null, true, 0, false, out o);
			if (o is AnalysisResult)
				result = (AnalysisResult)o;
			impactAnalysisEventArgs = IarInterpreter.CreateEventArgs(toModel.KB, result);
			bool status = (result != AnalysisResult.ErrorInSomeTable && result != AnalysisResult.Exception);
			CommonServices.Output.EndSection("Database Impact Analysis", "Database Impact Analysis", status);
			return result;
		}
		#endregion

		/// <summary>
		/// If beforeSpecify returns false, the method stops before running the daemon and closes no
		/// output section. The &amp;= operator does not short-circuit, so afterSpecify runs even
		/// when the daemon failed.
		/// </summary>
		protected bool Specify(KBModel model, BuildParameters buildParams, ProcessLine processLine, DoBeforeSpecify beforeSpecify, DoAfterSpecify afterSpecify)
		{
			string opText = (buildParams.Option == BuildOption.GenerateSQL) ? "SQL statement generation" : "Specification";
			if (!beforeSpecify(null, model))
				return false;
			object result;
			bool status = (m_DaemonManager.Execute(model.KB, opText, buildParams, processLine, true, 0, false, out result));
			status &= afterSpecify(model);
			CommonServices.Output.EndSection(opText, opText, status);
			return status;
		}

		#region Standard BuildDaemonClient Handlers

		public override void DaemonPreExecute(BuildDaemon daemon, BuildParameters daemonParams)
		{
			// Other options, such as CreateSDDatabase and GenerateSQL, leave the counter and the
			// resource flag as they were.
			switch (daemonParams.Option)
			{
				case BuildOption.Build:
				case BuildOption.Specify:
				case BuildOption.ForceSpecify:
				case BuildOption.CreateDatabase:
				case BuildOption.ImpactDatabase:
					m_ObjectsToSpecifyCount = 0;
					m_ResourceGenerated = false;
					GenDaemonClient.NotifyStartNewBuild();
					break;
			}
		}

		/// <summary>
		/// Replies are decoded only for Specify, ForceSpecify, CreateDatabase and ImpactDatabase.
		/// Every path sets retValue to false and returns false.
		/// </summary>
		public override bool DaemonHandleResponse(BuildDaemon daemon, BuildResponse response, BuildParameters daemonParams, out bool retValue)
		{
			retValue = false;
			bool isGroupSpecifyByClass = false;
			switch (daemonParams.Option)
			{
				case BuildOption.Specify:
				case BuildOption.ForceSpecify:
				case BuildOption.CreateDatabase:
				case BuildOption.ImpactDatabase:
					switch (response.Option)
					{
						case BuildResponseOption.Empty:
							break;
						case BuildResponseOption.SpecifiedSynchronizer:
							// Reply layout: [0] model id, [1] main object key, [2] synchronizer
							// name, [3] optional XML of the synchronizer.
							int modelId = (int)((object[])response.Object)[0];
							EntityKey syncKey = (EntityKey)((object[])response.Object)[1];
							KBModel model = daemon.KB.GetModel(EntityKey.CreateKey<KBModel>(modelId));
							KBModel bindModel = model.GetDesignModel();
							OfflineDatabase syncObject = null;
							string syncData = ((object[])response.Object)[3] as string;
							// With XML, a new OfflineDatabase in the design model is filled from
							// it; without XML, CreateSynchronizer looks an existing one up by
							// name. Its boolean result is ignored.
							if (syncData != null)
							{
								syncObject = new OfflineDatabase(bindModel);
								using (XmlReader reader = XmlReader.Create(new StringReader(syncData)))
								{
									BLServices.KnowledgeManager.ImportInObject(reader, syncObject);
								}
							}
							CreateSynchronizer(model, bindModel, syncKey, ((object[])response.Object)[2] as string, syncObject);
							break;
						case BuildResponseOption.ObjectInfo:
							// Reply layout: [0] error level, [1] model id, [2] group, [3] item,
							// [4] return code, [5] flags, [6] message.
							short objectErrLevel = (short)((object[])response.Object)[0];
							int modelId2 = (int)((object[])response.Object)[1];
							int gr = (int)((object[])response.Object)[2];
							int item = (int)((object[])response.Object)[3];
							BuildResponseOptionRetCode objualLevel = (BuildResponseOptionRetCode)(short)((object[])response.Object)[4];
							short spcFlags = (short)((object[])response.Object)[5];
							string mesg = ((object[])response.Object)[6] as string;
							isGroupSpecifyByClass = (gr == GRP_OBJCLASS);
							// Under concurrent generation, resources for the reply's model are
							// generated on the first reply that is neither ignored nor in the
							// class group.
							if ((objualLevel != BuildResponseOptionRetCode.Ignored) && !isGroupSpecifyByClass)
							{
								if (ConcurrentGeneration && !m_ResourceGenerated)
								{
									CalroRaServices.Generators.GenerateResources(daemon.KB.GetModel(EntityKey.CreateKey<KBModel>(modelId2)));
									m_ResourceGenerated = true;
								}
							}
							if (!isGroupSpecifyByClass)
							{
								if (objualLevel == BuildResponseOptionRetCode.Success || objualLevel == BuildResponseOptionRetCode.SuccessWithWarnings)
								{
									// A run that announced only one object never reaches
									// GenerateGroup, even when it succeeds.
									if (ConcurrentGeneration && m_ObjectsToSpecifyCount > 1)
									{
										GenDaemonClient.GenerateGroup(objectErrLevel, daemon.KB.GetModel(EntityKey.CreateKey<KBModel>(modelId2)), gr, item, mesg);
									}
								}
							}

							// Echoes all seven fields comma-separated, with the return code
							// written as its integer value.
							if (RedirectIPC)
								CommonServices.Output.AddLine(string.Format(">I{0},{1},{2},{3},{4},{5},{6}", objectErrLevel, modelId2, gr, item, (int)objualLevel, spcFlags, mesg));
							break;
						case BuildResponseOption.AddSpecObject:
							short errLevel = (short)((object[])response.Object)[0];
							int modelId3 = (int)((object[])response.Object)[1];
							EntityKey specifiedObjKey = (EntityKey)((object[])response.Object)[4];
							// The counter is raised before the event so that it already includes
							// this object.
							m_ObjectsToSpecifyCount++;
							OnAddSpecObject(daemon.KB.GetModel(EntityKey.CreateKey<KBModel>(modelId3)), specifiedObjKey);
							break;
						case BuildResponseOption.NewSpecObject:
							short errLevel2 = (short)((object[])response.Object)[0];
							int modelId4 = (int)((object[])response.Object)[1];
							EntityKey newSpecifiedObjKey = (EntityKey)((object[])response.Object)[4];
							if (newSpecifiedObjKey != null && PackageManager.Manager.IsKBObject(newSpecifiedObjKey.Type))
							{
								OnNewSpecObject(daemon.KB.GetModel(EntityKey.CreateKey<KBModel>(modelId4)), newSpecifiedObjKey);
							}
							break;
						case BuildResponseOption.BeginObject:
							short errLevel3 = (short)((object[])response.Object)[0];
							int modelId5 = (int)((object[])response.Object)[1];
							short spcFlags2 = (short)((object[])response.Object)[4];
							if ((spcFlags2 & 0x01) == 0x01)
								m_ObjectsToSpecifyCount++;
							break;
						case BuildResponseOption.NGenRequired:
							short errLevel4 = (short)((object[])response.Object)[0];
							int modelId6 = (int)((object[])response.Object)[1];
							int first13 = (int)((object[])response.Object)[2];
							int second13 = (int)((object[])response.Object)[3];
							short flags13 = (short)((object[])response.Object)[4];
							string refInfo13 = ((object[])response.Object)[5] as string;
							int seq13 = (int)((object[])response.Object)[6];
							// The list holds comma-separated integers; "3,7" gives
							// NotifyNGen(modelId6, 3) and then NotifyNGen(modelId6, 7). A
							// non-numeric entry makes Int32.Parse throw.
							if (!refInfo13.Equals(string.Empty))
							{
								foreach (string h in refInfo13.Split(','))
								{
									int parentKnowledgeBase13 = Int32.Parse(h);
									GenDaemonClient.NotifyNGen(modelId6, parentKnowledgeBase13);
								}
							}
							// Registers the reply's sequence number with "model.first.second"; for
							// example 2, 5 and 9 give "2.5.9". A later BeginSection carrying the
							// same sequence number removes it.
							daemon.NotifyResilientArgs(seq13, String.Format("{0}.{1}.{2}", modelId6, first13, second13));
							break;
						case BuildResponseOption.BeginSection:
							int seq14 = (int)((object[])response.Object)[4];
							daemon.RemoveResilientArgs(seq14);
							break;
						case BuildResponseOption.SpecDependencies:
							{
								int modelId8 = (int)((object[])response.Object)[0];
								string ngenset = ((object[])response.Object)[1] as string;
								// As in the NGenRequired reply, an empty or missing list is
								// skipped.
								if (!string.IsNullOrEmpty(ngenset))
								{
									foreach (string h in ngenset.Split(','))
									{
										int parentKnowledgeBase = Int32.Parse(h);
										GenDaemonClient.NotifyNGen(modelId8, parentKnowledgeBase);
									}
								}
							}
							break;
						case BuildResponseOption.End:
							// Only database analysis runs echo element [1] of the End reply, and
							// only when it is an AnalysisResult and RedirectIPC is set.
							if (daemonParams.Option == BuildOption.ImpactDatabase || daemonParams.Option == BuildOption.CreateDatabase)
							{
								object retVal = (response.Object as object[])[1];
								if (retVal is AnalysisResult && RedirectIPC)
									CommonServices.Output.AddLine(string.Format(">G{0}", (int)((AnalysisResult)retVal)));
							}
							break;
						case BuildResponseOption.RestartDaemon:
							CommonServices.Output.AddText("Restarting Specifier daemon...\n");
							int procId = (int)((object[])response.Object)[0];
							// When restarting fails, the old process is killed by id; any
							// exception, e.g. from a process that already exited, is swallowed.
							if (!m_DaemonManager.RestartDaemon(0, procId))
							{
								try
								{
									//In case the process is still running and not responding.
									Process.GetProcessById(procId).Kill();
								}
								catch { }
							}
							break;
						default:
							return false;
					}
					break;
				case BuildOption.Build:
					break;
			}
			return false;
		}

		#endregion

		#region Private Methods

		private bool CreateSynchronizer(KBModel targetModel, KBModel model, EntityKey mainKey, string synchronizerName, OfflineDatabase syncObject)
		{
			// The synchronizer is looked up in, and saved into, the design model of the model
			// passed in.
			KBModel designModel = model.GetDesignModel();

			// An object imported from the reply is saved first so it has a key before it is
			// referenced; otherwise an existing one is looked up by name. When none exists nothing
			// is stored and false is returned.
			if (syncObject != null)
				syncObject.Save();
			else
				syncObject = designModel.Objects.Get("Objects", new QualifiedName(synchronizerName)) as OfflineDatabase;
			if (syncObject == null)
				return false;
			// The main object is read from the design model, gets a Synchronizer property pointing
			// at the synchronizer, and is saved.
			KBObject mainObj = KBObject.Get(model.GetDesignModel(), mainKey);
			mainObj.SetPropertyValue("Synchronizer", new KBObjectReference(syncObject));
			mainObj.Save();
			// Both objects are copied to the environment's target model, synchronizer first,
			// unless targetModel is read-only or a development database.
			if (!targetModel.IsReadOnly && targetModel.Type != ModelType.DevelopmentDatabase)
			{
				model.KB.CopyEntity(model, model.Environment.TargetModel, syncObject.Key);
				model.KB.CopyEntity(model, model.Environment.TargetModel, mainObj.Key);
			}
			return true;
		}

		void OnNewSpecObject(KBModel model, EntityKey key)
		{
			// Copying the delegate to a local keeps the call valid if the last handler
			// unsubscribes between the null check and the call.
			EventHandler<KBObjectEventArgs> handler = NewSpecObject;
			if (handler != null)
				handler(this, new KBObjectEventArgs(model.GetDesignModel(), key));
		}

		void OnAddSpecObject(KBModel model, EntityKey key)
		{
			EventHandler<KBObjectEventArgs> handler = AddSpecObject;
			if (handler != null)
				handler(this, new KBObjectEventArgs(model, key));
		}

		#endregion

		/// <summary>
		/// No performance properties are saved for this client.
		/// </summary>
		public override void SavePerfProps(BuildDaemon daemon)
		{

		}
		
		public override IEnumerable<string> GetOtherSectionNames()
		{
			// Reports no extra output sections.
			return new string[] { };
		}
	
	}
}
