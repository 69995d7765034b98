using Jalnora.Common.Helpers.Templates;
using static Jalnora.Common.Helpers.Templates.Generator;
using Jalnora.Packages.Patterns.Objects;
namespace Jalnora.Packages.Patterns.Custom
{
	/// <summary>
	/// Provides a helper for pattern templates.
	/// </summary>
	public class PatternTemplateHelper : IPatternTemplateHelper
	{
		#region IPatternTemplateHelper Members

		/// <summary>
		/// Sets parameters for the specified pattern instance and element.
		/// </summary>
		public virtual void SetParameters(GeneratorParameters parameters, PatternInstance instance, PatternInstanceElement element)
		{
			// Dictionary-style Add; if a key of the same name is already present this may throw,
			// so it should be called once per parameter set.
			parameters.Properties.Add("Instance", instance);
			// Templates find the element under the key "Element" and the instance under
			// "Instance".
			parameters.Properties.Add("Element", element);
		}

		#endregion
	}
}
