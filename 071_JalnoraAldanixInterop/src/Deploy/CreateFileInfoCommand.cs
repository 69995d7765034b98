/*
 * Writes a Platform.info text file into the target directory that records the model's workflow
 * generator, data store and DBMS version as key=value lines, overwriting any existing file of that
 * name.
 */
using System.IO;
using System.Text;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Aldanix.Common.Helpers;

namespace Jalnora.Aldanix.Interop.Deploy
{
    internal class CreateFileInfoCommand : CancelableCommand
    {
        private readonly KBModel m_TargetModel;
        private readonly string m_TargetDir;

        public CreateFileInfoCommand(KBModel targetModel, string targetDir)
        {
            m_TargetModel = targetModel;
            m_TargetDir = targetDir;
        }

        public override bool Do()
        {
            StringBuilder fileInfo = new StringBuilder();
            // The two enum values are written as their integer codes, not their names; each
            // AppendLine puts one key=value pair per line, and no cancel check is made here.
            fileInfo.AppendLine(string.Format("generator={0}", (int)KBModelHelper.GetWorkflowEnvironmentType(m_TargetModel)));
            fileInfo.AppendLine(string.Format("dbms={0}", (int)KBModelHelper.GetWorkflowDataStoreType(m_TargetModel)));
            fileInfo.AppendLine(string.Format("dbmsversion={0}", KBModelHelper.GetDefaultDataStoreDbmsVersion(m_TargetModel)));
            
            File.WriteAllText(System.IO.Path.Combine(m_TargetDir, "Platform.info"), fileInfo.ToString());

            return true;
        }
    }
}
