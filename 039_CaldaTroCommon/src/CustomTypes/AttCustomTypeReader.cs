namespace CaldaTro.Common.CustomTypes
{
	/// <summary>
	/// Reader of a data type's XML for AttCustomTypeSerializer.
	/// </summary>
	internal class AttCustomTypeReader : AttCustomTypeSerializer.BaseReader
	{
		/// <summary>
		/// The one top-level AttCustomType element; null content yields null.
		/// </summary>
		internal AttCustomType Read()
		{
			return (AttCustomType)Read3_AttCustomType();
		}
	}
}
