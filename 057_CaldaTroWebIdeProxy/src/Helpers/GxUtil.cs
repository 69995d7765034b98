/*
 * Static and instance helpers used by the web layer. They start the business layer with a package
 * filter and serialize to JSON. They save uploaded files into folders beside the application and
 * install uploaded user-control zip packages. They stream QR codes, KB images and large files to
 * HTTP responses, copy the server log, and wrap zip operations. Both upload paths append to the
 * static _uploadedfiles list, which every request shares: GetUploadedFiles returns that list
 * itself and CleanUploadedFiles empties it, so callers read it after an upload and clear it before
 * the next.
 */
using System;
using System.Text;
using System.IO;
using System.Web;
using System.Timers;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Protection;
using Jalnora.Common.Helpers.Zip;
using NormeTra.Common;
using Jalnora.Common;
using System.Collections.Generic;

using static CaldaTro.WebIdeProxy.Services.ArchitectureServices;

using CaldaTro.WebIdeProxy.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.BL.Framework.Packages;
using Jalnora.Architecture.Common;

using System.Web.Script.Serialization;

//qrcode generation
using ThoughtWorks.QRCode.Codec;

using System.Drawing;
using System.Drawing.Imaging;


using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers.Web;
using Jalnora.Common.Tracing;
using CaldaTro.Common.Objects;
using Jalnora.Common.Helpers.IO;

namespace CaldaTro.WebIdeProxy.Helpers
{
	public class GxUtil 
	{
        /// <summary>
        /// A relative path, resolved against the process working directory, so log files are read
        /// from that directory's parent.
        /// </summary>
        static string LOGPATH = "..";

        public static void StartBL()
        {
            // Gx4GxPackageChooser limits loading to business-layer packages and skips definitions
            // of UI packages.
            BLManager.Instance.StartBL(new Gx4GxPackageChooser());
        }

        
        /// <summary>
        /// client
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static string ToJson(System.Object o)
        {
            JavaScriptSerializer JS = new JavaScriptSerializer();
            // A new serializer with default settings is made for each call.
            return JS.Serialize(o);
        }

        public static void InvalidOperationException()
        {
            throw new System.InvalidOperationException();
        }

        public string GetUniqueGuidStr()
        {
            // Standard hyphenated GUID text, 36 characters in the form 8-4-4-4-12 hex digits.
            return System.Guid.NewGuid().ToString().ToLower();
        }

        //Sube archivos al server  
        public void ProcessRequest(HttpRequest request)
        {
            // With no files in the request nothing happens, and no folder is created.
            if (request.Files.Count > 0)
            {
                //Create directory
                String uploadsDir = "..\\Uploads";
                if (!Directory.Exists(uploadsDir))
                {
                    Directory.CreateDirectory(uploadsDir);
                }
                string rootPath = request.PhysicalApplicationPath;
                //subdirectory with date
                string timestamp = DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss");
                // One subfolder per upload second, named year_month_day_hour_minute_second, so
                // uploads made within the same second share a folder.
                uploadsDir = Path.Combine(uploadsDir, timestamp);
                if (!Directory.Exists(uploadsDir))
                {
                    Directory.CreateDirectory(uploadsDir);
                }
                //Loop through the collection of File objects
                SaveFiles(request, uploadsDir, String.Format("{0}{1}", rootPath, uploadsDir + "\\"));
            }
        }


        /// <summary>
        /// Sube archivos al server, a la carpeta path junto a la aplicacion (como ..\Uploads).
        /// La pagina de licencias (caller "AuthorizeFromFile", carpeta License) autoriza despues
        /// con el archivo subido (ProtectionHelper.AuthorizeFromFile2).
        /// </summary>
        public void ProcessRequest(HttpRequest request, string path, string caller)
        {
            if (request.Files.Count > 0)
            {
                // The folder sits under the parent of the application's physical folder; for
                // example, path License gives <app>\..\License.
                string uploadsDir = Path.Combine(Path.Combine(request.PhysicalApplicationPath, ".."), path);
                if (!Directory.Exists(uploadsDir))
                {
                    Directory.CreateDirectory(uploadsDir);
                }
                // Here the folder recorded in the list and the folder saved into are the same full
                // path.
                SaveFiles(request, uploadsDir, uploadsDir);
            }
        }

