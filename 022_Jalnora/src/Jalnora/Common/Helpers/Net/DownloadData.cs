using System;
using System.IO;
using System.Net;

namespace Jalnora.Common.Helpers.Net
{
    /// <summary>
    /// One open download: the response stream and what is known of its size. When part of the
    /// destination file is already there, the download asks the server for the rest only.
    /// </summary>
    public class DownloadData
    {
        private WebResponse m_Response;
        private Stream m_Stream;
        private long m_StartPoint;
        private long m_Size = -1;

        private DownloadData()
        {
        }

        /// <summary>
        /// Opens the download of url into destination; null when the server cannot be reached or
        /// refuses it.
        /// </summary>
        public static DownloadData Create(string url, string destination)
        {
            DownloadData data = new DownloadData();
            try
            {
                WebRequest request = WebRequest.Create(url);
                if (File.Exists(destination))
                {
                    data.m_StartPoint = new FileInfo(destination).Length;
                    HttpWebRequest http = request as HttpWebRequest;
                    if (http != null && data.m_StartPoint > 0)
                        http.AddRange(data.m_StartPoint);
                }

                data.m_Response = request.GetResponse();
                HttpWebResponse httpResponse = data.m_Response as HttpWebResponse;
                if (httpResponse != null && httpResponse.StatusCode != HttpStatusCode.PartialContent)
                    data.m_StartPoint = 0;
                if (data.m_Response.ContentLength >= 0)
                    data.m_Size = data.m_StartPoint + data.m_Response.ContentLength;
                data.m_Stream = data.m_Response.GetResponseStream();
                return data;
            }
            catch (WebException)
            {
                data.Close();
                return null;
            }
        }

        public Stream DownloadStream
        {
            get { return m_Stream; }
        }

        /// <summary>
        /// Bytes of the file that were already there before this download.
        /// </summary>
        public long StartPoint
        {
            get { return m_StartPoint; }
        }

        /// <summary>
        /// The whole size of the file, -1 when the server does not tell.
        /// </summary>
        public long FileSize
        {
            get { return m_Size; }
        }

        public bool IsProgressKnown
        {
            get { return m_Size >= 0; }
        }

        public void Close()
        {
            if (m_Stream != null)
                m_Stream.Close();
            if (m_Response != null)
                m_Response.Close();
        }
    }
}
