using System;
using System.Collections.Generic;
using System.Linq;

namespace Jalnora.Architecture.Common.Objects
{
	/// <summary>
	/// The stored parts of an object whose types no installed package declares. They are kept
	/// apart from the known parts, in the object's flags, so an editor can warn about them.
	/// </summary>
	public class UnknownPartsList
	{
		private const string FLAG = "UnknownPartsList";

		private readonly List<KBObjectPart> m_Parts;

		private UnknownPartsList(IEnumerable<KBObjectPart> parts)
		{
			m_Parts = new List<KBObjectPart>(parts ?? Enumerable.Empty<KBObjectPart>());
		}

		/// <summary>
		/// The unknown parts.
		/// </summary>
		public IList<KBObjectPart> Parts
		{
			get { return m_Parts.AsReadOnly(); }
		}

		/// <summary>
		/// The part type names (or guids, when the part has no name), separated by commas.
		/// </summary>
		public string UnknownPartNames
		{
			get
			{
				return string.Join(", ", m_Parts.Select(part =>
					string.IsNullOrEmpty(part.Name) ? part.Type.ToString() : part.Name));
			}
		}

		/// <summary>
		/// Set once the user has been told about the unknown parts.
		/// </summary>
		public bool Handled { get; set; }

		/// <summary>
		/// The unknown parts kept for the object; null when it has none.
		/// </summary>
		public static UnknownPartsList Get(KBObject kbObject)
		{
			if (kbObject == null)
				return null;
			return kbObject.Flags[FLAG] as UnknownPartsList;
		}

		/// <summary>
		/// Keeps the unknown parts of the object; an empty list removes them.
		/// </summary>
		public static void Set(KBObject kbObject, IEnumerable<KBObjectPart> parts)
		{
			if (kbObject == null)
				throw new ArgumentNullException(nameof(kbObject));
			var list = new UnknownPartsList(parts);
			kbObject.Flags[FLAG] = list.m_Parts.Count > 0 ? list : null;
		}
	}
}