        /// <summary>
        /// Guarda los archivos subidos en serverDir y los anota en la lista de archivos subidos con la carpeta uploadsDir.
        /// </summary>
        void SaveFiles(HttpRequest request, string uploadsDir, string serverDir)
        {
            // Parts with ContentLength 0 are skipped: they are neither recorded nor saved.
            for (int i = 0; i < request.Files.Count; i++)
            {
                HttpPostedFile postedFile = request.Files[i];
                //Check if the file is valid
                if (postedFile.ContentLength > 0)
                {
                    // GetFileName keeps only the last segment of the posted name, dropping any
                    // client-side folders.
                    string postedName = Path.GetFileName(postedFile.FileName);

                    FilesUpload file = new FilesUpload();
                    // The recorded name is lower-cased, while the file on disk keeps the posted
                    // case.
                    file.filename = postedName.ToLower();
                    file.path = uploadsDir;
                    // The entry is added before SaveAs, so a save that throws still leaves it in
                    // the list.
                    _uploadedfiles.Add(file);

                    //File with complete path to save file
                    postedFile.SaveAs(Path.Combine(serverDir, postedName));
                }
            }
        }
        
        /// <summary>
        /// Baja el servidor
        /// </summary>
        public static void RestartService()
        {
            // Unloads the ASP.NET application domain; the next request starts a fresh one, which
            // also resets static state such as _uploadedfiles.
            System.Web.HttpRuntime.UnloadAppDomain();
        }

        /// <summary>
        /// Limpia array con los nombres de archivos subidos
        /// </summary>
        public static void CleanUploadedFiles()
        {
            _uploadedfiles.Clear();
        }

        /// <summary>
        /// Shared by every GxUtil instance and every request until CleanUploadedFiles runs or the
        /// application domain restarts.
        /// </summary>
        static List<FilesUpload> _uploadedfiles = new List<FilesUpload>();

        /// <summary>
        /// Obtiene los archivos uploadeados
        /// </summary>
        /// <returns></returns>
        public static List<FilesUpload> GetUploadedFiles()
        {
            // Returns the live list, not a copy, so the caller sees later uploads and loses its
            // entries when CleanUploadedFiles runs.
            return _uploadedfiles;
        }


        /// <summary>
        /// Sube archivos al server  
        /// </summary>
        /// <param name="request"></param>
        public void ProcessUpload(HttpRequest request)
        {
            if (request.Files.Count > 0)
            {
                // Relative to the physical application path; each zip is saved there, checked and
                // installed.
                const string pathLocalUC = "binEldeRen\\UserControls";

                //execution path
                string serverDir = request.PhysicalApplicationPath;

                //Loop through the collection of File objects
                for (int i = 0; i < request.Files.Count; i++)
                {
                    HttpPostedFile postedFile = request.Files[i];
                    //Check if the file is valid
                    if (postedFile.ContentLength > 0 && (postedFile.FileName.ToLower().EndsWith(".zip")))
                    {
                        String destUCDir = String.Format("{0}{1}", serverDir, pathLocalUC + "\\");
                        SaveUserControl(postedFile, destUCDir);
                    }
                }
            }
        }


        /// <summary>
        /// Angle brackets are removed rather than encoded, and then every line-break style becomes
        /// &lt;br&gt;. For example, "a&lt;b&gt;\r\nc" becomes "ab&lt;br&gt;c".
        /// </summary>
        public static string ParseToSanitizedHtml(string input)
        {
            //remove < and >
            input = input.Replace("<", "");
            input = input.Replace(">", "");
            // \r\n is replaced first so a Windows line break gives one <br>, not two.
            input = input.Replace("\r\n", "<br>").Replace("\n", "<br>").Replace("\r", "<br>");

            return input;
        }


        /// <summary>
        /// Copia el archivo de log con un numero de copia
        /// </summary>
        /// <returns>path completo del archivo</returns>
        public String CopyLogFile()
        {
            int i = 1;
            // Finds the first unused copy number: with GXserver_1.log and GXserver_2.log present,
            // i ends at 3.
            while (File.Exists(LOGPATH + "\\GXserver_" + i.ToString() + ".log"))
                i++;

            // File.Copy without overwrite is used, and the target name was just checked to be
            // free. A missing GXserver.log makes it throw.
            File.Copy(LOGPATH + "\\GXserver.log", LOGPATH + "\\GXserver_" + i.ToString() + ".log");
            return Path.GetFullPath(LOGPATH + "\\GXserver_" + i.ToString() + ".log");
        }


        /// <summary>
        /// Guarda el archivo, verifica ambos sea un UC y lo instala
        /// </summary>
        /// <param name="fullFolderPath">path completo de destino</param>
        private void SaveUserControl(HttpPostedFile uploadFile, String fullFolderPath)
        {
            // The zip is saved inside the destination folder itself and deleted again after the
            // check and install.
            string fileName = Path.Combine(fullFolderPath, Path.GetFileName(uploadFile.FileName));
            uploadFile.SaveAs(fileName);

            // Only archives that contain a .control entry are installed; any other zip is just
            // deleted.
            if (CheckValidUserControl(fileName))
                PackageManager.Manager.InstallPackage(fileName, fullFolderPath);

            File.Delete(fileName);
        }


