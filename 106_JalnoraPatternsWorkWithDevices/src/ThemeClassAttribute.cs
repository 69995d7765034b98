using System;

namespace Jalnora.Patterns.WorkWithDevices
{
	/// <summary>
	/// Names the category of theme classes a property of the instance model takes its class from.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public sealed class ThemeClassAttribute : Attribute
	{
		public ThemeClassAttribute(Type category)
		{
			Category = category;
		}

		public Type Category { get; private set; }
	}

	/// <summary>
	/// The category of the pattern's theme classes (the classes a pattern element references).
	/// </summary>
	public sealed class PatternThemeClassCategory
	{
	}

	/// <summary>
	/// Editor of a pattern theme class reference shown as its text.
	/// </summary>
	public class PatternThemeClassReferenceUIEditor : System.Drawing.Design.UITypeEditor
	{
	}
}
