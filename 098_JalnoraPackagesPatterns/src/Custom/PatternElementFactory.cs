using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Packages.Patterns.Custom
{
	/// <summary>
	/// Adds elements to a pattern instance as its editors do: the child is added as its specification
	/// says, then given the pattern's own initialization (its editor helper's InitializeElement), after
	/// the caller's pre-initialization when there is one.
	/// </summary>
	public class PatternElementFactory : IPatternElementFactory
	{
		private readonly IPatternEditorHelper m_Helper;

		public PatternElementFactory(IPatternEditorHelper helper)
		{
			m_Helper = helper;
		}

		public PatternInstanceElement AddNewElement(PatternInstanceElement parent, string childName, Action<PatternInstanceElement> preInitialize)
		{
			return AddNewElement(parent, childName, preInitialize, null);
		}

		public PatternInstanceElement AddNewElement(PatternInstanceElement parent, string childName, Action<PatternInstanceElement> preInitialize, string attFrom)
		{
			PatternInstanceElement element = parent.Children.AddNewElement(childName, null, attFrom);
			if (preInitialize != null)
				preInitialize(element);
			if (m_Helper != null)
				m_Helper.InitializeElement(element);
			return element;
		}

		public PatternInstanceElement AddNewElement(PatternInstanceElement parent, string childName, KBObject sourceObject)
		{
			PatternInstanceElement element = parent.Children.AddNewElement(childName, sourceObject);
			if (m_Helper != null)
				m_Helper.InitializeElement(element, sourceObject);
			return element;
		}

		public PatternInstanceElement AddNewElement(PatternInstanceElement parent, string childName)
		{
			return AddNewElement(parent, childName, (Action<PatternInstanceElement>)null);
		}

		public PatternInstanceElement GetElementWeak(PatternInstanceElement parent, string childName)
		{
			return parent == null ? null : parent.SelectSingleElement(childName);
		}
	}
}