        private bool CheckValidUserControl(string fileName)
        {
            // The archive is closed before returning, so the file is no longer held open when
            // SaveUserControl deletes it.
            ICSharpCode.SharpZipLib.Zip.ZipFile zip = new ICSharpCode.SharpZipLib.Zip.ZipFile(fileName);

            bool isValid = false;

            for (int i = 0; i < zip.Count; ++i)
            {
                // Entry names are compared case-insensitively and include their folder, so a
                // .control file in any subfolder counts.
                if (zip[i].Name.ToLower().EndsWith(".control"))
                {
                    isValid = true;
                    break;
                }
            }

            zip.Close();
            return isValid;
        }

        public void WriteQrCodeToResponse(String url, HttpResponse response)
        {
            QRCodeEncoder QRCode = new QRCodeEncoder();

            // Byte mode encodes the URL's bytes. Version 7 fixes the symbol at 45x45 modules, and
            // scale 4 draws each module as 4 pixels, giving 180x180 pixels for the modules. Level
            // M recovers about 15% damage and holds at most 122 bytes at this version.
            QRCode.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE;
            QRCode.QRCodeScale = 4;
            QRCode.QRCodeVersion = 7;
            QRCode.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.M;

            using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
            {
                QRCode.Encode(url).Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                // The whole PNG is encoded into memory before its bytes are copied to the response
                // output.
                response.OutputStream.Write(stream.ToArray(), 0, (int)stream.Length);
            }

            // Content type and headers are set after the body is written, so this relies on the
            // response not having been flushed yet.
            response.ContentType = MIMEHelpers.GetMimeTypeFromFileExtension("png");
            response.AppendHeader("Cache-Control", "no-cache");
            // Both the HTTP/1.1 and the HTTP/1.0 no-cache headers are sent, so each request
            // renders the code again.
            response.AppendHeader("Pragma", "no-cache");
        }

        /// <summary>
        /// carga imagenes desde un write variable por web direct
        /// tipo: 'nombreDePunto.png'       
        /// </summary>
        /// <param name="image"></param>
        /// <param name="response"></param>
        public void WriteImageToResponse(GxImage image, HttpResponse response)
        {
            // Both keys are empty here, which selects the image with neither a theme nor a
            // language.
            WriteImageToResponse(image, string.Empty, string.Empty, response);
        }

        public void WriteImageToResponse(GxImage image, string themeKey, string langKey, HttpResponse response)
        {
            try
            {
                CaldaTro.Common.Objects.SingleImage singleImage;

                // Each key is parsed from its serialized text. Which of the two is empty selects
                // one of four lookups: neither, language only, theme only, or both.
                GxEntityKey siTheme = new GxEntityKey(null);
                siTheme.Deserialize(themeKey);

                GxEntityKey siLang = new GxEntityKey(null);
                siLang.Deserialize(langKey);

                if (siTheme.IsEmpty && siLang.IsEmpty)
                {
                    // The cast requires the wrapped object to be an Image; a failed cast ends in
                    // the empty catch, and the response is left unwritten.
                    singleImage = ((CaldaTro.Common.Objects.Image)image.InnerKBObject).GetImage().Image;
                }
                else if (siTheme.IsEmpty)
                {
                    singleImage = ((CaldaTro.Common.Objects.Image)image.InnerKBObject).GetImageForLanguage(siLang.InnerEntityKey).Image;
                }
                else if (siLang.IsEmpty)
                {
                    singleImage = ((CaldaTro.Common.Objects.Image)image.InnerKBObject).GetImageForTheme(siTheme.InnerEntityKey).Image;
                }
                else
                {
                    singleImage = ((CaldaTro.Common.Objects.Image)image.InnerKBObject).GetImageFor(siTheme.InnerEntityKey, siLang.InnerEntityKey).Image;
                }

                // Only images whose data is stored in the KB are streamed; for external images
                // nothing is written.
                if (!singleImage.IsExternal)
                {
                    byte[] singleImageBytes;

                    using (Stream imgStream = singleImage.Data.GetStream())
                    {
                        singleImageBytes = Jalnora.Common.Helpers.Streams.StreamHelper.GetBytes(imgStream);
                    }

                    response.OutputStream.Write(singleImageBytes, 0, singleImageBytes.Length);
                    // The MIME type comes from the extension of the stored image name; for
                    // example, a name ending in .png gives the PNG type.
                    response.ContentType = MIMEHelpers.GetMimeTypeFromFileExtension(FileHelper.GetExtension(singleImage.Name));
                    response.AppendHeader("Cache-Control", "no-cache");
                    response.AppendHeader("Pragma", "no-cache");
                }
            }
            catch { }
        }

