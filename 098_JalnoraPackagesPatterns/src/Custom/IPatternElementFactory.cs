/*
 * Creates or finds child elements under a parent pattern instance element, with the child chosen
 * by its name. The overloads differ in how the new element is prepared: by a callback, by a
 * callback plus attFrom, or by a source KB object.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using Jalnora.Packages.Patterns.Objects;
using System;
namespace Jalnora.Packages.Patterns.Custom
{
	public interface IPatternElementFactory
	{
		/// <summary>
		/// The preInitialize callback is handed the new PatternInstanceElement.
		/// </summary>
		PatternInstanceElement AddNewElement(PatternInstanceElement parent, string childName, Action<PatternInstanceElement> preInitialize);
		PatternInstanceElement AddNewElement(PatternInstanceElement parent, string childName, Action<PatternInstanceElement> preInitialize, string attFrom);
		PatternInstanceElement AddNewElement(PatternInstanceElement parent, string childName, KBObject sourceObject);
		PatternInstanceElement AddNewElement(PatternInstanceElement parent, string childName);
		/// <summary>
		/// Looks a child up by name rather than creating one.
		/// </summary>
		PatternInstanceElement GetElementWeak(PatternInstanceElement parent, string childName);
	}
}
