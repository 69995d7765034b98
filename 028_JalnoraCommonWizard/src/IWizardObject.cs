namespace Jalnora.Common.Wizard
{
	/// <summary>
	/// Esta interface permite que el asistente (Wizard) reconozca el objeto que es
	/// pasado a través del método SetObject o el constructor por defecto
	/// </summary>
	public interface IWizardObject
	{
		/// <summary>
		/// Descriptor, plus the data that every page edits.
		/// </summary>
		IWizardDescriptor WizardDescriptor { get; }
		object Data { get; }
	}
}
