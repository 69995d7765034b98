/*
 * Exports a knowledge base model to a file. Every public Export overload wraps the keys or
 * entities and the actions in an ExportFile or ExportKBObjectList. The private Export then holds
 * an "Exporting" state on the model and relays the file's per-object requests to this instance's
 * events. It calls CreateExportFile, which writes XML into the temp folder and then either zips it
 * into an .xpz destination or moves it to the destination. A handler that sets Cancel makes the
 * export return false.
 */
namespace Jalnora.Packages.KnowledgeManager.Tasks
{
	using System;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using System.IO;
	using System.Text.RegularExpressions;
	using ICSharpCode.SharpZipLib.Zip;

	using Jalnora.Architecture.Common.Objects;
	using Jalnora.Architecture.Common.Services;
	using Jalnora.Packages.KnowledgeManager.Resources;
	using Jalnora.Packages.KnowledgeManager.Services;
	using Jalnora.Packages.KnowledgeManager.Services.Export;
	using Jalnora.Udm.Framework;
	using Jalnora.Udm.Framework.Multiuser;

	public class KnowledgeManagerExport : IKnowledgeManagerExport
	{
		readonly KnowledgeManagerService m_Service;
		readonly string m_Destination;
		readonly KBModel m_Model;
		readonly ExportOptions m_Options;
		/// <summary>
		/// Reset at the start of each export and overwritten by every relayed request, so it holds
		/// the answer to the latest request.
		/// </summary>
		bool m_Canceled;

		public KnowledgeManagerExport(KnowledgeManagerService service, string destination, KBModel model, ExportOptions options)
		{
			this.m_Service = service;
			this.m_Model = model;
			this.m_Destination = destination;
			this.m_Options = options;
		}

		#region IKnowledgeManagerExport Members

		public string Filename
		{
			get { return m_Destination; }
		}

		public KBModel Model
		{
			get { return m_Model; }
		}

		public ExportOptions Options
		{
			get { return m_Options; }
		}

		/// <summary>
		/// With no subscribers the request is allowed. Otherwise the handlers run, and a Cancel set
		/// by any of them makes this return false.
		/// </summary>
		private bool OnKBObjectRequest(KBObjectStatusArgs args)
		{
			if (this.KBObjectRequest != null)
			{
				this.KBObjectRequest(args.Object, args);
				return !args.Cancel;
			}

			return true;
		}

		private bool OnEntityRequest(EntityStatusArgs args)
		{
			if (this.EntityRequest != null)
			{
				this.EntityRequest(null, args);
				return !args.Cancel;
			}
			return true;
		}

		public event EventHandler<KBObjectStatusArgs> KBObjectRequest;
		public event EventHandler<EntityStatusArgs> EntityRequest;

		public bool Export()
		{
			// The cast picks the EntityKey overload, since a bare null would be ambiguous with the
			// Entity overload.
			return Export((IEnumerable<EntityKey>)null, null);
		}

		public bool Export(IEnumerable<ExportAction> actions)
		{
			return Export((IEnumerable<EntityKey>)null, actions);
		}

		public bool Export(IEnumerable<EntityKey> objects)
		{
			return Export(objects, null);
		}

		public bool Export(IEnumerable<EntityKey> objects, IEnumerable<ExportAction> actions)
		{
			ExportFile exportFile = new ExportFile(this.Model, objects, actions, this.Options);
			return Export(exportFile);
		}

		/// <summary>
		/// Allows to export explicit kb objects.
		/// Due to performance issues, use Export(IEnumerable&lt;EntityKey&gt;) instead whenever it's possible.
		/// </summary>
		public bool Export(IEnumerable<Entity> objects)
		{
			return Export(objects, null);
		}

		/// <summary>
		/// Allows to export explicit kb objects.
		/// Due to performance issues, use Export(IEnumerable&lt;EntityKey&gt;) instead whenever it's possible.
		/// </summary>
		public bool Export(IEnumerable<Entity> objects, IEnumerable<ExportAction> actions)
		{
			ExportKBObjectList exportFile = new ExportKBObjectList(this.Model, objects, actions, this.Options);
			return Export(exportFile);
		}
		#endregion

