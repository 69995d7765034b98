/*
 * Folder object whose contained objects and subfolders are fetched from the knowledge base object
 * lookup on first access. The results are then cached and are not refreshed on later reads.
 */
using System;

namespace GXKnowledgeBase
{
	public sealed class GXFolder : GXObject
	{
		private GXObjectList m_Objects;
		private GXFolderList m_Subfolders;

		internal GXFolder(int model, int id, string name)
			: base(model, GXClass.Folder, id, name)
		{
		}

		[Obsolete("This property will be eliminated. Use 'Folder.Id' instead.")]
		public int ParentFolder
		{
			get 
			{
				// Reads the Id of the enclosing folder through the inherited Folder property.
				return Folder.Id;
			}
		}

		public GXObjectList Objects
		{
			get
			{
				if (m_Objects == null)
				{
					m_Objects = KnowledgeBase.KB.ObjectLookup.GetObjectsInFolder(Model, Id);
				}
				return m_Objects;
			}
		}

		public GXFolderList Subfolders
		{
			get
			{
				if (m_Subfolders == null)
				{
					m_Subfolders = new GXFolderList();
					KnowledgeBase.KB.ObjectLookup.LoadObjectsOfClassInFolder(m_Subfolders, Model, GXClass.Folder, Id);
				}
				return m_Subfolders;
			}
		}
	}
}
