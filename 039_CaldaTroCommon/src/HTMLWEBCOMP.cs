/*
 * Lists the string keys for web-component properties. Several strings repeat those of the table
 * classes, such as "idIsSDControl" and "visible". ControlName here is the literal "ControlName"
 * rather than "id", and Parameters is "Params".
 */
using System;
using Jalnora.Common;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		/// <summary>
		/// Defines the class HTMLWEBCOMP properties.
		/// </summary>
		public class HTMLWEBCOMP
		{
			#region Constants
			public const string ControlName = "ControlName";
			public const string HelpKeyword = "HelpKeyword";
			public const string IsSmartDeviceControl = "idIsSDControl";
			public const string IsAbstractLayoutControl = "IsAbstractLayoutControl";
			public const string Object = "Object";
			public const string Parameters = "Params";
			public const string Size = "Size";
			public const string Visible = "visible";
			#endregion
		}
	}
}
