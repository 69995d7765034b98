/*
 * Merges several typed-object descriptions into one view, so member lookups run across all of them
 * as if they were one class. Add flattens nested composites and records each added control's
 * runtime type. Type reports that shared type, or CTRL_OBJTYPE when no control was added or the
 * types disagree. Member queries visit the classes in the order they were added. GetPEMsByType
 * drops later members whose key matches one already returned, so the earliest class wins.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Language.Datatypes.External;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Datatypes;
using CaldaTro.Common.Controls;
using CaldaTro.Common.Types;
using Jalnora.Architecture.Language.Datatypes;
using System.Globalization;

namespace CaldaTro.Common.Parser.PEMDefinitions
{
	public class CompositeClassDefinitions : PEMClassDefinition, IGxControl, IModuleProvider, ITypedObjectInfo2, System.Collections.IEnumerable
	{
		List<ITypedObjectInfo> m_Classes;

		/// <summary>
		/// Stays null until the first IGxControl is added, which is why the getter falls back to
		/// CTRL_OBJTYPE.
		/// </summary>
		RuntimeControlType? m_Type;
		public RuntimeControlType Type
		{
			get
			{
				if (m_Type == null)
					return RuntimeControlType.CTRL_OBJTYPE;
				return (RuntimeControlType)m_Type;
			}
			private set
			{
				// The first type is stored as is, and any differing type collapses it to
				// CTRL_OBJTYPE for good; adding controls of types A, A, B gives A, then A, then
				// CTRL_OBJTYPE.
				if ((m_Type != null) && (m_Type != value))
					m_Type = RuntimeControlType.CTRL_OBJTYPE;
				else
					m_Type = value;
			}
		}
		/// <summary>
		/// Created lazily, so an empty composite still answers every query with an empty result
		/// instead of failing on null.
		/// </summary>
		List<ITypedObjectInfo> InternalClasses
		{
			get
			{
				if (m_Classes == null)
					m_Classes = new List<ITypedObjectInfo>();
				return m_Classes;
			}
		}
		public IEnumerable<ITypedObjectInfo> Classes
		{
			// The read-only wrapper keeps callers from changing the list behind Add, which is what
			// keeps Type in step with the contents.
			get { return InternalClasses.AsReadOnly(); }
		}

		// Enumerable of its classes, so a composite can be written as a collection initializer of Add calls.
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return InternalClasses.GetEnumerator();
		}
		public override string Name
		{
			get { return String.Empty; }
		}
		public override string Namespace
		{
			get { return null; }
		}
		public override bool HasInfo(PEMType type, PEMModifier modifier)
		{
			return InternalClasses.Any(delegate(ITypedObjectInfo clss)
			{
				return clss.HasInfo(type, modifier);
			});
		}
		static private string GetPEMKey(IMemberInfo member, PEMFlags flags)
		{
			// The duplicate key is "<PEMType>:<Signature>", so members that share a name but
			// differ in signature are all kept.
			string key = string.Format(CultureInfo.InvariantCulture, "{0}:{1}", member.PEMType.ToString(), member.Signature);
			// Under CommandsOnly, command members get a "[command]" prefix, so a command and a
			// plain member with the same type and signature do not hide each other.
			if ((flags & PEMFlags.CommandsOnly) == PEMFlags.CommandsOnly)
			{
				if (member is IMemberDefinition && ((IMemberDefinition)member).HasModifier("iscommand"))
					key = string.Format(CultureInfo.InvariantCulture, "[command]{0}", key);
			}
			return key;
		}
		public override IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags)
		{
			if (this.InternalClasses.Count > 0)
			{
				// The exists list is searched linearly and is rebuilt on every enumeration; a
				// member from an earlier class hides any later one with the same key.
				List<string> exists = new List<string>();
				foreach (ITypedObjectInfo clss in this.InternalClasses)
				{
					foreach (IMemberInfo member in clss.GetPEMsByType(type, modifier, flags))
					{
						string key = GetPEMKey(member, flags);
						if (exists.Contains(key))
							continue;
						exists.Add(key);
						yield return member;
					}
				}
			}
		}
		private void AddDefinition(ITypedObjectInfo typedObj)
		{
			// Only entries that are also IGxControl feed the Type setter; the others are stored
			// without touching it.
			IGxControl control = typedObj as IGxControl;
			if (control != null)
				Type = control.Type;
			InternalClasses.Add(typedObj);
		}
		public void Add(ITypedObjectInfo typedObj)
		{
			// Nunca debe suceder, por desarrollo propio
			CompositeClassDefinitions comp = typedObj as CompositeClassDefinitions;
			// A nested composite is unpacked recursively, so InternalClasses never holds a
			// composite; a null argument is ignored.
			if (comp != null)
			{
				foreach (ITypedObjectInfo class1 in comp.Classes)
				{
					Add(class1);
				}
			}
			else if (typedObj != null)
			{
				AddDefinition(typedObj);
			}
		}
		public int Count
		{
			get { return InternalClasses.Count; }
		}
		public IEnumerable<Module> Modules
		{
			get
			{
				// Only classes that provide modules contribute, and their modules are concatenated
				// in class order.
				return InternalClasses.OfType<IModuleProvider>().SelectMany(delegate(IModuleProvider cls) { return cls.Modules; });
			}
		}
		public bool HasModule
		{
			get { return Modules.Any(); }
		}
		#region IGxControl Members

		/// <summary>
		/// A composite has no control identity of its own, so Id and AttributeId are fixed at 0 and
		/// Properties is null.
		/// </summary>
		public int Id
		{
			get { return 0; }
		}
		public int AttributeId
		{
			get { return 0; }
		}

		public Jalnora.Common.Properties.PropertiesObject Properties
		{
			get { return null; }
		}
		#endregion
		#region ITypedObjectInfo2 Members

		/// <summary>
		/// Classes that support direct lookup are asked by name; the others are scanned with an
		/// ordinal case-insensitive name match. Unlike GetPEMsByType, duplicates across classes are
		/// not removed here.
		/// </summary>
		public IEnumerable<IMemberInfo> GetMemberInfo(PEMType type, PEMModifier modifier, PEMFlags flags, string memberName)
		{
			foreach (ITypedObjectInfo clss in InternalClasses)
			{
				ITypedObjectInfo2 clss2 = clss as ITypedObjectInfo2;
				if (clss2 != null)
				{
					foreach (IMemberInfo member in clss2.GetMemberInfo(type, modifier, flags, memberName))
						yield return member;
					continue;
				}
				foreach (IMemberInfo member in clss.GetPEMsByType(type, modifier, flags))
				{
					if (string.Equals(memberName, member.Name, StringComparison.OrdinalIgnoreCase))
						yield return member;
				}
			}
		}

		public bool SupportSeek()
		{
			// True when at least one merged class supports direct lookup; an empty composite gives
			// false.
			return InternalClasses.OfType<ITypedObjectInfo2>().Any();
		}

		public IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags, string startingWith)
		{
			// Uses the same first-wins de-duplication as the three-argument overload. Each class
			// filters by prefix itself when it can; otherwise the filter is applied here,
			// case-insensitively. A null or empty prefix means no filter.
			if (InternalClasses.Count > 0)
			{
				List<string> exists = new List<string>();
				foreach (ITypedObjectInfo clss in InternalClasses)
				{
					ITypedObjectInfo2 clss2 = clss as ITypedObjectInfo2;
					IEnumerable<IMemberInfo> members;
					if (clss2 != null)
						members = clss2.GetPEMsByType(type, modifier, flags, startingWith);
					else
					{
						members = clss.GetPEMsByType(type, modifier, flags);
						if (!string.IsNullOrEmpty(startingWith))
							members = members.Where(member => member.Name.StartsWith(startingWith, StringComparison.InvariantCultureIgnoreCase));
					}
					foreach (IMemberInfo member in members)
					{
						string key = GetPEMKey(member, flags);
						if (exists.Contains(key))
							continue;
						exists.Add(key);
						yield return member;
					}
				}
			}
		}

		#endregion

		#region ITypedObjectInfo Members


		public IGxControl IGxControlParent
		{
			get { throw new NotImplementedException(); }
		}

		#endregion
	}
}
