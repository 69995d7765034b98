using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics;
using System.CodeDom.Compiler;
using CaldaTro.Common;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Expressions;
using Jalnora.Architecture.BL.Framework.Selectors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Aldanix.Diagram;
using CaldaTro.Common.Collections;
using Jalnora.Aldanix.Utils;
using Jalnora.Common.Helpers.IO;
using Jalnora.Aldanix.Interop.Xpdl;
using Jalnora.Common.Framework.IO;

namespace Jalnora.Aldanix.Interop.Xpdl
{
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.wfmc.org/2002/XPDL1.0")]
    [XmlRoot(Namespace = "http://www.wfmc.org/2002/XPDL1.0", IsNullable = false)]
    public partial class WorkflowProcess
    {
        private ProcessHeader1 processHeaderField;

        private RedefinableHeader1 redefinableHeaderField;

        private FormalParameters1 formalParametersField;

        private DataFields1 dataFieldsField;

        private Participants1 participantsField;

        private Applications1 applicationsField;

        private ActivitySet1[] activitySetsField;

        private Activity1[] activitiesField;

        private Transition1[] transitionsField;

        private ExtendedAttribute[] extendedAttributesField;

        private string idField;

        private string nameField;

        private WorkflowProcessAccessLevel accessLevelField;

        private bool accessLevelFieldSpecified;

        public ProcessHeader1 ProcessHeader
        {
            get
            {
                return this.processHeaderField;
            }
            set
            {
                this.processHeaderField = value;
            }
        }

        public RedefinableHeader1 RedefinableHeader
        {
            get
            {
                return this.redefinableHeaderField;
            }
            set
            {
                this.redefinableHeaderField = value;
            }
        }

        public FormalParameters1 FormalParameters
        {
            get
            {
                return this.formalParametersField;
            }
            set
            {
                this.formalParametersField = value;
            }
        }

        public DataFields1 DataFields
        {
            get
            {
                return this.dataFieldsField;
            }
            set
            {
                this.dataFieldsField = value;
            }
        }

        public Participants1 Participants
        {
            get
            {
                return this.participantsField;
            }
            set
            {
                this.participantsField = value;
            }
        }

        public Applications1 Applications
        {
            get
            {
                return this.applicationsField;
            }
            set
            {
                this.applicationsField = value;
            }
        }

        [XmlArrayItemAttribute("ActivitySet", IsNullable = false)]
        public ActivitySet1[] ActivitySets
        {
            get
            {
                return this.activitySetsField;
            }
            set
            {
                this.activitySetsField = value;
            }
        }

        [XmlArrayItemAttribute("Activity", IsNullable = false)]
        public Activity1[] Activities
        {
            get
            {
                return this.activitiesField;
            }
            set
            {
                this.activitiesField = value;
            }
        }

        [XmlArrayItemAttribute("Transition", IsNullable = false)]
        public Transition1[] Transitions
        {
            get
            {
                return this.transitionsField;
            }
            set
            {
                this.transitionsField = value;
            }
        }

        [XmlArrayItemAttribute("ExtendedAttribute", IsNullable = false)]
        public ExtendedAttribute[] ExtendedAttributes
        {
            get
            {
                return this.extendedAttributesField;
            }
            set
            {
                this.extendedAttributesField = value;
            }
        }

        [XmlAttributeAttribute(DataType = "NMTOKEN")]
        public string Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [XmlAttributeAttribute()]
        public WorkflowProcessAccessLevel AccessLevel
        {
            get
            {
                return this.accessLevelField;
            }
            set
            {
                this.accessLevelField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool AccessLevelSpecified
        {
            get
            {
                return this.accessLevelFieldSpecified;
            }
            set
            {
                this.accessLevelFieldSpecified = value;
            }
        }
    }
}
