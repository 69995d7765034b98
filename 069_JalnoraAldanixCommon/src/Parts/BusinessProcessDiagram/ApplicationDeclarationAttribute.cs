/*
 * Lets a class declare, possibly several times, a named property together with an application
 * declaration type and platform. Type defaults to Execution in every constructor unless one is
 * given. Platform stays unset unless the four-argument constructor is used.
 */
namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram
{
	using System;

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class ApplicationDeclarationAttribute : Attribute
	{
		public ApplicationDeclarationAttribute()
		{
			Type = ApplicationDeclarationType.Execution;
		}

		public ApplicationDeclarationAttribute(string propertyName)
		{
			Type = ApplicationDeclarationType.Execution;
			PropertyName = propertyName;
		}

		public ApplicationDeclarationAttribute(string propertyName, ApplicationDeclarationType type) : this(propertyName)
		{
			Type = type;
		}

		public ApplicationDeclarationAttribute(string propertyName, ApplicationDeclarationType type, ApplicationDeclarationPlatform platform) : this(propertyName)
		{
			Type = type;
			Platform = platform;
		}

		public string PropertyName { get; set; }

		public ApplicationDeclarationType Type { get; set; }

		public ApplicationDeclarationPlatform Platform { get; set; }
	}
}
