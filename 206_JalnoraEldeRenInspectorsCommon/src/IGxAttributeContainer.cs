/*
 * Lets a schema item receive attributes one GxSchemaAttribute at a time.
 */
namespace Jalnora.EldeRen.Inspectors.Common
{
	public interface IGxAttributeContainer
	{
		void AddAttribute(GxSchemaAttribute sa);
	}

}
