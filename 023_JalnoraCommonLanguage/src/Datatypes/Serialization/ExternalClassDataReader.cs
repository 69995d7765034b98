namespace Jalnora.Common.Language.Datatypes.Serialization
{
	/// <summary>
	/// Reader that tells each external class it reads to ExternalClassDataDeserialized.
	/// </summary>
	internal class ExternalClassDataReader : ExternalClassDataSerializer.BaseReader
	{
		public event ExternalClassDataDeserializedHandler ExternalClassDataDeserialized;

		protected override ExternalClassData Read7_ExternalClassData(bool isNullable, bool checkType)
		{
			ExternalClassData data = base.Read7_ExternalClassData(isNullable, checkType);
			if (data != null && ExternalClassDataDeserialized != null)
				ExternalClassDataDeserialized(data);
			return data;
		}
	}
}
