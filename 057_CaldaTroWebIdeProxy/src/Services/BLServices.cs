/*
 * Provides web-facing entry points for knowledge base import and export, team development server
 * queries and user registration. Import and export each run on a background thread with a 2 MB
 * stack. While a thread runs, it is stored in the context's properties under a fixed key, and it
 * is removed when the thread finishes. ExportAll uses that key to refuse a second concurrent
 * export. Each worker thread registers its context with the session service before doing any work.
 * Results reach the client as output lines and UI events, not as return values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Services.TeamDevData.Client;
using Jalnora.Architecture.Common.Objects;
using System.IO;
using System.Web;
using Jalnora.Udm.Framework.References;
using CaldaTro.Common;
using CaldaTro.WebIdeProxy.ClientKBs;
using CaldaTro.WebIdeProxy.Output;
using System.Threading;
using Jalnora.Architecture.Common.Collections;

namespace CaldaTro.WebIdeProxy.Services
{
	public class BLServices
	{
		internal const int STACKSIZE = 2097152; // 2MB - Context Data is too big
		internal const string IMPORT_THREAD = "ImportThread";
		internal const string EXPORT_THREAD = "ExportThread";

		/// <summary>
		/// Shared instances created once; the accessors always return these same objects.
		/// </summary>
		static readonly TeamworkServices m_teamworkService = new TeamworkServices();

		static readonly KMService m_kmService = new KMService();

		public static TeamworkServices Teamwork
		{
			get { return m_teamworkService; }
		}

		public static KMService KnowledgeManager
		{
			get { return m_kmService; }
		}

		public void SetCurrentCulture(string name)
		{
			// Creating the culture throws for an unknown name. The same culture is then applied to
			// three static settings: the resource manager, the thread pool's default UI culture
			// and the caching resource manager.
			System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo(name);
			if (culture != null)
			{
				Jalnora.Architecture.Common.GxResourceManager.Culture = culture;
				Jalnora.Common.Helpers.Threading.SmartThreadPool.DefaultUICulture = culture;
				Jalnora.Common.Localization.CachingResourceManager.CurrentUICulture = culture;
			}
		}
	}

	public class KMService
	{
		class ImportParams
		{
			internal List<string> Files { get; set; }
			internal GxContext Context { get; set; }
			internal GxImportOptions Options { get; set; }
		}

		class ExportParams
		{
			internal GxContext Context { get; set; }
		}

		/// <summary>
		/// Save the .xpz or .xml to be merged.
		/// Uploads files to context directory
		/// </summary>
		public List<string> SaveImportFilesFromRequest(GxContext context, HttpRequest req)
		{
			List<string> list = new List<string>();
			int i = 0;
			// Walks every posted file but keeps only names ending in .xpz or .xml, compared
			// case-insensitively through ToLower. Each kept file is saved in the knowledge base
			// directory under its bare file name, because Path.GetFileName drops any client-side
			// folder. The returned list holds the saved full paths.
			while (req.Files.Count > i)
			{
				HttpPostedFile file = req.Files[i++];
				if (file.FileName.ToLower().EndsWith(".xpz") || file.FileName.ToLower().EndsWith(".xml"))
				{
					string path = Path.Combine(context.KnowledgeBase.Location, Path.GetFileName(file.FileName));
					file.SaveAs(path);
					list.Add(path);
				}
			}
			return list;
		}

		/// <summary>
		/// Import from xpz files. The KBManager must be locked.
		/// </summary>
		public void ImportFiles(GxContext context, List<string> files, GxImportOptions options, bool sync)
		{

			// The thread is stored in the context before Start, so the worker's reset at the end
			// cannot run before the store. With sync set, the caller blocks until every file has
			// been processed.
			Thread t = new Thread(new ParameterizedThreadStart(Import), BLServices.STACKSIZE);
			t.IsBackground = true;
			context.Data.Properties.SetPropertyO(BLServices.IMPORT_THREAD, t);
			t.Start(new ImportParams() { Files = files, Context = context, Options = options });
			if (sync)
				t.Join();
		}

		/// <summary>
		/// Export all. The KBManager must be locked.
		/// </summary>
		public void ExportAll(GxContext context, bool sync)
		{
			// A recorded export thread means an export is still running, so a second call only
			// adds a warning and starts nothing.
			if (!context.Data.Properties.ContainsO(BLServices.EXPORT_THREAD))
			{
				Thread t = new Thread(new ParameterizedThreadStart(Export), BLServices.STACKSIZE);
				t.IsBackground = true;
				context.Data.Properties.SetPropertyO(BLServices.EXPORT_THREAD, t);
				t.Start(new ExportParams() { Context = context });
				if (sync)
					t.Join();
			}
			else
				OutputService.Instance.AddWarningLine("Export already started.");
		}

		private void Export(object parm)
		{
			ExportParams param = (ExportParams)parm;

			SessionService.GetInstance().RegisterSession(param.Context);
			try
			{
				// The whole model is exported to the fixed name Export.xpz in the knowledge base
				// directory. Success and failure are reported only as output lines.
				string f = Path.Combine(param.Context.KnowledgeBase.Location, "Export.xpz");
				if (Jalnora.Architecture.BL.Framework.Services.BLServices.KnowledgeManager.Export(param.Context.Model.InnerModel, f, new Jalnora.Architecture.Common.Services.ExportOptions()))
				{
					OutputService.Instance.AddWarningLine("Export sucess. <a href=\"agetexport.aspx\">download</a>");
				}
				else
				{
					OutputService.Instance.AddErrorLine("Export filed.");
				}
			}
			catch (Exception ex)
			{
				OutputService.Instance.LogException(ex);
			}
			finally
			{
				// Removing the key in finally lets a new export start even after an exception.
				param.Context.Data.Properties.ResetPropertyO(BLServices.EXPORT_THREAD);
			}
		}

		private void Import(object parm)
		{
			ImportParams param = (ImportParams)parm;

			SessionService.GetInstance().RegisterSession(param.Context);

			// Files are imported one at a time; a failure in one file is logged and the loop moves
			// on to the next.
			foreach (string file in param.Files)
			{
				try
				{
					// A missing file is reported by name, or as <null> when the name is null or
					// empty, and raises no UI event.
					if (File.Exists(file))
					{
						string section = string.Format("Import: '{0}'", file);
						bool res = false;
						try
						{
							Jalnora.Architecture.Common.Services.CommonServices.Output.StartSection(section);

							res = Jalnora.Architecture.BL.Framework.Services.BLServices.KnowledgeManager.ImportFile(file, param.Context.Model.InnerModel, param.Options.Options);
						}
						catch (Exception ex)
						{
							OutputService.Instance.LogException(ex);
						}
						finally
						{
							Jalnora.Architecture.Common.Services.CommonServices.Output.EndSection(section, res);
							// After every existing file, whether it succeeded or not, the client
							// receives a bulk operation event whose payload is {"Success":true} or
							// {"Success":false}.
							OutputService.Instance.AddUIEvent("AfterBulkOperationEventArgs",
							   "{" + string.Format("\"Success\":{0}", (res ? "true" : "false")) + "}");
						}
					}
					else
						OutputService.Instance.AddErrorLine(string.Format("File not found:{0}", (string.IsNullOrEmpty(file) ? "<null>" : file)));
				}
				catch (Exception ex)
				{
					OutputService.Instance.LogException(ex);
				}

			}

			// Clears the recorded import thread only after the whole list has been processed.
			param.Context.Data.Properties.ResetPropertyO(BLServices.IMPORT_THREAD);
		}


	}

	public class TeamworkServices
	{
		#region Commit

		/// <summary>
		/// Get the pending Commit List.
		/// </summary>
		public List<GxEntityHistory> GetPendingCommitList(GxKBModel model)
		{
			List<GxEntityHistory> list = new List<GxEntityHistory>();
			foreach (Jalnora.Udm.Framework.EntityHistory item in Jalnora.Architecture.BL.Framework.Services.BLServices.TeamDevClient.GetLocalChanges(model.InnerModel))
			{
				list.Add(new GxEntityHistory(item));
			}
			return list;
		}

		#endregion

		#region Server

		public List<string> GetHostedKBs(string uri, Credentials credentials)
		{
			try
			{
				TeamDevelopmentData tdData = new TeamDevelopmentData { Url = uri, User = credentials.UserName, Password = credentials.Password };
				// Returns only the names of the hosted knowledge bases. Any failure is sent to the
				// client as a server error event and yields an empty list.
				return Enumerable.ToList(Enumerable.Select(Jalnora.Architecture.BL.Framework.Services.BLServices.TeamDevClient.HostedKBs(tdData), item => item.Name));
			}
			catch (Exception ex)
			{
				LogException(ex);
				return new List<string>();
			}
		}

		public bool CreateKbFromServer(string uri, Credentials credentials, ClientKB clientKB)
		{
			try
			{
				// Builds the creation data from the credentials and the client KB info. Any
				// exception is sent as a server error event and turns into false.
				CreateKBFromServerData createKBData = new CreateKBFromServerData();
				createKBData.User = credentials.UserName;
				createKBData.Password = credentials.Password;
				createKBData.KBInfo = clientKB.Info;
				Jalnora.Architecture.BL.Framework.Services.BLServices.TeamDevClient.CreateFromServer(createKBData);
				return true;
			}
			catch (Exception ex)
			{
				LogException(ex);
				return false;
			}
		}

		public List<ServerVersionData> GetKBVersions(string uri, string kbName, Credentials credentials)
		{
			List<ServerVersionData> list = new List<ServerVersionData>();
			TeamDevelopmentData tdData = new TeamDevelopmentData { Url = uri, KnowledgeBase = kbName, User = credentials.UserName, Password = credentials.Password };
			// Unlike the other server calls, this one has no try, so errors reach the caller.
			// Every returned version must be a KBVersion.Helper, or the cast throws
			// InvalidCastException.
			foreach (Jalnora.Architecture.Common.Objects.IKBVersion item in Jalnora.Architecture.BL.Framework.Services.BLServices.TeamDevClient.GetVersions(tdData, false))
			{
				KBVersion.Helper v = (KBVersion.Helper)item;
				list.Add(new ServerVersionData(v));
			}
			return list;
		}

		static void LogException(Exception ex)
		{
			// Sends the message in a single-quoted payload and escapes each quote with a
			// backslash. For example, the message can't connect becomes {'Msg':'can\'t connect'}.
			// The doubled braces in the format string produce literal braces.
			OutputService.Instance.AddUIEvent("ServerErrorEventArgs", string.Format("{{'Msg':'{0}'}}", ex.Message.Replace("'", "\\'")));
		}


		#endregion

		#region Register User

		[Microsoft.Practices.CompositeUI.EventBroker.EventPublicationAttribute("event://KnowledgeBase/BeforeCreateUser")]
		event EventHandler<EventArgs> BeforeCreateUser;

		public bool InsertUser(Jalnora.Common.GAMInterop.GAMUser user)
		{
			try
			{
				// The event is raised and the user inserted inside a scoped participation obtained
				// for this instance and disposed when the block ends. Any exception is stored in
				// the user's TrnMessages, and the method returns false.
				using (Jalnora.Architecture.Common.Events.IParticipation p = Jalnora.Architecture.Common.Events.EventsService.Events.ScopedParticipation(this))
				{
					EventHandler<EventArgs> h = BeforeCreateUser;
					if (h != null)
						h(this, new EventArgs()); // Checkin current kb
					return Jalnora.Common.GAMInterop.GAMUserInterop.InsertUser(user);
				}
			}
			catch (Exception ex)
			{ 
				user.TrnMessages = ex.Message;
			}

			return false;
		}

		[Microsoft.Practices.CompositeUI.EventBroker.EventPublicationAttribute("event://KnowledgeBase/BeforeGetTotalUsers")]
		event EventHandler<EventArgs> BeforeGetTotalUsers;

		public List<string> GetTotalUsers()
		{
			try
			{
				using (Jalnora.Architecture.Common.Events.IParticipation p = Jalnora.Architecture.Common.Events.EventsService.Events.ScopedParticipation(this))
				{
					EventHandler<EventArgs> h = BeforeGetTotalUsers;
					List<string> users = new List<string>();
					// Subscribers fill the list carried by the event arguments. With no subscriber
					// an empty list comes back, and any exception returns null instead.
					Microsoft.Practices.CompositeUI.Utility.DataEventArgs<List<string>> e = new Microsoft.Practices.CompositeUI.Utility.DataEventArgs<List<string>>(users);
					if (h != null)
						h(this, e); // Checkin current kb
					return e.Data;
				}
			}
			catch
			{
			}

			return null;
		}



		[Microsoft.Practices.CompositeUI.EventBroker.EventPublicationAttribute("event://KnowledgeBase/BeforeGetPartnerKBs")]
		event EventHandler<EventArgs> BeforeGetPartnerKBs;

		public List<string> GetTotalPartnerKBs()
		{
			try
			{
				using (Jalnora.Architecture.Common.Events.IParticipation p = Jalnora.Architecture.Common.Events.EventsService.Events.ScopedParticipation(this))
				{
					// Works like GetTotalUsers but on its own topic: subscribers fill the list, no
					// subscriber gives an empty list, and any exception gives null.
					EventHandler<EventArgs> h = BeforeGetPartnerKBs;
					List<string> pkbs = new List<string>();
					Microsoft.Practices.CompositeUI.Utility.DataEventArgs<List<string>> e = new Microsoft.Practices.CompositeUI.Utility.DataEventArgs<List<string>>(pkbs);
					if (h != null)
						h(this, e); // Saves the current kb
					return e.Data;
				}
			}
			catch
			{
			}

			return null;
		}

		#endregion


	}
}
