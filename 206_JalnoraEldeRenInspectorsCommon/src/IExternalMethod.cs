/*
 * Describes an external method by name, XML request and response names, parameters and return
 * value.
 */
using System.Collections.Generic;

namespace Jalnora.EldeRen.Inspectors.Common
{
	public interface IExternalMethod
    {
		string Name { get; set; }
		string XmlName { get; set; }
		string XmlNameResponse { get; set; }
		List<IExternalMethodParameter> Parameters { get; set; }
		IExternalMethodParameter ReturnValue { get; set; }
	}
}
