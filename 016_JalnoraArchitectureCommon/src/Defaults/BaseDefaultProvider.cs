using System.IO;
using Jalnora.Common.Helpers.Templates;

namespace Jalnora.Architecture.Common.Defaults
{
	/// <summary>
	/// A default provider whose templates are files under one folder (066's workflow defaults): the
	/// provider data a target keeps for it names the template file there; a target with none gets no
	/// template.
	/// </summary>
	public abstract class BaseDefaultProvider : IDefaultProvider
	{
		public abstract string Id { get; }

		protected abstract string BaseTemplatePath { get; }

		public virtual bool InitializeProviderData(IApplyDefaultTarget target, out string providerData)
		{
			providerData = null;
			return false;
		}

		public virtual bool GetTemplate(IApplyDefaultTarget target, string providerData, out string templatePath, Generator.GeneratorParameters parameters)
		{
			templatePath = string.IsNullOrEmpty(providerData) ? null : Path.Combine(BaseTemplatePath, providerData);
			return templatePath != null && File.Exists(templatePath);
		}

		public virtual bool ShouldApplyTemplate(IApplyDefaultTarget target, string providerData)
		{
			return !string.IsNullOrEmpty(providerData);
		}

		public virtual bool UpdateReference(IApplyDefaultTarget target, Udm.Framework.References.EntityReference reference)
		{
			return false;
		}
	}
}
