using System.Collections.Generic;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// The parameters of a generated object (element "parameters"), in call order.
	/// </summary>
	public class ParametersElement : WorkWithElementCollection<ParameterElement>
	{
		protected override string ChildName { get { return "parameter"; } }

		/// <summary>
		/// True when every parameter names an attribute (none is a variable), so the object can be
		/// called with the values the caller holds.
		/// </summary>
		public bool IsOnlyAttributes
		{
			get { return TrueForAll(parameter => parameter.IsAttribute); }
		}

		/// <summary>
		/// The parameters as a call lists them: "CustomerId, CustomerName".
		/// </summary>
		public string List()
		{
			List<string> names = new List<string>();
			foreach (ParameterElement parameter in this)
			{
				names.Add(parameter.Name);
			}
			return string.Join(", ", names.ToArray());
		}

		public override string ToString()
		{
			return "Parameters";
		}
	}
}
