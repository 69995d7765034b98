using System.IO;

using Jalnora.Architecture.Common.Defaults;
using Jalnora.Common.Helpers.Assemblies;

namespace Jalnora.Aldanix.BL
{
	/// <summary>
	/// ALDANIX default provider.
	/// </summary>
	class DefaultsProvider : BaseDefaultProvider
	{
		/// <summary>
		/// Gets the identifier string.
		/// </summary>
		/// <returns>The identifier string.</returns>
		public override string Id
		{
			// This must stay unique among default providers.
			get{return ("aldanix");}
		}

		/// <summary>
		/// Gets the base template path.
		/// </summary>
		/// <returns>The base template path.</returns>
		protected override string BaseTemplatePath
		{
			// Templates are read from ALDANIX\Templates under the directory of this assembly, so they
			// must ship alongside it.
			get { return Path.Combine (AssemblyHelper.GetAssemblyDirectory (), @"ALDANIX\Templates");}
		}
	}
}
