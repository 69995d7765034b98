using System;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// What the WorkWith instance's elements share: the parent they hang from (which gives the
	/// instance), the path of the pattern element they were last read from or written to, and the
	/// reading and writing of their values. A value is written only when it was set (not at its
	/// default), as the settings elements do, so an element left alone takes the specification's
	/// default.
	/// </summary>
	public abstract class WorkWithElement : IWorkWithInstanceElement
	{
		private IWorkWithInstanceElement m_Parent;
		private string m_InternalPath;
		protected string m_ElementName = "<Unknown>";

		public WorkWithInstance Instance
		{
			get { return m_Parent != null ? m_Parent.Instance : null; }
		}

		public IWorkWithInstanceElement Parent
		{
			get { return m_Parent; }
			internal set { m_Parent = value; }
		}

		public string InternalPath
		{
			get { return m_InternalPath; }
			internal set { m_InternalPath = value; }
		}

		internal string ElementName
		{
			get { return m_ElementName; }
		}

		public abstract IWorkWithInstanceElement Clone();

		/// <summary>
		/// The element type this class reads and writes (its ElementType in the instance specification).
		/// </summary>
		protected abstract string ElementType { get; }

		internal abstract void LoadFrom(PatternInstanceElement element);

		internal abstract void SaveTo(PatternInstanceElement element);

		/// <summary>
		/// Checks the element and takes its name and path; the instance registers the element by
		/// that path, so GetElement finds this object again.
		/// </summary>
		protected void BeginLoad(PatternInstanceElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			if (element.Type != ElementType)
			{
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", GetType().FullName, ElementType));
			}
			m_ElementName = element.Name;
			Register(element);
		}

		/// <summary>
		/// Clears the element and marks it as being written, so setting its attributes doesn't
		/// recalculate its defaults.
		/// </summary>
		protected void BeginSave(PatternInstanceElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			if (element.Type != ElementType)
			{
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", GetType().FullName, ElementType));
			}
			element.Initialize();
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);
		}

		protected void EndSave(PatternInstanceElement element)
		{
			Register(element);
			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}

		private void Register(PatternInstanceElement element)
		{
			InternalPath = element.InternalPath;
			if (Instance != null)
			{
				Instance.Register(element, this);
			}
		}

		protected static void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			if (!isAttDefault && attValue != null)
			{
				element.Attributes.SilentSetPropertyValue(attName, attValue);
			}
		}
	}
}
