using System;
using System.Collections.Generic;

using Jalnora.Common.Helpers.Strings;

namespace Jalnora.Architecture.Common.Objects
{
	/// <summary>
	/// Factory methods to generate object comparers.
	/// </summary>
	/// <remarks>The resulting comparers can be used with <see cref="KBObjectCollection"/> or any other implementation of <see cref="IComparer{T}"/>.</remarks>
	/// <example>
	///	<code>
	///	Jalnora.Architecture.Common.Objects.KBObjectCollection col = new Jalnora.Architecture.Common.Objects.KBObjectCollection(model);
	///	col.Load(Jalnora.Architecture.Common.Objects.KBObject.AllDependents);
	///	col.Sorted = true;
	///	col.Sort(Jalnora.Architecture.Common.Objects.KBObjectComparison.NameAlphanumeric);
	///	</code>
	/// </example>
	public static class KBObjectComparison
	{
		#region Factory methods

		/// <summary>
		/// Creates an alphanumeric comparer.
		/// </summary>
		public static IComparer<KBObject> NameAlphanumeric
		{
			get { return KBObjectComparison.GetNameAlphanumeric<KBObject>(); }
		}

		/// <summary>
		/// Creates a standard comparer.
		/// </summary>
		public static IComparer<KBObject> NameStandard
		{
			get { return KBObjectComparison.GetNameStandard<KBObject>(); }
		}

		/// <summary>
		/// Creates an alphanumeric comparer.
		/// </summary>
		/// <typeparam name="TKBObject">Static type for comparer.</typeparam>
		public static IComparer<TKBObject> GetNameAlphanumeric<TKBObject>() where TKBObject : KBObject
		{
			return new NameAlphaNumComparer<TKBObject>();
		}

		/// <summary>
		/// Creates a standard comparer.
		/// </summary>
		/// <typeparam name="TKBObject">Static type for comparer.</typeparam>
		public static IComparer<TKBObject> GetNameStandard<TKBObject>() where TKBObject : KBObject
		{
			return new NameStandardComparer<TKBObject>();
		}

		#endregion

		#region Concretions

		private class NameStandardComparer<TKBObject> : IComparer<TKBObject> where TKBObject : KBObject
		{
			public int Compare(TKBObject x, TKBObject y)
			{
				// Null objects are rejected rather than sorted first, so collections holding nulls
				// cannot use these comparers.
				if (x == null) throw new ArgumentNullException("x");
				if (y == null) throw new ArgumentNullException("y");

				// This uses the default culture-sensitive string comparison, so "Obj10" sorts
				// before "Obj2".
				return x.Name.CompareTo(y.Name);
			}
		}

		private class NameAlphaNumComparer<TKBObject> : IComparer<TKBObject> where TKBObject : KBObject
		{
			/// <summary>
			/// Compares digit runs numerically and ignores case, so "Obj2" sorts before "Obj10".
			/// </summary>
			private readonly AlphanumComparator m_Comparator = new AlphanumComparator(StringComparison.InvariantCultureIgnoreCase);

			public int Compare(TKBObject x, TKBObject y)
			{
				if (x == null) throw new ArgumentNullException("x");
				if (y == null) throw new ArgumentNullException("y");

				return m_Comparator.Compare(x.Name, y.Name);
			}
		}

		#endregion

	}
}
