using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLSFLFSSdtColMemberResolver : HTMLSFLFSResourceResolverBase, IApplyResolver
	{

        /// <summary>
        /// This is the opposite test to the control name resolver: it applies whenever the user
        /// mode is not the managed style behaviour.
        /// </summary>
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (this.TypedCompareFromContext(propertyBag, "UserMode", (int)Enum.StyleNameBehaviour.Managed) != 0)
                return true;
            return false;
        }

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
