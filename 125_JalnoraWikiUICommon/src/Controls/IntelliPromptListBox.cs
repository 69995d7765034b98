using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Windows.Forms;




namespace Jalnora.Wiki.UI.Common.Controls
{
	/// <summary>
	/// List box that keeps IntelliPromptItem entries sorted by text and draws each one with an
	/// optional icon.
	/// </summary>
	public class IntelliPromptListBox : ListBox
	{
		private IContainer components;
		
		public IntelliPromptListBox()
		{
			InitializeComponent();
			// Owner drawing is needed for OnDrawItem to be called; the height of 17 is the default
			// row height before the loader changes it.
			DrawMode = DrawMode.OwnerDrawVariable;
			
			ItemHeight = 17;
		}
		
		public void AddItem(IntelliPromptItem item)
		{
			
			int pos = 0;
			// Linear scan for the first item that sorts after the new one, so insertion is O(n)
			// and equal texts go after the existing ones. Items not added through AddItem are not
			// kept in order.
			foreach(IntelliPromptItem it in Items)
			{
				if(it.Text.CompareTo(item.Text) > 0) break;
				
				pos++;
			}
			
			Items.Insert(pos, item);
			
		}
		
		
		/// <summary>
		/// Every item must be an IntelliPromptItem, or the cast throws.
		/// </summary>
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			e.DrawFocusRectangle();
			if(e.Index < 0 || e.Index >= Items.Count) return;
			
			//This example is assuming that everything you're putting into this listbox is an IntelliPromptItem. For better
			//forward compatibility, you'll want to do a safe cast here instead since at some point you might be adding things
			//that inherit from IntelliPromptItem too or at least from object.
			IntelliPromptItem ipItem = (IntelliPromptItem)Items[e.Index];
			Rectangle bounds = e.Bounds;
			using(SolidBrush foreBrush = new SolidBrush(e.ForeColor))
			{
				if(ipItem.Icon != null)
				{
					// Inflate runs on a copy of e.Bounds, so this has no effect; drawing uses the
					// bounds copied above.
					e.Bounds.Inflate(ipItem.Icon.Size);
					e.Graphics.DrawImage(ipItem.Icon, bounds.Left, bounds.Top);
					e.Graphics.DrawString(ipItem.Text, e.Font, foreBrush, bounds.Left + ipItem.Icon.Size.Width, bounds.Top);
				}
				else //The icon is null, skip it when drawing the item
				{
					e.Graphics.DrawString(ipItem.Text, e.Font, foreBrush, bounds.Left, bounds.Top);
				}
			}

			base.OnDrawItem(e);
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			components = new Container();
		}
		
	}
}
