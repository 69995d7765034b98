using System.Xml;
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;
using System.Collections.Generic;
namespace Jalnora.Packages.Patterns.Custom
{
	/// <summary>
	/// Specifies the objects that receive the pattern object values and which pattern instance
	/// elements are considered to be retrieved. This gives you more control over the pattern
	/// object serialization.
	/// </summary>
	public class PatternCustomSerialization : IPatternCustomSerialization
	{
		#region IPatternCustomSerialization Members

		/// <summary>
		/// Gets the number of elements that are retrieved in the specified element.
		/// </summary>
		/// <param name="element">The element to count.</param>
		/// <returns>The number of elements retrieved by the parent element.</returns>
		public virtual int GetElementCount(PatternInstanceElement element)
		{
			// By default every element counts as retrieving exactly one element.
			return 1;
		}

		/// <summary>
		/// Called from <see cref="PatternSerializer"/> when an element is about to be serialized.
		/// </summary>
		/// <param name="element">The element that is being serialized.</param>
		/// <param name="xmlElement">The XML representation of the element.</param>
		public virtual void BeginElement(PatternInstanceElement element, XmlElement xmlElement)
		{
			// default does nothing
		}

		/// <summary>
		/// Called from <see cref="PatternSerializer"/> when a value is about to 
		/// be serialized.
		/// </summary>
		/// <param name="element">The element that is being serialized.</param>
		/// <param name="attribute">The attribute that is being serialized.</param>
		/// <param name="serializedValue">The serialized value.</param>
		public virtual void VisitAttribute(PatternInstanceElement element, SpecificationAttribute attribute,
			ref string serializedValue)
		{
			// default does nothing
		}

		/// <summary>
		/// Called from <see cref="PatternSerializer"/> when an element has just finished being serialized.
		/// </summary>
		/// <param name="element">The element being serialized.</param>
		/// <param name="xmlElement">The XML representation of the element.</param>
		public virtual void EndElement(PatternInstanceElement element, XmlElement xmlElement)
		{
			// default does nothing
		}

		/// <summary>
		/// Determines if the instance that should receive element property changes.
		/// </summary>
		/// <param name="instance">The instance.</param>
		/// <returns></returns>
		public virtual PropertiesObject GetPropertiesObject(PatternBase instance)
		{
			// By default property changes go to the object that owns the pattern instance.
			return instance.OwnerObject;
		}

		/// <summary>
		/// Determines if the instance that should receive element property changes.
		/// </summary>
		public virtual IEnumerable<PropertiesObject> GetPropertiesObjects(PatternBase instance)
		{
			// Yields exactly one item, whatever GetPropertiesObject returns, so overriding
			// GetPropertiesObject alone also changes this sequence; that item may be null if the
			// override returns null.
			yield return GetPropertiesObject(instance);
		}
		#endregion
	}
}
