<%@ WebHandler Language="C#" Class="NormeTra.DownloadBackupFileHandler" %>
