/*
 * Defines the two program kinds, which the serializer writes by member name.
 */
using System.Xml.Serialization;

namespace Jalnora.Aldanix.BPDeployer.BL
{
	public enum ProgramType { StructureReorg, DataReorg };
}
