/*
 * Creates a knowledge base from exactly one of two sources: an XML template, or a zipped bulk-copy
 * file. Connection settings set by the build script pass through the properties into one shared
 * KBConnectionInfo, which Execute hands to KnowledgeBase.Create together with the target
 * directory. Execute prepares the directory first, then checks the two sources, then either loads
 * the template or extracts the zip, and only then creates and registers the knowledge base. Errors
 * are written to the output section and make Execute return false instead of throwing.
 */
using System;
using System.IO;
using Jalnora.Architecture.Common.Objects;
using Jalnora.MsBuild.Common;
using Microsoft.Build.Framework;
using Jalnora.Architecture.Common.Services;
using Jalnora.Udm.Layers.Common;
using Jalnora.Common.Helpers.IO;

using Jalnora.Common.Helpers.Generics;
using Jalnora.Architecture.Common.Templates.Definition;
using ICSharpCode.SharpZipLib.Zip;

namespace Elderen.MsBuild.Tasks
{

    public class CreateKnowledgeBase : JalnoraTask
    {
        /// <summary>
        /// Backing store for most public properties; values set here before Execute are what
        /// KnowledgeBase.Create receives.
        /// </summary>
        readonly KBConnectionInfo m_connectionInfo = new KBConnectionInfo();
        string template;

        public CreateKnowledgeBase()
        {
            this.Overwrite = false;
        }

        public string Password
        {
            get { return this.m_connectionInfo.Password; }
            set { this.m_connectionInfo.Password = value; }
        }

        public string UserId
        {
            get { return this.m_connectionInfo.UserId; }
            set { this.m_connectionInfo.UserId = value; }
        }

        public bool IntegratedSecurity
        {
            get { return this.m_connectionInfo.IntegratedSecurity; }
            set { this.m_connectionInfo.IntegratedSecurity = value; }
        }

        public bool CreateDbInKbFolder
        {
            get { return this.m_connectionInfo.CreateDbInKbFolder; }
            set { this.m_connectionInfo.CreateDbInKbFolder = value; }
        }

        public bool UseExistentDB
        {
            get { return this.m_connectionInfo.UseExistentDB; }
            set { this.m_connectionInfo.UseExistentDB = value; }
        }

        public string ServerInstance
        {
            get { return this.m_connectionInfo.ServerInstance; }
            set { this.m_connectionInfo.ServerInstance = value; }
        }

        public string DBName
        {
            get { return this.m_connectionInfo.DBName; }
            set { this.m_connectionInfo.DBName = value; }
        }

        [Required]
        public string Directory
        {
            get { return this.m_connectionInfo.Directory; }
            set
            {
                 // The value is resolved through ResolveFilePath when it is set, so every later
                 // read of Directory, including the getter, sees the resolved path.
                 this.m_connectionInfo.Directory = ResolveFilePath(value);
             }
        }

        public string Template
        {
            get { return this.template; }
            set { this.template = value; }
        }

        public string Language
        {
            get; set;
        }

        public bool Overwrite
        {
            get;
            set;
        }

        public string BulkCopyFile
        {
            get;
            set;
        }

        public string Conversions
        {
            get;
            set;
        }

		public override bool Execute()
		{
			bool success = false;
            base.OutputSubscribe();
			try
			{
                CommonServices.Output.StartSection("Create Knowledge Base", Resources.Messages.CreateKnowledgeBase);
                // This runs before the source checks, so with Overwrite set an existing directory
                // is deleted even if the Template/BulkCopyFile check below then throws.
                CalculateKnowledgeBaseDirectory();
                if (string.IsNullOrEmpty(Template) && string.IsNullOrEmpty(BulkCopyFile))
                {
                    throw new Exception("Template & BulkCopyFile are both null, at least one them must be set");
                }
                if (!string.IsNullOrEmpty(Template) && !string.IsNullOrEmpty(BulkCopyFile))
                {
                    throw new Exception("Neither Template or BulkCopyFile is null, only one of them must be set");
                }
                KbTemplate templateDef = null;
                if (!string.IsNullOrEmpty(Template))
                {
                    // Template is a name relative to PathHelper.TemplatesPath, not a full path.
                    string p = Path.Combine(PathHelper.TemplatesPath, template);
			        templateDef = XmlSerializer<KbTemplate>.Deserialize(p);
                    // The template is pointed at the resolved Directory so the knowledge base is
                    // built there.
                    templateDef.Path = Directory;
                    m_connectionInfo.Directory = Directory;
                    // Language replaces the template's own language only when it is non-empty.
                    if (!String.IsNullOrEmpty(Language))
                        templateDef.Language = Language;
                }
                if (!string.IsNullOrEmpty(BulkCopyFile))
                {
                    m_connectionInfo.GXserverData.FromBcp = true;
                    m_connectionInfo.GXserverData.Conversions = Conversions;
                    m_connectionInfo.Directory = Directory;
                    // Example: with Directory "C:\KBs\Sales" the archive is extracted into
                    // "C:\KBs\Sales\BulkData", and that same path is recorded as CheckoutDataPath
                    // for KnowledgeBase.Create.
                    m_connectionInfo.GXserverData.CheckoutDataPath = Path.Combine(Directory, "BulkData");
                    FastZip zip = new ICSharpCode.SharpZipLib.Zip.FastZip();
                    zip.ExtractZip(BulkCopyFile, m_connectionInfo.GXserverData.CheckoutDataPath, String.Empty);
                }

                // In the bulk-copy case templateDef is still null here, because only the template
                // branch sets it.
                LastOpenedKB = KnowledgeBase.Create(m_connectionInfo, templateDef, m_connectionInfo.Directory, false, DateTime.MinValue);
				// OpenedKBs is keyed by directory; if an entry already exists, the new knowledge
				// base becomes LastOpenedKB but the map entry is left unchanged.
				if (!OpenedKBs.ContainsKey(m_connectionInfo.Directory))
				{
					OpenedKBs.Add(m_connectionInfo.Directory, LastOpenedKB);
				}

				success = true;
			}
			catch (Exception e)
			{
				CommonServices.Output.AddErrorLine(e.Message);
			}
			finally
			{
                CommonServices.Output.EndSection("Create Knowledge Base", Resources.Messages.CreateKnowledgeBase, success);
				base.OutputUnsubscribe();
			}

			return success;
		}

		private void CalculateKnowledgeBaseDirectory()
		{
			// Deletion happens only when Overwrite is true; an IOException during it is swallowed,
			// and whatever was not deleted stays in place.
			if (System.IO.Directory.Exists(Directory) && this.Overwrite)
			{
				try
				{
					System.IO.Directory.Delete(Directory, true);
				}
				catch (System.IO.IOException)
				{
				}
			}

			// Ensures the directory exists, whether it was just deleted or never existed.
			if (!System.IO.Directory.Exists(Directory))
			{
				System.IO.Directory.CreateDirectory(Directory);
			}
		}
    }
}
