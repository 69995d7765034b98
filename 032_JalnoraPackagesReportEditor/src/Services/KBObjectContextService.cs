/*
 * Holds the KBObject for one designer host so other services can fetch it through
 * IKBObjectContextService. Both constructor arguments are required, and a null one throws
 * ArgumentException.
 */
using System;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Xml.XPath;

using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Packages.ReportEditor.Services
{
    public class KBObjectContextService : IKBObjectContextService
    {
        private IDesignerHost _designerHost;
        private KBObject _kbObject;

        public KBObjectContextService(IDesignerHost designerHost, KBObject kbObject)
        {
            if (designerHost == null)
                throw new ArgumentException("designerHost");

            _designerHost = designerHost;

            if (kbObject == null)
                throw new ArgumentException("kbObject");

            _kbObject = kbObject;
        }

        public KBObject KBObject
        {
            get { return _kbObject; }
        }
    }
}
