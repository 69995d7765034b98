namespace Jalnora.Specifier.Helper.ToProlog
{
	/// <summary>
	/// A property value as its converter writes it into the specification.
	/// </summary>
	public class StringRepresentation
	{
		public StringRepresentation(string data)
		{
			Data = data;
		}

		public string Data { get; private set; }
	}
}
