using Jalnora.Common.Properties;

namespace Jalnora.Architecture.Common.Resolvers
{
	/// <summary>
	/// Makes a property read-only, or editable, whatever the bag holds.
	/// </summary>
	public class ReadOnlyResolver : IReadOnlyResolver
	{
		private readonly bool m_ReadOnly;

		public ReadOnlyResolver()
			: this(true)
		{
		}

		public ReadOnlyResolver(bool readOnly)
		{
			m_ReadOnly = readOnly;
		}

		#region IReadOnlyResolver Members
		public bool IsReadOnly(IPropertyBag properties)
		{
			return m_ReadOnly;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
