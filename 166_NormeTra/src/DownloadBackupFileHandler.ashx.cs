using System;
using System.Configuration;
using System.Web;
using System.IO;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Tracing;

namespace NormeTra
{
    public class DownloadBackupFileHandler : IHttpHandler
    {
        public bool IsReusable
        {
            get
            {
                return true;
            }
        }

        public void ProcessRequest(HttpContext context)
        {
            string parameters = context.Request.Params[0];
            string[] split = parameters.Split(',');
            string downloadName = split[1];
            string filePath = split[0];

            HttpResponse response = context.Response;
            try
            {
                // Only files in the backup folder (appSettings BackupFolder) are sent.
                string backupFolder = Path.GetFullPath(ConfigurationManager.AppSettings["BackupFolder"]).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                filePath = Path.GetFullPath(Path.Combine(backupFolder, filePath));
                if (!filePath.StartsWith(backupFolder, StringComparison.Ordinal))
                    throw new UnauthorizedAccessException("The file is not in the backup folder.");
                response.ClearHeaders();
                response.ClearContent();
                response.ContentType = "application/octet-stream";
                response.AppendHeader("Content-Disposition", "attachment; filename=" + downloadName);
                response.AppendHeader("Content-Length", new FileInfo(filePath).Length.ToString());
                response.Buffer = false;
                using (FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    byte[] buffer = new byte[4096];
                    int bytesRead = 0;
                    while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) > 0)
                    {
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
                response.Write("Error : " + ex.Message);
            }
            finally
            {
                response.Close();
            }
        }
    }
}
