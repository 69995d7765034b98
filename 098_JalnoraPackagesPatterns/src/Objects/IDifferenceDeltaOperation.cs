/*
 * Delta for one changed component of an element, keeping both its old and new value.
 */
namespace Jalnora.Packages.Patterns.Objects
{
	internal interface IDifferenceDeltaOperation : IDeltaOperation, IOperation
	{
		PatternInstanceElement Element
		{
			get;
		}
		string ComponentKey
		{
			get;
		}
		object OldValue
		{
			get;
		}
		object NewValue
		{
			get;
		}
	}
}
