using System;

using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;

namespace Jalnora.Aldanix.Common.Entities
{
	/// <summary>
	/// The workflow settings of an environment (one instance per model), whose properties the
	/// EnvironmentWFProperties definition loader declares.
	/// </summary>
	[System.Runtime.InteropServices.Guid("5B1F0E2A-0B7D-4C1E-9F55-2E7A8C3D9A41")]
	[KBEntityDescriptor("EnvironmentWorkflowProperties")]
	[ObjectPropertyDefinition("EnvironmentWFProperties", DefinitionLoader = "CaldaTro.Resolvers.EnvironmentWFPropertiesDefinitionLoader, Jalnora.Aldanix.Resolvers")]
	public class EnvironmentWorkflowProperties : Entity, IDescriptive
	{
		private static readonly Guid s_InstanceGuid = new Guid("8E4C2D71-6A3B-4F0E-B1C9-7D5A2E8F3B60");

		public EnvironmentWorkflowProperties(KBModel model) :
			base(model, typeof(EnvironmentWorkflowProperties).GUID)
		{
			this.Name = "EnvironmentWorkflowProperties";
			this.Guid = s_InstanceGuid;
		}

		/// <summary>
		/// The model's instance, created and saved the first time it is asked for.
		/// </summary>
		public static EnvironmentWorkflowProperties GetInstance(KBModel model)
		{
			EnvironmentWorkflowProperties instance = new EnvironmentWorkflowProperties(model);
			Entity entity = model.Objects.GetEntity(s_InstanceGuid);
			if (entity != null)
				LoadFrom(instance, entity);
			else
				instance.Save();
			return instance;
		}

		public string Type
		{
			get { return ""; }
		}

		public bool IsReadOnly
		{
			get { return false; }
		}
	}
}
