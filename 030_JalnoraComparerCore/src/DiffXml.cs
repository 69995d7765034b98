/*
 * Records the results of a model comparison as a "DiffGram" XML document, either in memory or in a
 * file. DiffXml writes the root element when it is built, and StartComparison attaches its
 * handlers to the ModelInstance's events. Each handler then writes Component or Difference
 * elements as events arrive, and message and difference events set the HasDifferences flag. The
 * event argument classes carry the data for those events. The calls go in this order: set Rules or
 * call SetRules, then GetNewModelInstance, then StartComparison, and read DiffGram last, because
 * reading it ends the root element.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Serialization;


namespace Jalnora.Comparer.Core
{
    /// <summary>
    /// Handled by model_NotifyMessage, which writes these values as one self-contained Component
    /// element: Action becomes an attribute and Value becomes an optional child element.
    /// </summary>
    public class NotifyMessageEventArgs : CancelEventArgs
    {
        private string componentName;
        private string componentKey;
        private string action;
        private string val;

        public NotifyMessageEventArgs(string componentName, string componentKey, string action, string val)
        {
            this.componentName = componentName;
            this.componentKey = componentKey;
            this.action = action;
            this.val = val;
        }
        public string ComponentName
        {
            get { return componentName; }
        }
        public string ComponentKey
        {
            get { return componentKey; }
        }
        public string Action
        {
            get { return action; }
        }
        public string Value
        {
            get { return val; }
        }
    }

    /// <summary>
    /// Handled by model_NotifyDifference, which writes KeyValue into a "KeyName" element and wraps
    /// OldValue and NewValue in CDATA sections.
    /// </summary>
    public class NotifyDifferenceEventArgs : CancelEventArgs
    {
        private string keyValue;
        private string componentName;
        private string nodeName;
        private string oldValue;
        private string newValue;
        private string content;

        public NotifyDifferenceEventArgs(string keyValue, string componentName, string nodeName, string oldValue, string newValue, string content)
        {
            this.keyValue = keyValue;
            this.componentName = componentName;
            this.nodeName = nodeName;
            this.oldValue = oldValue;
            this.newValue = newValue;
            this.content = content;
        }
        public string KeyValue
        {
            get { return keyValue; }
        }
        public string ComponentName
        {
            get { return componentName; }
        }
        public string NodeName
        {
            get { return nodeName; }
        }
        public string OldValue
        {
            get { return oldValue; }
        }
        public string NewValue
        {
            get { return newValue; }
        }
        public string Content
        {
            get { return content; }
        }
    }

    public class NotifyEndComparisonEventArgs : EventArgs
    {
        private string time;

        public NotifyEndComparisonEventArgs(string time)
        {
            this.time = time;
        }

        public string Time
        {
            get { return time; }
        }
    }

    /// <summary>
    /// Handled by model_NotifyStartComponent, which opens a Component element that stays open until
    /// the matching end event arrives.
    /// </summary>
    public class NotifyStartComponentEventArgs : CancelEventArgs
    {
        private string componentName;
        private string componentKeyName;
        private string componentKeyValue;

        public NotifyStartComponentEventArgs(string componentName, string componentKeyName, string componentKeyValue)
        {
            this.componentName = componentName;
            this.componentKeyName = componentKeyName;
            this.componentKeyValue = componentKeyValue;
        }

        public string ComponentName
        {
            get { return componentName; }
        }

        public string ComponentKeyName
        {
            get { return componentKeyName; }
        }

        public string ComponentKeyValue
        {
            get { return componentKeyValue; }
        }
    }

    public class NotifyEndComponentEventArgs : CancelEventArgs
    {
        private string componentName;

        public NotifyEndComponentEventArgs(string componentName)
        {
            this.componentName = componentName;
        }

        public string ComponentName
        {
            get { return componentName; }
        }
    }

    public class NotifyProgressEventArgs : CancelEventArgs
    {
        private int current;
        private int total;

        public NotifyProgressEventArgs(int current, int total)
        {
            this.current = current;
            this.total = total;
        }

        public int Current
        {
            get { return current; }
        }
        public int Total
        {
            get { return total; }
        }
    }

    public class DiffXml : IDisposable
    {
        #region members
        readonly string file;
        /// <summary>
        /// Starting capacity in bytes of the in-memory stream used when no file is given; the
        /// stream grows beyond this as needed.
        /// </summary>
        const int START_DIFF_LENGTH = 2048;
        readonly XmlTextWriter writer;
        ModelDocumentDefinition definitionRules;
        bool differences;
        XPathDocument diffGram;
        ModelInstance instance;
        /// <summary>
        /// True when the writer targets a file. CloseWriter closes the writer only in that case,
        /// which leaves the memory stream open so DiffGram can rewind it and read it.
        /// </summary>
        readonly bool writerOpened;
        /// <summary>
        /// Makes CloseWriter run at most once, so the root end element is written once whether
        /// DiffGram or Dispose comes first.
        /// </summary>
        bool writerClosed;
        #endregion

        #region constructor

        public DiffXml() : this(string.Empty)
        {
        }

        /// <summary>
        /// A null or empty path gives unindented output in memory, and any other path creates that
        /// file with indented output. The root element is opened here, so every element a handler
        /// writes nests under DiffGram.
        /// </summary>
        public DiffXml(string file)
        {
            differences = false;
            if (string.IsNullOrEmpty(file))
            {
                writer = new XmlTextWriter(new MemoryStream(START_DIFF_LENGTH), Encoding.UTF8);
                writer.Formatting = Formatting.None;
                writerOpened = false;
            }
            else
            {
                writer = new XmlTextWriter(file, Encoding.UTF8);
                writer.Formatting = Formatting.Indented;
                writerOpened = true;
            }
            writer.WriteStartElement("DiffGram");
            this.file = file;
        }
        #endregion

        #region properties

        public bool HasDifferences
        {
            get {
                return differences;
            }
        }

        /// <summary>
        /// Built on first access and cached. The first read closes the root element, so events
        /// written after it do not belong to a well-formed document.
        /// </summary>
        public XPathDocument DiffGram
        {
            get {
                if (diffGram == null)
                {
                    CloseWriter();
                    if (!string.IsNullOrEmpty(file))
                    {
                        diffGram = new XPathDocument(file);
                    }
                    else
                    {
                        // The writer leaves the stream position at the end of the written data, so
                        // the stream must be rewound first or the parser would find no content.
                        writer.BaseStream.Position = 0;
                        diffGram = new XPathDocument(writer.BaseStream);
                    }
                }
                return diffGram;
            }

        }

        public ModelInstance Instance
        {
            get
            {
                return instance;
            }
        }
        public ModelDocumentDefinition Rules
        {
            get
            {
                return definitionRules;
            }
            set
            {
                definitionRules = value;
            }
        }
        #endregion

        private void CloseWriter()
        {
            if (!writerClosed)
            {
                writer.WriteEndElement();
                if (writerOpened)
                {
                    writer.Flush();
                    writer.Close();
                }
                else
                {
                    writer.Flush();
                }
                writerClosed = true;
            }
        }

        /// <summary>
        /// Declared as an explicit interface member, so callers reach it through IDisposable, for
        /// example with a using block. It ends the root element if that is still needed and then
        /// disposes the writer.
        /// </summary>
        void IDisposable.Dispose()
        {
            CloseWriter();
#pragma warning disable G013 // Error using 'using' statement: Dispose() method is called twice. Redundant call.
            using (writer)
            {
            }
#pragma warning restore
        }

        #region methods
        /// <summary>
        /// The rules argument is a path or URI that XmlTextReader opens. With the resolver set to
        /// null, external resources are not fetched. Any failure is rethrown as an Exception whose
        /// message starts with "Invalid Definition File" and that keeps the original as its inner
        /// exception.
        /// </summary>
        public void SetRules(string rules)
        {
            differences = false;
            try
            {
                using (XmlTextReader reader = new XmlTextReader(rules))
                {
                    reader.XmlResolver = null;
                    XmlSerializer serializer = new XmlSerializer(typeof(ModelDocumentDefinition));
                    definitionRules = serializer.Deserialize(reader) as ModelDocumentDefinition;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Invalid Definition File " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Rules is passed as it is at this moment, so it must already be set through the property
        /// or through SetRules. The instance is kept for StartComparison.
        /// </summary>
        public ModelInstance GetNewModelInstance(XPathDocument oldData, XPathDocument newData)
        {
            instance = new ModelInstance(oldData, newData, Rules);
            return instance;
        }

        /// <summary>
        /// Requires a prior GetNewModelInstance call, because instance is null until then. The
        /// handlers are attached before InitializeDocuments and Compare so that every event raised
        /// during the comparison is written. Each call adds the handlers again.
        /// </summary>
        public void StartComparison()
        {
            differences = false;
            instance.NotifyStartComponent += model_NotifyStartComponent;
            instance.NotifyEndComponent += model_NotifyEndComponent;
            instance.NotifyMessage += model_NotifyMessage;
            instance.NotifyDifference += model_NotifyDifference;
            instance.InitializeDocuments();
            instance.Compare();
        }
        #endregion


        /// <summary>
        /// The Component element is left open, so Difference and message elements raised next nest
        /// inside it until model_NotifyEndComponent closes it. Start and end events must therefore
        /// pair up for the XML to balance.
        /// </summary>
        private void model_NotifyStartComponent(object sender, NotifyStartComponentEventArgs args)
        {
            writer.WriteStartElement("Component");
            writer.WriteAttributeString("Name", args.ComponentName);
            writer.WriteAttributeString("KeyName", args.ComponentKeyName);
        }

        private void model_NotifyEndComponent(object sender, NotifyEndComponentEventArgs args)
        {
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes a complete Component element. If a component opened by model_NotifyStartComponent
        /// is still open, this element nests inside it.
        /// </summary>
        private void model_NotifyMessage(object sender, NotifyMessageEventArgs args)
        {
            differences = true;
            writer.WriteStartElement("Component");
            writer.WriteAttributeString("Name", args.ComponentName);
            writer.WriteAttributeString("KeyName", args.ComponentKey);
            writer.WriteAttributeString("Action", args.Action);
            // A null or empty Value produces no Value element at all, rather than an empty one.
            if (!string.IsNullOrEmpty(args.Value))
            {
                writer.WriteElementString("Value", args.Value);
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Produces Difference containing Node, KeyName, Content, OldValue and NewValue, in that
        /// order. For example, node "Title" with key "42" yields
        /// &lt;Difference&gt;&lt;Node&gt;Title&lt;/Node&gt;&lt;KeyName&gt;42&lt;/KeyName&gt;…&lt;/Difference&gt;.
        /// </summary>
        private void model_NotifyDifference(object sender, NotifyDifferenceEventArgs args)
        {
            differences = true;
            writer.WriteStartElement("Difference");
            writer.WriteElementString("Node", args.NodeName);
            writer.WriteElementString("KeyName", args.KeyValue);
            writer.WriteElementString("Content", args.Content);

            // CDATA keeps angle brackets and ampersands in the compared values readable as
            // written, instead of escaping them.
            writer.WriteStartElement("OldValue");
            writer.WriteCData(args.OldValue);
            writer.WriteEndElement();

            writer.WriteStartElement("NewValue");
            writer.WriteCData(args.NewValue);
            writer.WriteEndElement();

            writer.WriteEndElement();
        }
    }
}
