/*
 * Builds one Restriction for each OrganizationalUnit in the given list, in list order; a null list
 * throws.
 */
using System.Collections.Generic;

namespace PelnoDor.API
{
    public class RestrictionCollection : Collection<Restriction>
    {
        internal RestrictionCollection(List<OrganizationalUnit> oul)
            : base()
        {
            foreach (OrganizationalUnit ou in oul)
            {
                Add(new Restriction(ou));
            }
        }
    }
}
