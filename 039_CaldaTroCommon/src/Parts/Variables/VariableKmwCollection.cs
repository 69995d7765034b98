/*
 * Lists the variables of a collection for Kmw serialization. Standard variables that still match
 * their default standard definition are left out.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Collections;

namespace CaldaTro.Common.Parts.Variables
{
	public class VariableKmwCollection : KmwCollectionEnumerator
	{
		public override IEnumerable<object> GetItems(object container, object collection, SerializationContext context)
		{
			BaseCollection<Variable> variables = collection as BaseCollection<Variable>;
			
			// Because this is an iterator, the exception is raised on the first MoveNext, not at
			// the call. It is raised for null and for any collection that is not a
			// BaseCollection<Variable>.
			if(variables == null)
				throw new ArgumentNullException("collection");

			foreach(Variable @var in variables)
			{
				if(!@var.IsStandard || !VariableDefinition.IsDefaultStandard(@var))
					yield return @var;
			}
		}		
	}
}
