using System;
using Jalnora.Common;
using System.IO;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Helpers.Streams;
using CaldaTro.Common.Objects;
using Jalnora.Common.Helpers.IO;

namespace CaldaTro.Common.Wiki
{
	public static class BlobKBObjectHelper
	{
		/// <summary>
		/// Modifies the image, i.e. changes its data and the "FileName" property, and saves the object
		/// </summary>
		public static bool UpdateImageObject(WikiBlobPart part, string fileName)
		{
			try
			{
				part.Data = BinaryStream.FromPath(fileName);
				part.SetPropertyValue("FileName", Path.GetFileName(fileName));
				part.KBObject.Save();
				return true;
			}
			catch (Exception ex)
			{
				Jalnora.Common.Exceptions.ExceptionManager.LogException(ex);
				return false;
			}
		}

		/// <summary>
		/// Creates a new Image Object . The objetc is returned. You should save it in your module.
		/// </summary>
		public static Image CreateImageObject(KBModel model, string fileName, string imageName)
		{
			try
			{
				Image img = Image.CreateFromFile(model, fileName);
				img.Name = imageName;
                return img;
			}
			catch(Exception e)
			{
				Jalnora.Common.Exceptions.ExceptionManager.LogException(e);
				return null;
			}
		}

		/// <summary>
		/// Creates a new File Object . The objetc is returned. You should save it in your module.
		/// </summary>
		public static WikiFileKBObject CreateFileObject(KBModel model, string fileName, string internalName)
		{
			try
			{
				WikiFileKBObject fileObj = new WikiFileKBObject(model);
				fileObj.Name = internalName;
				fileObj.BlobPart.Data = BinaryStream.FromPath(fileName);
				fileObj.BlobPart.SetPropertyValue("FileName", Path.GetFileName(fileName));
				fileObj.BlobPart.SetPropertyValue("FileExtension", new FileInfo(fileName).Extension);
				return fileObj;
			}
			catch(Exception e)
			{
				Jalnora.Common.Exceptions.ExceptionManager.LogException(e);
				return null;
			}
		}

		
		/// <summary>
		/// Saves a wiki blob part in a file
		/// </summary>
		public static void SaveWikiBlobPartFile(WikiBlobPart part, string fileName)
		{
			SaveWikiBlobPartFile(part, fileName, CopyCondition.Always);
		}
		/// <summary>
		/// Saves a wiki blob part in a file if the conditions applyes
		/// </summary>
		public static bool SaveWikiBlobPartFile(this WikiBlobPart part, string fileName, CopyCondition copyCondition)
		{
			if (copyCondition == CopyCondition.Never)
				return false;

			if (copyCondition == CopyCondition.Newer)
			{
				// The condition is checked before the null check, so a null part with Newer
				// reaches part.KBObject first.
				if (System.IO.File.Exists(fileName) && System.IO.File.GetLastWriteTimeUtc(fileName) >= part.KBObject.Timestamp)
					return false;
			}

			if (part == null || part.Data == null)
				return false;

			using (Stream input = part.Data.GetStream())
			using (FileStream output = System.IO.File.Create(fileName))
				StreamHelper.CopyTo(input, output);

			// Stamping both times with the object timestamp lets a later Newer copy skip this
			// file.
			System.IO.File.SetCreationTimeUtc(fileName, part.KBObject.Timestamp);
			System.IO.File.SetLastWriteTimeUtc(fileName, part.KBObject.Timestamp);

			return true;
		}
	}
}
