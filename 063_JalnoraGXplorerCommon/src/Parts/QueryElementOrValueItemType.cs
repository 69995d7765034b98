/*
 * Three kinds of query element or value item: parameter, subquery or constant.
 */
namespace Jalnora.GXplorer.Common.Parts
{
	public enum QueryElementOrValueItemType
	{
		Parameter,
		SubQuery,
		Constant,
	}
}
