using System;

namespace Jalnora.Common.Wizard
{
	public partial class WizardDescriptorAttribute
	{
		/// <summary>
		/// A new instance of the descriptor type; null when no type is given.
		/// </summary>
		public IWizardDescriptor WizardDescriptor
		{
			get { return (_Type != null) ? (IWizardDescriptor)Activator.CreateInstance(_Type) : null; }
		}
	}
}
