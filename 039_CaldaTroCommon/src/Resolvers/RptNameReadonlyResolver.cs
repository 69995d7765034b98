/*
 * The property is read-only whenever BLServices reports the knowledge manager as unavailable.
 */
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Common.Properties;
namespace CaldaTro.Common.Resolvers
{
	public class RptNameReadonlyResolver : IReadOnlyResolver, IResolver
	{
		public bool IsReadOnly(IPropertyBag properties)
		{
			return !BLServices.IsKnowledgeManagerAvailable;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
