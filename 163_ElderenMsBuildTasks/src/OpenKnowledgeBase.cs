/*
 * An MSBuild task that opens a knowledge base, optionally first attaching an MDF data file and
 * saving its connection info. A knowledge base already in the shared OpenedKBs map under the same
 * directory is reused. Otherwise the task checks the directory and, when no MDF path is given,
 * whether conversion is needed. It then opens and registers the knowledge base, may switch to a
 * target model, and marks the version active. Execute holds m_lockObject throughout, and
 * exceptions become an error line and a false result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Jalnora.MsBuild.Common;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Elderen.MsBuild.Tasks.Resources;
using CaldaTro.Common;
using Jalnora.Common.Properties;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Udm.Layers.Common;
using Jalnora.Udm.Framework;

namespace Elderen.MsBuild.Tasks
{
	#region OpenKnowledgeBase Task

    public class OpenKnowledgeBase : JalnoraTask
    {
        public OpenKnowledgeBase()
        {
            // Multiuser access is off unless the build sets it explicitly.
            EnableMultiuser = false;
        }
        public Predicate<string> ConfirmOpen { get; set; }
        public int TargetModelId { get; set; }
        private string m_Directory;
        /// <summary>
        /// The setter stores the resolved form of the path, so later comparisons against OpenedKBs
        /// keys and LastOpenedKB.Location use the resolved path.
        /// </summary>
        public string Directory { set { m_Directory = JalnoraTask.ResolveFilePath(value); } get { return m_Directory; } }
        public string MDFPath { get; set; }
        public bool EnableMultiuser { get; set; }
        public bool CompressData { get; set; }
        public string DatabaseUser { get; set; }
        public string DatabasePassword { get; set; }
		/// <summary>
		/// Keeps no state in the task; it reads and writes
		/// PropDefinition.IgnoreStoreValueByUserFlag directly.
		/// </summary>
		public bool IgnoreByUserPropertyFlag { set { PropDefinition.IgnoreStoreValueByUserFlag = value; } get { return PropDefinition.IgnoreStoreValueByUserFlag; } }

        public override bool Execute()
        {
            bool ret = true;

            try
            {
                lock (m_lockObject)
                {
                    OutputSubscribe();
                    CommonServices.Output.StartSection("Open Knowledge Base Task", Messages.OpenKnowledgeBaseTask);

                    if (!string.IsNullOrEmpty(MDFPath))
                    {
                        // Cuts the path at the last occurrence of its file name, so
                        // "C:\kb\data.mdf" gives "C:\kb\" with the trailing separator kept;
                        // assigning through the setter resolves it.
                        Directory = MDFPath.Substring(0, MDFPath.LastIndexOf(Path.GetFileName(MDFPath)));
                        KBConnectionInfo info = new KBConnectionInfo();
                        info.Directory = Directory;
                        info.DataFile = MDFPath;
                        // Drops the last four characters of the file name, so "data.mdf" becomes
                        // "data".
                        info.DBName = Path.GetFileName(MDFPath).Substring(0, Path.GetFileName(MDFPath).Length - 4);
                        info.HostName = System.Environment.MachineName;

                        if (UdmConnectionManager.Connection.Attach(info))
                        {
                            info.SaveTo();
                        }
                        else
                        {
                            // Leaving here still runs the finally block, which closes the output
                            // section and unsubscribes.
                            return false;
                        }
                    }

                    // Returns early when the most recently opened knowledge base is already at
                    // this directory.
                    if ((LastOpenedKB != null) && (LastOpenedKB.Location == m_Directory))
                        return ret;

                    // Keys are exact directory strings as added below, so a differently written
                    // path to the same folder misses here and opens again.
                    foreach (KeyValuePair<string, KnowledgeBase> kbItem in OpenedKBs)
                    {
                        if (kbItem.Key == m_Directory)
                        {
                            LastOpenedKB = kbItem.Value;
                            return ret;
                        }
                    }
                    if (!System.IO.Directory.Exists(m_Directory))
                        throw new Exception(string.Format("Directory {0} not found", m_Directory));

                    // The conversion check runs only for a plain directory, not after an MDF
                    // attach.
                    if (string.IsNullOrEmpty(MDFPath))
                    {
                        Jalnora.Architecture.Common.Services.SourceKBVersion sKBVersion;
                        if (KnowledgeBase.NeedConversion(m_Directory, out sKBVersion))
                            throw new Exception(string.Format("Knowledge Base in {0} needs conversion", m_Directory));
                    }

                    KnowledgeBase.OpenOptions openOptions = new KnowledgeBase.OpenOptions(m_Directory) { EnableMultiUser = this.EnableMultiuser,
                                                                                                         DatabaseUser = this.DatabaseUser,
                                                                                                         DatabasePassword = this.DatabasePassword };
                    if (this.ConfirmOpen != null)
                        openOptions.ConfirmOpen = (string m, out bool notAgain) => { notAgain = false; return ConfirmOpen(m); };

                    LastOpenedKB = KnowledgeBase.Open(openOptions);

                    // Registers under the same string used for the lookups above; the lookup
                    // already ruled out a duplicate key.
                    OpenedKBs.Add(m_Directory, LastOpenedKB);

                    // Only positive ids select a target model; zero keeps the design model from
                    // opening.
                    if (TargetModelId > 0)
                    {
                        KBModel targetModel = LastOpenedKB.GetModel(new EntityKey ( typeof ( Model ).GUID, TargetModelId ));
                        // A missing model or one that is already the design model leaves the
                        // design model unchanged.
                        if (targetModel != null && targetModel.Type != ModelType.Design)
                        {
                            LastOpenedKB.DesignModel = targetModel.GetDesignModel();
                            LastOpenedKB.DesignModel.Environment.TargetModel = targetModel;
                        }
                    }
                    // Runs after any design-model switch, so the active version comes from the
                    // final design model.
                    KBVersionHelper.SetAsActive(LastOpenedKB.DesignModel.KBVersion);
                    if (this.CompressData)
                    {
                        CommonServices.Output.AddText("Compressing Knowledge Base Data (this may take several minutes!)...");
                        LastOpenedKB.Compress();
                        CommonServices.Output.AddLine("success.");
                    }
                }
            }
            catch (Exception e)
            {
                CommonServices.Output.AddErrorLine(e.Message);
                ret = false;
            }
            finally
            {
                CommonServices.Output.EndSection("Open Knowledge Base Task", Messages.OpenKnowledgeBaseTask, ret);
                OutputUnsubscribe();
            }
            return ret;
        }
    }
    #endregion
}
