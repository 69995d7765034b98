/*
 * Never makes a property read-only. IsReadOnly returns false for every bag, and the resolver
 * declares no dependencies.
 */
using Jalnora.Common.Controls.Basic;
using Jalnora.Common.Framework.Services;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Common.Properties;
using Jalnora.Common.Properties.Framework.Evaluation;
using System.Security.Cryptography;

namespace CaldaTro.Common.Resolvers.Readonly
{
    public class CheckIfTrialStandardReadonlyResolver : IReadOnlyResolver
    {
        public bool IsReadOnly(IPropertyBag properties)
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }
}
