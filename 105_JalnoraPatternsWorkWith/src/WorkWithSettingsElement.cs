using System;
using System.Collections.Generic;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// What the sections of the WorkWith settings share: the settings they hang from, the path of
	/// the element they were last read from or written to, and the reading and writing of their
	/// values. Each value is paired with an Is...Default flag; a value is written only when it was
	/// set, so a section left alone takes the settings specification's default.
	/// </summary>
	public abstract class WorkWithSettingsElement : IWorkWithSettingsElement
	{
		protected string m_ElementName = "<Unknown>";
		private WorkWithSettings m_Parent;
		private string m_InternalPath;

		/// <summary>
		/// Puts every value back to its default. InternalPath and Parent are left as they are.
		/// </summary>
		public abstract void Initialize();

		public WorkWithSettings Settings
		{
			get { return m_Parent; }
		}

		public WorkWithSettings Parent
		{
			get { return m_Parent; }
			internal set { m_Parent = value; }
		}

		IWorkWithSettingsElement IWorkWithSettingsElement.Parent
		{
			get { return Parent; }
		}

		internal string ElementName
		{
			get { return m_ElementName; }
		}

		public string InternalPath
		{
			get { return m_InternalPath; }
			internal set { m_InternalPath = value; }
		}

		IWorkWithSettingsElement IWorkWithSettingsElement.Clone()
		{
			return CloneElement();
		}

		protected abstract IWorkWithSettingsElement CloneElement();

		internal void LoadFrom(PatternInstanceElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			this.InternalPath = element.InternalPath;
			Initialize();
			m_ElementName = element.Name;
			LoadValues(element);
		}

		protected abstract void LoadValues(PatternInstanceElement element);

		/// <summary>
		/// Clears the element first, so values now at their default are not left behind from an
		/// earlier save.
		/// </summary>
		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			element.Initialize();
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);
			SaveValues(element);
			this.InternalPath = element.InternalPath;
			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}

		protected abstract void SaveValues(PatternInstanceElement element);

		protected static void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			if (!isAttDefault && attValue != null)
			{
				element.Attributes.SilentSetPropertyValue(attName, attValue);
			}
		}

		/// <summary>
		/// A leaf section: an empty path returns this object, and any remaining part throws.
		/// </summary>
		internal virtual object GetElement(List<string> path)
		{
			if (path.Count == 0)
				return this;

			throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", path[0], GetType()));
		}
	}
}
