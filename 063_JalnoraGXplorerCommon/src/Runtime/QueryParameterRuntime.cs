using CaldaTro.Common;

namespace Jalnora.GXplorer.Runtime
{
	/// <summary>
	/// A query parameter as the runtime receives it: name, description, type, whether it is a
	/// collection, and its value as text.
	/// </summary>
	public class QueryParameterRuntime
	{
		public QueryParameterRuntime(string name, string description, eDBType type, bool isCollection, string value)
		{
			Name = name;
			Description = description;
			Type = type;
			IsCollection = isCollection;
			Value = value;
		}

		public string Name { get; private set; }
		public string Description { get; private set; }
		public eDBType Type { get; private set; }
		public bool IsCollection { get; private set; }
		public string Value { get; set; }
	}
}
