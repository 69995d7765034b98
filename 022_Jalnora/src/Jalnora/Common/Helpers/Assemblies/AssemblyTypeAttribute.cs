using System;

namespace Jalnora.Common.Helpers.Assemblies
{
	/// <summary>
	/// Represents an assembly attribute that contains information about an actual component.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
	public abstract class AssemblyTypeAttribute : Attribute
	{
		/// <summary>
		/// It is set once in the constructor and is never null, since the constructor rejects null.
		/// </summary>
		private readonly Type m_Type;
        /// <summary>
        /// Creates a new instance of this class.
        /// </summary>
        /// <param name="type">The type of the component contained in the assembly.</param>
		public AssemblyTypeAttribute(Type type)
		{
			// The null check is made at construction so that readers of Type can rely on a
			// non-null value.
			if (type == null)
			{
				throw new ArgumentNullException("type");
			}
			m_Type = type;
		}

        /// <summary>
        /// Gets the type of the component contained in the assembly.
        /// </summary>
		public Type Type
		{
			get { return m_Type; }
		}
	}
}
