/*
 * Makes the resolver's property read-only unless RPT_PAPER_SIZE is 0 or 256.
 */
using Jalnora.Common.Helpers.Types;
using Jalnora.Common.Properties;
using Jalnora.Common.Properties.Framework.Evaluation;
namespace CaldaTro.Common.Resolvers
{
    public class IsPaperCustomReadonlyResolver : IReadOnlyResolver
    {
        public bool IsReadOnly(IPropertyBag properties)
        {
            int paperSize = properties.GetPropertyValue<int>("RPT_PAPER_SIZE");
            // For example, a paper size of 0 or 256 leaves the property editable, and any other
            // value, such as 9, makes it read-only.
            return (paperSize != 256 && paperSize != 0);
        }

        private static string [] s_dependencies = new string[] { "RPT_PAPER_SIZE" };
        public string[] GetDependencies()
        {
            return s_dependencies;
        }

    }
}
