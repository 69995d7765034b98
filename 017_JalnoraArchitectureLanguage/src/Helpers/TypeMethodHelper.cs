using System.Collections.Generic;
using System.Text;
using Jalnora.Architecture.Datatypes;

namespace Jalnora.Architecture.Language.Helpers
{
	/// <summary>
	/// Shared work of the method definitions: their signature text and their parameter counts.
	/// </summary>
	public static class TypeMethodHelper
	{
		/// <summary>
		/// "Name(Type1 parm1, Type2 parm2)", with each parameter's type name when it has one;
		/// optional parameters are put in square brackets.
		/// </summary>
		public static string GetMethodSignature(IMethodInfo method)
		{
			if (method == null)
				return string.Empty;
			StringBuilder sb = new StringBuilder(method.Name);
			sb.Append('(');
			bool first = true;
			if (method.Parameters != null)
			{
				foreach (IParameterInfo parameter in method.Parameters)
				{
					if (!first)
						sb.Append(", ");
					first = false;
					string text = (parameter.Type != null && !string.IsNullOrEmpty(parameter.Type.Name)) ? parameter.Type.Name + " " + parameter.Name : parameter.Name;
					sb.Append(parameter.IsOptional ? "[" + text + "]" : text);
				}
			}
			sb.Append(')');
			return sb.ToString();
		}

		/// <summary>
		/// Max is the number of parameters, Min the number of those that are not optional.
		/// </summary>
		public static void CalculateMethodParameters(IEnumerable<IParameterInfo> parameters, ref int max, ref int min)
		{
			max = 0;
			min = 0;
			if (parameters == null)
				return;
			foreach (IParameterInfo parameter in parameters)
			{
				max++;
				if (!parameter.IsOptional)
					min++;
			}
		}
	}
}
