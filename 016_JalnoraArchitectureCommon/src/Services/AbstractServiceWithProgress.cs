using System;
namespace Jalnora.Architecture.Common.Services
{
	using System;
	using Jalnora.Common.Diagnostics;
	using Jalnora.Common.Location;
	using Jalnora.Architecture.Common.Services;
	using Jalnora.Common.Helpers;
    using System.Xml;

    /// <summary>
    /// Implements output manage(Output view)
    /// </summary>
    public abstract class AbstractServiceWithProgress : AbstractService, IProgressListener
    {
        #region IProgressListener Members

        /// <summary>
        /// Normalises every message to XML before it reaches the output view; plain text is
        /// wrapped, for example "x" with code Error becomes
        /// "&lt;Error&gt;&lt;Message&gt;&lt;Token&gt;x&lt;/Token&gt;&lt;/Message&gt;&lt;/Error&gt;".
        /// </summary>
        public void NotifyMessageEx(int code, string data)
		{
			// When process use xml to notify means that this data will be showed in datapanel
            if(data.StartsWith("<ObjectSpecCompletionMsg>"))
                return;

			// A leading "<" only marks a candidate; the parse below decides whether it is really
			// XML.
			bool isXmlString = data.StartsWith("<");
			if (isXmlString)
			{
				try
				{
					// Any parse failure, such as "<5 items", falls back to treating the text as
					// plain and wrapping it.
					new XmlDocument().LoadXml(data);
				}
				catch
				{
					isXmlString = false;
				}
			}

            if (!isXmlString)
            {
                // Codes other than Error and Warning are labelled Information, matching the
                // default in GetMessageLevel.
                string tokenName = "Information";
                switch ((MessageCodeType)code)
                {
                    case MessageCodeType.Error:
                        tokenName = "Error";
                        break;
                    case MessageCodeType.Warning:
                        tokenName = "Warning";
                        break;
                }

                XmlDocument doc = new XmlDocument();
                XmlNode aux = doc.CreateElement(tokenName);
                doc.AppendChild(aux);

                XmlNode n = doc.CreateElement("Message");
                aux.AppendChild(n);
                aux = n;

                n = doc.CreateElement("Token");
                // InnerText escapes markup characters, so wrapped plain text cannot break the
                // generated XML.
                n.InnerText = data;
                aux.AppendChild(n);

                data = doc.OuterXml;
            }

			// Output is looked up on every call; this throws if no output service is registered.
			CommonServices.Output.Add(new OutputError(OutputHelper.GetFormatedText(data), AbstractServiceWithProgress.GetMessageLevel((MessageCodeType)code), this.GetPositions(data)));
        }

		private static MessageLevel GetMessageLevel(MessageCodeType codeType)
		{
			switch(codeType) 
			{
				case MessageCodeType.Error:
					return MessageLevel.Error;
				case MessageCodeType.Warning:
					return MessageLevel.Warning;
				default:
					return MessageLevel.Information;
			}
		}

		/// <summary>
		/// Overridable returns the positions of to an error message.
		/// </summary>
		/// <param name="data">Error message</param>
		/// <returns>Array of location positions</returns>
		protected virtual IPosition[] GetPositions(string data)
		{
			// Default gives no source locations; derived services override this to parse positions
			// out of the XML message.
			return null;
		}

        /// <summary>
        /// Increments the actual progress
        /// </summary>
        public void IncrementProgress()
        {

        }

        /// <summary>
        /// Sets the progress range
        /// </summary>
        /// <param name="range"></param>
        public void ProgressRange(int range)
        {

        }

        /// <summary>
        /// Increments the current file progress
        /// </summary>
        public void IncrementProgressFile()
        {
            // Sent as a literal text line; the output view reads this marker rather than a
            // progress bar call.
            CommonServices.Output.AddLine("FileProgress+1");
        }

        /// <summary>
        /// Sets the current file progress range
        /// </summary>
        /// <param name="range"></param>
        public void SetFileProgressRange(int range)
        {

        }

        /// <summary>
        /// Notify a message
        /// </summary>
        /// <param name="data"></param>
        public void NotifyMessage(string data)
        {
            CommonServices.Output.AddLine(data);
        }

        /// <summary>
        /// Shows the current stage
        /// </summary>
        /// <param name="data"></param>
        public void NotifyStage(string data)
        {
            CommonServices.Output.AddLine("STAGE: " + data);
        }

        /// <summary>
        /// Show the current processing object
        /// </summary>
        /// <param name="name">Object name</param>
        /// <param name="type">Object type</param>
        /// <param name="desc">Object description</param>
        public void OnObjectStarted(string name, string type, string desc)
        {
            CommonServices.Output.AddLine(name + " " + type + " " + desc);
        }

        #endregion
    }
}
