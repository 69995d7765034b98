namespace GXKnowledgeBase
{
	/// <summary>
	/// Summary description for GXFolderList.
	/// </summary>
	public sealed class GXFolderList : GXObjectList
	{
		public GXFolderList()
		{
		}

		/// <summary>
		/// The setter accepts any GXObject through the base indexer; the getter then throws
		/// InvalidCastException for anything that is not a GXFolder.
		/// </summary>
		public new GXFolder this[int index]
		{
			get
			{
				return (GXFolder) base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
