/*
 * Declares the callbacks a pattern can supply to shape how an instance is written to XML: hooks
 * around each element's XML node, one per attribute, and lookups of the instance's property
 * objects.
 */
using System.Collections.Generic;
using System.Xml;
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;
namespace Jalnora.Packages.Patterns.Custom
{
	/// <summary>
	/// Hooks into the serialization of a pattern instance (see <see cref="PatternCustomSerialization"/>).
	/// </summary>
	public interface IPatternCustomSerialization
	{
		int GetElementCount(PatternInstanceElement element);
		void BeginElement(PatternInstanceElement element, XmlElement xmlElement);
		/// <summary>
		/// The serialized text comes by reference, so the hook can replace what gets written.
		/// </summary>
		void VisitAttribute(PatternInstanceElement element, SpecificationAttribute attribute, ref string serializedValue);
		void EndElement(PatternInstanceElement element, XmlElement xmlElement);
		PropertiesObject GetPropertiesObject(PatternBase instance);
		IEnumerable<PropertiesObject> GetPropertiesObjects(PatternBase instance);
	}
}
