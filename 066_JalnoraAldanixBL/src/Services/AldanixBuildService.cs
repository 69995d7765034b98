/*
 * Forwards build requests to the BuildManager singleton, and most of them first reset the "Build"
 * output pane. Each forwarded call that takes a target model also gets a platform descriptor
 * resolved for that model through the platforms service. That descriptor may be null when the
 * service is missing. Paired methods such as CreateDatabase and CheckNeededReorganization call the
 * same BuildManager routine and differ only in a trailing boolean. TestConversion stands apart: it
 * loads type data from an embedded resource and runs a conversion over one object.
 */
using System;
using System.Runtime.InteropServices;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Aldanix.Common.Services;
using Jalnora.Udm.Framework;

using Jalnora.Aldanix.BL.Build;
using Jalnora.Aldanix.BL.CodeGen;
using Jalnora.Aldanix.Common.Objects;
using Jalnora.Aldanix.BL.KBConversion;

namespace Jalnora.Aldanix.BL.Services {
	[Guid("8A3CFFC9-AAAD-47cd-A6EE-8A95AA8DAF4D")]
	class AldanixBuildService : AbstractService, IAldanixBuildService {
		public override Guid Id {
			get { return typeof (AldanixBuildService).GUID; }
		}

		public void TestConversion(KBObject kbObject)
		{
			var currentAssembly = typeof(Gx90ObjectConverter).Assembly;
			// The resource name is the assembly's simple name plus a fixed suffix, so the XML must
			// be embedded in the assembly that defines Gx90ObjectConverter.
			// GetManifestResourceStream returns null when no resource has that name.
			var wapiTypesStream = currentAssembly.GetManifestResourceStream(currentAssembly.GetName().Name + ".Gx90WapiDataTypes.xml");

			var wapiTypes = new Gx90WapiInfo();
			wapiTypes.LoadFromXml(wapiTypesStream);

			// The runtime objects set is built from the design model of the object's own model,
			// not from any caller-supplied model.
			var Wai = new Gx90WorkflowRuntimeObjectsSet(kbObject.Model.GetDesignModel());

			Gx90ObjectConverter.Convert(Wai, wapiTypes, kbObject);
		}

		#region IGeneXusBuildService Members

		public bool IsBuilding {
			get { return BuildManager.Instance.IsBuilding; }
		}

		public void Cancel() {
			BuildManager.Instance.Cancel();
		}

		/// <summary>
		/// Passes true as the last argument, where CheckNeededDeploy below passes false.
		/// </summary>
		public bool DeployWorkflowRuntime(KBModel targetModel) {
			PrepareOutput();
			return BuildManager.Instance.DeployWorkflowRuntime(targetModel, GetCompatiblePlatformDescriptor(targetModel), true);
		}

		/// <summary>
		/// Differs from DeployWorkflowRuntime only in passing false instead of true as the last argument.
		/// </summary>
		public bool CheckNeededDeploy(KBModel targetModel) {
			PrepareOutput();
			return BuildManager.Instance.DeployWorkflowRuntime(targetModel, GetCompatiblePlatformDescriptor(targetModel), false);
		}

		public bool CreateDatabase(KBModel targetModel) {
			PrepareOutput();
			return BuildManager.Instance.ReorganizeDatabase(targetModel, GetCompatiblePlatformDescriptor(targetModel), true);
		}

		/// <summary>
		/// Differs from CreateDatabase only in passing false instead of true as the last argument.
		/// </summary>
		public bool CheckNeededReorganization(KBModel targetModel) {
			PrepareOutput();
			return BuildManager.Instance.ReorganizeDatabase(targetModel, GetCompatiblePlatformDescriptor(targetModel), false);
		}

		public bool DeployBusinessProcesses(KBModel targetModel, BusinessProcessDeployOptions options) {
			PrepareOutput();
			return BuildManager.Instance.DeployBusinessProcesses(targetModel, GetCompatiblePlatformDescriptor(targetModel), options, true);
		}

		public bool DeployBusinessProcesses(KBModel targetModel, System.Collections.Generic.IEnumerable<BusinessProcessDiagramObject> diagrams, BusinessProcessDeployOptions options) {
			PrepareOutput();
			return BuildManager.Instance.DeployBusinessProcesses(targetModel, GetCompatiblePlatformDescriptor(targetModel), diagrams, options, true, false);
		}

		public bool CheckNeededBusinessProcessesDeploy(KBModel targetModel, BusinessProcessDeployOptions options) {
			PrepareOutput();
			return BuildManager.Instance.DeployBusinessProcesses(targetModel, GetCompatiblePlatformDescriptor(targetModel), options, false);
		}

		public KBObject PrepareForBuild(KBModel targetModel, EntityKey diagramKey, bool rebuild) {
			// The diagram key is stored on the shared BuildManager before generation runs. Unlike
			// the other operations, this one does not reset the output pane.
			BuildManager.Instance.RunDiagramKey = diagramKey;
			return MakGenerator.Update(targetModel, diagramKey, rebuild);
		}
		#endregion

		public bool SynchronizeRolesWithGam(KBModel targetModel, bool autoBackup, bool checkGamDeploy, AldanixGamSynchronizationType syncType)
		{
			PrepareOutput();
			return BuildManager.Instance.SynchronizeRolesWithGam(targetModel, GetCompatiblePlatformDescriptor(targetModel), autoBackup, checkGamDeploy, syncType);
		}

		private static PlatformDescriptor GetCompatiblePlatformDescriptor(KBModel targetModel) {
			// Returns null instead of throwing when no platforms service is registered, so each
			// BuildManager call above may receive a null descriptor.
			IAldanixPlatformsService svc = AldanixBLServices.Platforms;
			if (svc == null)
				return null;

			return svc.GetCompatiblePlatformDescriptor(targetModel);
		}
		static void PrepareOutput() {
			// Shows, selects and then clears the "Build" pane so each operation starts with empty
			// output. Clear takes no pane name, so it runs after SelectOutput.
			CommonServices.Output.Show("Build");
			CommonServices.Output.SelectOutput("Build");
			CommonServices.Output.Clear();
		}
	}
}
