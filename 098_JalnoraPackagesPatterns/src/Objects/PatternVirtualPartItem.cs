using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Patterns.Definition;

namespace Jalnora.Packages.Patterns.Objects
{
	/// <summary>
	/// One pattern of a parent object: whether it is applied (the parent's hidden "Apply:&lt;id&gt;"
	/// property) and its instance, read from the model or, while there is none, made from the
	/// pattern's defaults (unsaved until it is applied).
	/// </summary>
	public class PatternVirtualPartItem
	{
		private readonly KBObject m_Parent;
		private readonly PatternDefinition m_Pattern;
		private PatternInstance m_Instance;

		internal PatternVirtualPartItem(KBObject parent, PatternDefinition pattern)
		{
			m_Parent = parent;
			m_Pattern = pattern;
		}

		/// <summary>
		/// The items of the object's virtual part; none when its type is no pattern's parent.
		/// </summary>
		public static IEnumerable<PatternVirtualPartItem> ItemsOf(KBObject kbObject)
		{
			KBObjectPart part;
			if (kbObject.Parts.TryGetValue(PatternPartType.Virtual, out part) && part is PatternVirtualPart)
				return ((PatternVirtualPart)part).Items;
			return Enumerable.Empty<PatternVirtualPartItem>();
		}

		internal static PatternVirtualPartItem Get(KBObject parent, PatternDefinition pattern)
		{
			PatternVirtualPartItem item = ItemsOf(parent).FirstOrDefault(i => i.Pattern.Equals(pattern));
			return item ?? new PatternVirtualPartItem(parent, pattern);
		}

		public KBObject Parent
		{
			get { return m_Parent; }
		}

		public PatternDefinition Pattern
		{
			get { return m_Pattern; }
		}

		public bool ApplyPattern
		{
			get { return m_Parent.GetPropertyValue<bool>(m_Pattern.ApplyPatternPropertyName); }
			set { m_Parent.SetPropertyValue(m_Pattern.ApplyPatternPropertyName, value); }
		}

		/// <summary>
		/// The state of the instance: Unchanged while it was not read or made.
		/// </summary>
		public Jalnora.Common.Mode InstanceMode
		{
			get { return m_Instance != null ? m_Instance.Mode : Jalnora.Common.Mode.Unchanged; }
		}

		public PatternInstance PatternInstance
		{
			get
			{
				if (m_Instance == null)
					m_Instance = PatternInstance.Get(m_Parent, m_Pattern.Id);
				if (m_Instance == null)
				{
					m_Instance = new PatternInstance(m_Parent, m_Pattern.Id);
					m_Instance.Name = m_Pattern.FormatInstanceName(m_Parent);
					m_Instance.InitializeDefault();
				}
				return m_Instance;
			}
		}
	}
}
