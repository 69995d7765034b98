/*
 * Defaults a table's module to a reference to the module of its first associated transaction. If
 * the object is not a Table or has no associated transactions, the result is null and false.
 */
using System.Linq;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
    public class TableModuleDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            Table table = ResolverHelper.GetObject(properties) as Table;

            if (table != null)
            {
                // Only the first transaction counts. When a table has several transactions in
                // different modules, the order of AssociatedTransactions decides the default.
                Transaction transaction = table.AssociatedTransactions.FirstOrDefault();
                if (transaction != null)
                {
                    value = new KBObjectReference(transaction.Module);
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
