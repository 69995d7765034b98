using System.IO;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Aldanix.Common.Helpers;
using Jalnora.Aldanix.Common.Services;
using KBModelHelper = Jalnora.Aldanix.Common.Helpers.KBModelHelper;

namespace Jalnora.Aldanix.BL.Build
{
	/// <summary>
	/// Deploys the workflow runtime of a platform into a target model's environment: the files of the
	/// platform's folder (PlatformDirectory) under its "Runtime" folder are copied into the
	/// environment's bin folder, keeping their sub-folders; with OnlyCopyMessages only the runtime's
	/// message (translation) files, those under its "Messages" folder. Files already there and not
	/// older are kept unless the command is forced.
	/// </summary>
	internal class DeployRuntimeCommand : BaseBuildCommand
	{
		private readonly KBModel m_TargetModel;
		private readonly PlatformDescriptor m_Descriptor;

		public DeployRuntimeCommand(KBModel targetModel, PlatformDescriptor descriptor)
		{
			m_TargetModel = targetModel;
			m_Descriptor = descriptor;
		}

		public override CommandKey Key
		{
			get { return new CommandKey(); }
		}

		public bool OnlyCopyMessages { get; set; }

		protected override bool GetExecutionRequired()
		{
			return KBModelHelper.HasBpmObjects(m_TargetModel.GetDesignModel());
		}

		protected override bool InternalDo()
		{
			string source = Path.Combine(m_Descriptor.PlatformDirectory, "Runtime");
			if (OnlyCopyMessages)
				source = Path.Combine(source, "Messages");
			if (!Directory.Exists(source))
				return true;

			string target = KBModelHelper.GetFullBinPath(KBModelHelper.GetWorkflowEnvironment(m_TargetModel));
			foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
			{
				string destination = Path.Combine(target, file.Substring(source.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
				if (!ForceExecution && File.Exists(destination) && File.GetLastWriteTimeUtc(destination) >= File.GetLastWriteTimeUtc(file))
					continue;
				Directory.CreateDirectory(Path.GetDirectoryName(destination));
				File.Copy(file, destination, true);
				if (OutputTarget != null)
					OutputTarget.AddLine(destination);
			}
			return true;
		}
	}
}
