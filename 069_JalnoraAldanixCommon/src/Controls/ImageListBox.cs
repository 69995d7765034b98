/*
 * Owner-drawn list box that paints each ImageListBoxItem as an image from ImageList at the row's
 * left edge, followed by its text, vertically centered in the row; items with ImageIndex -1, or a
 * list with no ImageList, get text only.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Jalnora.Aldanix.Common.Controls
{
    public class ImageListBox : ListBox
    {
        public ImageListBox()
        {
            // Fixed owner draw sends every row through OnDrawItem with one shared row height.
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        public ImageList ImageList { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            e.DrawFocusRectangle();

            Rectangle rObjText = e.Bounds;

            Size imageSize = ImageList != null ? ImageList.ImageSize : new Size(1,1);

            // Every entry must be an ImageListBoxItem; other types throw here before the try
            // block. The index -1 the list passes when empty draws the list's text instead.
            ImageListBoxItem currItem = e.Index >= 0 ? (ImageListBoxItem)Items[e.Index] : new ImageListBoxItem(this.Text);
            Size textSize = e.Graphics.MeasureString(currItem.ToString(), e.Font).ToSize();
            // Centers the text vertically: bounds top 0 and height 18 with text height 14 give
            // yPos 0 + 9 - 7 = 2.
            int yPos = rObjText.Top + (rObjText.Height / 2) - (textSize.Height / 2);

            try
            {
                if (ImageList != null && currItem.ImageIndex != -1)
                {
                    // The image sits at the row's top-left, and the text is shifted right by the
                    // image width.
                    ImageList.Draw(e.Graphics, rObjText.Left, rObjText.Top, currItem.ImageIndex);

                    e.Graphics.DrawString(currItem.Text,
                            e.Font,
                            new SolidBrush(e.ForeColor),
                            rObjText.Left + imageSize.Width,
                            yPos);
                }
                else
                {
                    e.Graphics.DrawString(currItem.Text, e.Font, new SolidBrush(e.ForeColor), rObjText.Left, yPos);
                }
            }
            catch
            {
                // If drawing the image or text throws, the row is redrawn as plain text from the
                // item's ToString, or from the list's Text when there is no item.
                if (e.Index != -1 && this.Items.Count != 0)
                {
                    e.Graphics.DrawString(this.Items[e.Index].ToString(), e.Font, new SolidBrush(e.ForeColor), rObjText.Left, yPos);
                }
                else
                {
                    e.Graphics.DrawString(this.Text, e.Font, new SolidBrush(e.ForeColor), rObjText.Left, yPos);
                }
            }

            base.OnDrawItem(e);
        }
    }

    /// <summary>
    /// Entry type that ImageListBox casts each item to; the one-argument constructor sets
    /// ImageIndex to -1, meaning no image, and ToString returns Text for display and measuring.
    /// </summary>
    public class ImageListBoxItem
    {
        public ImageListBoxItem(string text)
            : this(text, -1)
        {
        }
        public ImageListBoxItem(string text, int imageIndex)
        {
            this.Text = text;
            this.ImageIndex = imageIndex;
        }

        public string Text { get; set; }
        public int ImageIndex { get; set; }
        public override string ToString()
        {
            return Text;
        }
    }
}
