/*
 * Defaults a table's ObjectVisibility to that of its first associated transaction. If the object
 * is not a Table or has no associated transactions, the result is null and false.
 */
using System.Linq;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
    public class TableObjectVisibilityDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            Table table = ResolverHelper.GetObject(properties) as Table;

            if (table != null)
            {
                // Only the first transaction counts, so with several transactions the order of
                // AssociatedTransactions decides the result.
                Transaction transaction = table.AssociatedTransactions.FirstOrDefault();
                if (transaction != null)
                {
                    value = transaction.GetPropertyValue<ObjectVisibility>("ObjectVisibility");
                    return true;
                }
            }

            value = null;
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
