/*
 * Delta relating a parent and a child element under a Mode.
 */
using Jalnora.Common;
namespace Jalnora.Packages.Patterns.Objects
{
	internal interface IOrphanDeltaOperation : IDeltaOperation, IOperation
	{
		PatternInstanceElement Parent
		{
			get;
		}
		PatternInstanceElement Child
		{
			get;
		}
		Mode Mode
		{
			get;
		}
	}
}
