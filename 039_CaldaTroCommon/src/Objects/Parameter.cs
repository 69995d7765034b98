/*
 * Holds one parameter's name, typed object, attribute flag and access mode, all fixed at
 * construction.
 */
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.CustomTypes;
using static CaldaTro.Common.CustomTypes.RuleDefinition;

namespace CaldaTro.Common.Objects
{
	public class Parameter
	{
		/// <summary>
		/// A null obj gives an empty name and a null Object.
		/// </summary>
		public Parameter(ITypedObject obj, bool isAtt, ParameterAccess accessor)
			: this((obj != null) ? obj.Name : string.Empty, obj, isAtt, accessor)
		{
		}

		internal Parameter(string name, ITypedObject obj, bool isAtt, ParameterAccess accessor)
		{
			this.Name = name;
			this.Object = obj;
			this.IsAttribute = isAtt;
			this.Accessor = accessor;
		}
		public string Name { get; private set; }
		public ITypedObject Object { get; private set; }
		public bool IsAttribute { get; private set; }
		public ParameterAccess Accessor { get; private set; }
	}
}
