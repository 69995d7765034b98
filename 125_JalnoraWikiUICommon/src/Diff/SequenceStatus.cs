/*
 * Internal enum marking a diff sequence as deleted, inserted, or unchanged.
 */
namespace Jalnora.Wiki.UI.Common.Diff
{
	internal enum SequenceStatus
	{
		Deleted,
		Inserted,
		NoChange
	}
}
