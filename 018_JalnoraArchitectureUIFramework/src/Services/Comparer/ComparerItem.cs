using System;
using System.Collections.Generic;
using System.Linq;

using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.UI.Framework.Services.Comparer
{
	/// <summary>
	/// An object on one side of the comparer, with the text it is shown with and the versions the
	/// side offers to pick from.
	/// </summary>
	public class ComparerItem : IComparerItem
	{
		private readonly KBObject m_Object;
		private readonly string m_DisplayText;
		private readonly Func<KBObject, IEnumerable<KBObject>> m_GetVersions;

		public ComparerItem(KBObject obj)
			: this(obj, null, null)
		{
		}

		public ComparerItem(KBObject obj, string displayText)
			: this(obj, displayText, null)
		{
		}

		public ComparerItem(KBObject obj, Func<KBObject, IEnumerable<KBObject>> getVersions)
			: this(obj, null, getVersions)
		{
		}

		private ComparerItem(KBObject obj, string displayText, Func<KBObject, IEnumerable<KBObject>> getVersions)
		{
			if (obj == null)
				throw new ArgumentNullException(nameof(obj));

			m_Object = obj;
			m_DisplayText = displayText;
			m_GetVersions = getVersions;
		}

		public KBObject Object
		{
			get { return m_Object; }
		}

		public string LabelText
		{
			get { return m_Object.Name; }
		}

		/// <summary>
		/// The text given for the item; null when none was given (the comparer then shows the revision's number and date).
		/// </summary>
		public string DisplayText
		{
			get { return m_DisplayText; }
		}

		/// <summary>
		/// The versions of the object to compare with; its stored revisions when no source of
		/// versions was given.
		/// </summary>
		public IEnumerable<KBObject> GetVersions()
		{
			return m_GetVersions != null ? m_GetVersions(m_Object) : m_Object.GetVersions();
		}

		/// <summary>
		/// The versions of the object the comparer offers for this side.
		/// </summary>
		public IEnumerable<KBObject> GetObjectVersions()
		{
			return GetVersions();
		}

		public override string ToString()
		{
			return DisplayText ?? m_Object.Name;
		}
	}
}
