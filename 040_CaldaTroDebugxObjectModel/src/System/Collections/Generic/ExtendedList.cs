/*
 * Adds to List a method that returns a new list holding only the elements of a given derived type,
 * kept in their original order.
 */
using System.Collections.Generic;

namespace System.Collections.Generic
{
    public class ExtendedList<BaseType> : List<BaseType>
	{
        public ExtendedList<DerivedType> GetByType<DerivedType>() where DerivedType : BaseType
        {
            ExtendedList<DerivedType> l = new ExtendedList<DerivedType>();
            foreach (BaseType o in this)
            {
                if (o is DerivedType)
                    l.Add((DerivedType)o);
            }
            return l;
        }

    }
}
