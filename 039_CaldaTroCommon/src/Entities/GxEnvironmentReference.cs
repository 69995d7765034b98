using System;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using System.ComponentModel;

namespace CaldaTro.Common.Entities
{
	/// <summary>
	/// Represents a Environment defined in the Devloper Environments
	/// </summary>
	[TypeConverter(typeof(GxEnvironmentReferenceConverter))]
	public class GxEnvironmentReference
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="GxEnvironmentReference" /> instance.
		/// </summary>
		/// <param name="id">Gets the identifier of the Environment.</param>
		public GxEnvironmentReference(int id)
		{
			// The identifier is stored as given, with no check against any environment list; any
			// int value, including zero or negative, is accepted.
			this.Id = id;
		}
		/// <summary>
		/// Gets the identifier of the Environment.
		/// </summary>
		/// <value>The identifier of the Environment.</value>
		public int Id
		{
			get;
			// The setter is public, so the identifier can change after construction.
			set;
		}
	}
}
