/*
 * Describes one service operation's binding details, such as uses, action, namespaces, style,
 * address and port type. GetMethod gives the matching method.
 */
namespace Jalnora.EldeRen.Inspectors.Common
{
	public interface IExternalOperation
	{
		string Name { get; }

		string InputUse { get; }
		string OutputUse { get; }

		string Action { get; }

		string RequestNamespace { get; }
		string ResponseNamespace { get; }

		string Style { get; }

		string Address { get; }

		string Protocols { get;	 }

		IExternalMethod GetMethod();

		string PortTypeName { get; }
		string PortTypeNamespace { get; }
	}
}