		public static void CreateExportFile(ExportFile exportFile, KBModel model, ExportOptions opt, string dest, OutputFilter output)
		{
			TempFileCollection tempFile;
			string filename;
			string fullfilename;
			// Derives the intermediate XML path in the temp folder and registers it for deletion.
			CalculateNames(dest, out tempFile, out filename, out fullfilename);

			exportFile.Settings = opt.Settings;
			// Disposing the writer closes the XML before it is zipped or moved.
			using (KmwWriter wri = new KmwWriter(fullfilename))
				wri.WriteObject(exportFile, KnowledgeManagerService.CreateSerializationContext(model, opt));

			if (Path.GetExtension(dest).Equals(".xpz", StringComparison.InvariantCultureIgnoreCase))
			{
				if (output != null)
					output.AddLine(Messages.CompressingOutput);

				FastZip test = new FastZip();
				// Example: dest "C:\out\kb.xpz" gives the filter "(^|[\\/])kb\.xml$". The search
				// is non-recursive, so the archive holds only the temp folder's kb.xml.
				test.CreateZip(dest, Path.GetTempPath(), false, @"(^|[\\/])" + Regex.Escape(filename) + "$");
			}
			else if (!dest.Equals(fullfilename, StringComparison.InvariantCultureIgnoreCase))
			{
				if (File.Exists(dest))
					File.Delete(dest);

				File.Move(fullfilename, dest);
			}
			// Deleted only here, after the move: a collection no longer used would let its finalizer
			// delete the intermediate file while it is still being written or moved.
			tempFile.Delete();

			if (output != null)
				output.AddLine(Messages.FormatExportFileCreatedAt(dest));
		}

		private bool Export(ExportFile exportFile)
		{
			bool resp = true;
			m_Canceled = false;
			m_Service.OnBeforeExport(this);
			OutputFilter outputFilter = new OutputFilter(this.Options.OutputLevel);

			// The same token must be passed to ReleaseState to end this export's state.
			var tokenSignal = Guid.NewGuid();

			try
			{
				KBStateManager.AcquireState("Exporting", Model, tokenSignal);
				exportFile.KBObjectRequest += this.exportFile_KBObjectRequest;
				exportFile.EnvironmentRequest += this.exportFile_EntityRequest;
				// Handlers are attached before writing, because the requests are raised while the
				// file is serialized.
				CreateExportFile(exportFile, m_Model, this.m_Options, this.m_Destination, outputFilter);
			}
			catch (Exception ex)
			{
				outputFilter.AddErrorLine(ex);
				resp = false;
			}
			finally
			{
				// Checked in finally, so a cancellation turns even a completed write into a
				// failure and logs it.
				if (m_Canceled)
				{
					resp = false;
					outputFilter.AddErrorLine(Messages.ExportCanceledByUser);
				}

				m_Service.OnAfterExport(this);
				// Detaching keeps the export file from holding on to this instance after the call.
				exportFile.KBObjectRequest -= this.exportFile_KBObjectRequest;
				exportFile.EnvironmentRequest -= this.exportFile_EntityRequest;

				KBStateManager.ReleaseState("Exporting", Model, tokenSignal);
			}
			return resp;
		}

		private void exportFile_KBObjectRequest(object sender, KBObjectStatusArgs e)
		{
			m_Canceled = !OnKBObjectRequest(e);
		}
		
		private void exportFile_EntityRequest(object sender, EntityStatusArgs args)
		{
			m_Canceled = !OnEntityRequest(args);
		}

		private static void CalculateNames(string file, out TempFileCollection tempFile, out string filename, out string fullfilename)
		{
			tempFile = new TempFileCollection(Path.GetTempPath());
			// Example: "C:\out\kb.xpz" gives "kb.xml", placed in the temp folder.
			filename = Path.GetFileNameWithoutExtension(file) + ".xml";
			fullfilename = Path.Combine(tempFile.TempDir, filename);
			// Kept when it is the destination itself, e.g. an .xml export into the temp folder.
			tempFile.AddFile(fullfilename, fullfilename.Equals(file, StringComparison.InvariantCultureIgnoreCase));
		}
	}
}
