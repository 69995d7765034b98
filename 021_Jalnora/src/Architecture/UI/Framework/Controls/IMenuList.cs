/*
 * IMenuListItem is one menu or toolbar entry with a key, text, image, enabled state, group-start
 * flag and click action. IMenuList is itself an item, so lists can nest inside lists. Items can be
 * added with an optional appearance, inserted before a string key, or removed by key.
 */
using System.Collections;

namespace Jalnora.Architecture.UI.Framework.Controls
{
	/// <summary>
	/// Represents a menu or a list of toolbar items
	/// </summary>
    public interface IMenuListItem
	{
		string Key { get; }
		object Tag { get; set; }
		string Text { get; }
		bool Enabled { get;set; }
		System.Drawing.Image Image { get; }
		bool IsFirstInGroup { get; }
		void OnClick();
	}

    public interface IMenuList: IMenuListItem
    {        
        void AddItem(IMenuListItem toolbarItem);
        void AddItem(IMenuListItem toolbarItem, IAppearance appearance);
        void InsertItem(IMenuListItem toolbarItem, string insertBefore);
        void InsertItem(IMenuListItem toolbarItem, IAppearance appearance, string insertBefore);
        void RemoveItem(string key);
        bool Visible
        { get; set;
        }
        void Clear();

        IAppearance ItemsAppearance
        {
            get;
            set;
        }

        IEnumerable Items
        {
            get;
        }
	}
}
