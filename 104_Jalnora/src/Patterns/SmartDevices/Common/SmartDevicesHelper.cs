/*
 * Resolves the transaction level that matches a pattern level element by name. The transaction
 * comes from the instance's KB object, or else from its parent. When no level name matches, the
 * root level is returned; null comes back only when there is no instance or no transaction.
 */
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Udm.Framework;

namespace Jalnora.Patterns.SmartDevices.Common
{
    public class SmartDevicesHelper
    {
        const string TYPE_LEVEL = "Level";
        const string LEVEL_NAME = "name";

        public static TransactionLevel GetMatchingBCLevel(PatternInstanceElement levelElement)
        {
            // The cast yields null if the element's instance is not a PatternInstance, and the
            // overload then returns null.
            PatternInstance instance = levelElement.Instance as PatternInstance;
            string elementLevelName = levelElement.Attributes.GetPropertyValue<string>(LEVEL_NAME);

            return GetMatchingBCLevel(instance, elementLevelName);
        }

        public static TransactionLevel GetMatchingBCLevel(PatternInstance instance, string elementLevelName)
        {
            if (instance == null)
            {
                return null;
            }

            Transaction tran = instance.KBObject as Transaction;
            if (tran == null)
            {
                tran = instance.Parent as Transaction;
            }

            if (tran == null)
            {
                return null;
            }

            TransactionLevel instanceLevel = tran.Structure.Root;
            foreach (TransactionLevel level in tran.Structure.GetLevels())
            {
                // Exact, case-sensitive comparison; the first match wins, and a null or unknown
                // name keeps the root.
                if (level.Name == elementLevelName)
                {
                    instanceLevel = level;
                    break;
                }
            }
            return instanceLevel;
        }

    }
}
