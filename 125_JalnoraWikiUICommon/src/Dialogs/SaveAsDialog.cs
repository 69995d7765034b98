/*
 * Asks the user for a target path and writes the object's content there. For an IBlobWikiObject it
 * writes the blob part's bytes; otherwise it saves the first non-empty image of the object's
 * LocalizableImagePart. The suggested name comes from the blob's file-name property, or the object
 * name if that property is null, and non-blob objects get the object name plus ".png". Nothing is
 * written unless the dialog returns OK, and the dialog's result is returned either way.
 */
using System.IO;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Wiki;

namespace CaldaTro.Common.Dialogs
{
	/// <summary>
	/// Saves a wiki file's content, or an image object's first image, to a file the user picks.
	/// </summary>
	public class SaveAsDialog
	{
		readonly KBObject m_Object;

		public SaveAsDialog(KBObject obj)
		{
			m_Object = obj;
		}

		public DialogResult ShowDialog()
		{
			IBlobWikiObject blob = m_Object as IBlobWikiObject;
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				if (blob != null)
				{
					object name = blob.BlobPart.GetPropertyValue(WikiBlobPart.PROP_FILE_NAME);
					dialog.FileName = name != null ? name.ToString() : m_Object.Name;
				}
				else
				{
					dialog.FileName = m_Object.Name + ".png";
				}
				DialogResult result = dialog.ShowDialog();
				if (result != DialogResult.OK)
					return result;
				if (blob != null)
				{
					// A blob with no data writes no file but still returns OK.
					if (blob.BlobPart.Data != null)
						File.WriteAllBytes(dialog.FileName, blob.BlobPart.Data.GetBytes());
				}
				else
				{
					LocalizableImagePart images = m_Object.Parts.Get<LocalizableImagePart>();
					foreach (CaldaTro.Common.ImageItem item in images.Images)
					{
						using (Jalnora.Common.ImageWrapper image = item.Image.GetImage())
						{
							if (image != null && !image.IsEmpty)
							{
								image.Image.Save(dialog.FileName);
								break;
							}
						}
					}
				}
				return result;
			}
		}
	}
}