        /// <summary>
        /// Large file download
        /// </summary>
        /// <param name="file">filename and path</param>
        /// <param name="filename">filename displayed on download</param>
        /// <param name="response">Response object</param>
        public void LargeFileDownload(string filename, string file, HttpResponse response)
        {
            try
            {
                // Clearing first drops anything already buffered, so the file makes up the whole
                // body.
                response.ClearHeaders();
                response.ClearContent();
                response.ContentType = "application/octet-stream";
                response.AppendHeader("Content-Disposition", "attachment; filename=" + filename);
                response.AppendHeader("Content-Length", new FileInfo(file).Length.ToString());
                // With buffering off, each Flush below sends the 4 KB block at once, so memory use
                // stays at one buffer whatever the file size.
                response.Buffer = false;//if you comment this line, the downlload process will wait to download the whole file in memory and then write to the output. 

                using (FileStream fs = new FileStream(file, FileMode.Open))
                {
                    byte[] buffer = new byte[1024 * 4];
                    int bytesRead = 0;

                    while ((bytesRead = fs.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        // Reading stops early when the client has gone; the disconnect is logged
                        // and the response is closed in finally.
                        if (response.IsClientConnected)
                        {
                            response.OutputStream.Write(buffer, 0, bytesRead);
                            response.Flush();
                        }
                        else
                        {
                            TraceManager.Error("client disconnected");
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.LogException("Unexpected error downloading file", ex);
                // The error is logged and its message is written as text into the same response.
                response.Write("Error : " + ex.Message);
            }
            finally
            {
                // Runs on every path, after success, early stop or error.
                response.Close();
            }
        }


        #region Utilities

        /// <summary>
        /// Compara si el texto comienza con el substring.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="substr"></param>
        /// <returns></returns>
        public static bool StartsWith(string text, string substr)
        {
            // Both strings are lower-cased with the current culture; for example,
            // StartsWith("Hello", "he") returns true.
            return text.ToLower().StartsWith(substr.ToLower());
        }

        public static void DebugError(string message)
        {
            // Throws only when ElderenConfiguration.Debug is on; otherwise the message is dropped.
            if (ElderenConfiguration.Debug)
            {
                throw new Exception(message);
            }
        }

        internal static void LogException(Exception ex)
        {
            ExceptionManager.LogException(ex);
        }

        public static string ReplaceTabs(string s)
        {
            // Every tab becomes exactly four spaces, whatever its column.
            return s.Replace("\t", "    ");
        }
        #endregion

        public static void InstallUserControls()
        {
            // Reloads the user control definitions held by the architecture services.
            Services.ArchitectureServices.UserControls.ReloadDefinitions();
        }


        /// <summary>
        /// Redefinicion del metodo ToString()
        /// que puede devolver null.
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static String ObjectToString(System.Object o)
        {
            // Null gives an empty string instead of a NullReferenceException.
            if (o == null)
            {
                return String.Empty;
            }

            return o.ToString();
        }

        #region Gx4GxPackageChooser

        private class Gx4GxPackageChooser : IPackageChooser
        {
            #region IPackageChooser Members

            bool IPackageChooser.IsValidPackage(IGxPackage package)
            {
                // Accepts only packages that implement IGxPackageBL.
                return package is IGxPackageBL;
            }

            public bool IsValidDefinition(InstalledPackage package)
            {
                // Rejects definitions of UI packages, so only non-UI definitions pass.
                return !package.IsUIPackage;
            }

            #endregion
        }

        #endregion

        public static void ZipDirectory(string directoryPath, string fileFilter, string zippedFile)
        {
            Zipper.ZipDirectory(directoryPath, fileFilter, zippedFile);
        }

        public static bool ExtractZip(string zipFile, string destinatinFolder,out string error)
        {
            bool ret = true;
            error = "";
            try
            {
                // Any exception is caught and reported as false with its message; on success error
                // stays empty.
                Zipper.ExtractZip(zipFile, destinatinFolder);
            }
            catch (Exception ex)
            {
                ret = false;
                error = ex.Message;
            }

            return ret;
        }
    }

    public class FilesUpload
    {
        public string filename { get; set; }
        public string path { get; set; }
    }

    /// <summary>
    /// Descriptor de un Key (Identificador)
    /// </summary>
    public class KeyValue
    {
        public string Key { get; set; }
        public string Value { get; set; }

        internal KeyValue(System.Collections.Generic.KeyValuePair<string, string> keyValue)
        {
            this.Key = keyValue.Key;
            this.Value = keyValue.Value;
        }

        public KeyValue()
        {
            this.Key = String.Empty;
            this.Value = String.Empty;
        }

    }
}
