/*
 * Class-only attribute that records a Type given where it is declared.
 */
using System;

namespace Jalnora.Common.Wizard
{
	[AttributeUsage(AttributeTargets.Class)]
	public partial class WizardDescriptorAttribute : Attribute 
	{
		Type _Type;

		public WizardDescriptorAttribute(Type type)
		{
			this._Type = type;
		}
	}
}
