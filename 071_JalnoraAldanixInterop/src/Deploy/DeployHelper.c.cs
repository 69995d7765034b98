/*
 * Picks out the parameters of a callable object that can be mapped. It uses the first signature
 * for the default or Azure Functions parser environment and keeps only boolean, date, date-time,
 * GUID or numeric parameters. If no such signature exists and the callable is a Transaction, it
 * builds by-value parameters from the root level's primary key instead.
 */
namespace Jalnora.Aldanix.Interop.Deploy
{
    using Jalnora.Architecture.Language.Parser;
    using CaldaTro.Common;
    using static CaldaTro.Common.CustomTypes.RuleDefinition;
    using CaldaTro.Common.Objects;
    using CaldaTro.Common.Parts;
    using Jalnora.Aldanix.Common.Interop;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    internal class DeployHelper
    {
        public static IList<Parameter> GetAppMapeableParameters(ICallableObject callable)
        {
            // Only the first matching signature counts, even if several match.
            Signature signature = callable.GetSignatures().FirstOrDefault<Signature>(delegate (Signature s) {
                return (s.Data.Environment == ParserEnvironments.Default) || (s.Data.Environment == ParserEnvironments.AzureFunctions);
            });
            List<Parameter> list = new List<Parameter>();
            if (signature != null)
            {
                foreach (Parameter parameter in signature.Parameters)
                {
                    if (IsMapeableParameter(parameter))
                    {
                        list.Add(parameter);
                    }
                }
            }
            else if (callable is Transaction)
            {
                Transaction transaction = (Transaction)callable;
                // Key attributes skip the type filter, so every primary key attribute becomes a
                // parameter.
                foreach (TransactionAttribute attribute in transaction.Structure.Root.PrimaryKey)
                {
                    list.Add(new Parameter(attribute.Attribute, true, ParameterAccess.Val));
                }
            }
            return list;
        }

        public static bool IsMapeableParameter(Parameter parameter)
        {
            ITypedObject o = parameter.Object;
            // A parameter without a typed object is never mappable.
            if (o == null)
            {
                return false;
            }
            return ((o.Type == eDBType.BOOLEAN) || (o.Type == eDBType.DATE) || (o.Type == eDBType.DATE_TIME) || (o.Type == eDBType.GUID) || (o.Type == eDBType.NUMERIC));
        }
    }
}
