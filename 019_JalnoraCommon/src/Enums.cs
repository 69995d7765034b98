/*
 * Defines two shared enums. One is a three-valued boolean that tells an unset default apart from
 * explicit true and false. The other is a change-state enum whose many aliases let different
 * layers use their own names for the same underlying values.
 */
namespace Jalnora.Common
{
    public enum ExtendedBoolean
    { 
		/// <summary>
		/// Default is -1, so it never clashes with False 0 and True 1; casting the int 0 or 1 gives
		/// the matching explicit value.
		/// </summary>
		Default = -1,
		True = 1,
		False = 0
    }

    public enum Mode
    { 
		Unchanged,
		Inserted,
		Modified,
		Deleted,
		Unknown,
		// The names the entity layers use: an entity history operation (Insert 1, Update 2, Delete 3)
		// casts to the same values.
		New = Inserted, ModeNew = Inserted, Insert = Inserted, Create = Inserted,
		Update = Modified, Changed = Modified, Dirty = Modified, Edit = Modified,
		Delete = Deleted, Removed = Deleted, DELETE = Deleted,
		Clean = Unchanged, Original = Unchanged, View = Unchanged, None = Unchanged, Default = Unchanged, Undefined = Unchanged, Nothing = Unchanged,
		/// <summary>
		/// Local is set to Unknown + 1, so after the five base states 0 to 4, Local, FullyLoaded
		/// and Commit take the values 5, 6 and 7.
		/// </summary>
		Local = Unknown + 1, FullyLoaded, Commit,
		// The object and part layers' names: an imported item is a new one, a saved (Void) or current
		// one is unchanged; Manual and DistributeDBTool are states of their own.
		Import = Inserted, Imported = Inserted, INSERT = Inserted, Void = Unchanged, Current = Unchanged,
		Standard = Unchanged, Notset = Unchanged, Manual, DistributeDBTool, Reorg,
		// The pattern layers' names: an added or removed element, an instance to save; a part whose
		// instance is forced up to date or whose default is combined in.
		Add = Inserted, Remove = Deleted, Save = Modified, Force, Combine,
		// The team server's history: a version made from another.
		Branch,
		// The knowledge manager's names: an object made only to read an export into (Design) and an item that
		// is the client's own (Client).
		Design, Client,
		// The workflow layer's name: a saved record put into query mode is unchanged.
		Query = Unchanged
    }    
}
