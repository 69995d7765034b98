/*
 * Holds the search criteria that list and worklist calls pass to the engine: users, roles, process
 * objects, date ranges, state, paging values and search text. The properties are plain stored
 * values with no validation, and they reach the engine only when the filter is passed to a call.
 * Both constructors and Clear leave the same starting state: empty strings, null references,
 * DateTime.MinValue dates, zero numbers and WithWarning false. ToXml and FromXml hand the whole
 * filter to the engine to save or restore it as XML.
 */
using System;
using GeneXus.Application;

namespace PelnoDor.API
{
    public class Filter : GXBase
    {
        /// <summary>
        /// Object criteria start as null; a null reference means no value has been set for that
        /// criterion.
        /// </summary>
        private User _user = null;
        private Role _role = null;
        private OrganizationalUnit _organizationalUnit = null;
        private OrganizationalUnitDefinition _organizationalUnitDefinition = null;
        private Restriction _restriction = null;
        private ProcessDefinition _processDefinition = null;
        private ProcessInstance _processInstance = null;
        private Activity _activity = null;
        /// <summary>
        /// The six date bounds are never initialized, so they start at default(DateTime). That
        /// equals DateTime.MinValue, the same value Clear writes.
        /// </summary>
        private DateTime _from;
        private DateTime _to;
        private DateTime _createdFrom;
        private DateTime _createdTo;
        private DateTime _endedFrom;
        private DateTime _endedTo;
        /// <summary>
        /// Priority, event type and object type start at 0, just as Clear resets them.
        /// </summary>
        private short _priority;
        private short _eventType;
        private short _objectType;
        private DocumentDefinition _documentDefinition = null;
        private bool _withWarning = false;
        private string _state;
        private string _subject;
        /// <summary>
        /// Start and Limit are 64-bit values that start at 0; the filter does not check their sign
        /// or range.
        /// </summary>
        private Int64 _start = 0;
        private Int64 _limit = 0;

        private string _name;
        /// <summary>
        /// These two also have field initializers; the constructors set them to the empty string
        /// again.
        /// </summary>
        private string _applicationDataName = "";
        private string _applicationDataValue = "";

        private string _search;

        /// <summary>
        /// String criteria are set to the empty string rather than left null, matching Clear. A new
        /// filter and a cleared filter therefore carry the same values to the engine.
        /// </summary>
        public Filter()
            : base()
        {
            _state = "";
            _subject = "";
            _name = "";
            _applicationDataName = "";
            _applicationDataValue = "";
            _search = "";
        }

        /// <summary>
        /// Same initialization as the parameterless constructor, with the context handed to GXBase.
        /// </summary>
        public Filter(IGxContext context)
            : base(context)
        {
            _state = "";
            _subject = "";
            _name = "";
            _applicationDataName = "";
            _applicationDataValue = "";
            _search = "";
        }

        /// <summary>
        /// Setters across this class store references as given, so later changes to a passed object
        /// are seen through the filter.
        /// </summary>
        public User User
        {
            get
            {
                return _user;
            }
            set
            {
                _user = value;
            }
        }

        public Role Role
        {
            get
            {
                return _role;
            }
            set
            {
                _role = value;
            }
        }

        public OrganizationalUnit OrganizationalUnit
        {
            get
            {
                return _organizationalUnit;
            }
            set
            {
                _organizationalUnit = value;
            }
        }

        public Restriction Restriction
        {
            get
            {
                return _restriction;
            }
            set
            {
                _restriction = value;
            }
        }

        /// <summary>
        /// ApplicationDataName and ApplicationDataValue are separate strings; the filter does not
        /// check that both are set together.
        /// </summary>
        public string ApplicationDataName
        {
            get
            {
                return _applicationDataName;
            }
            set
            {
                _applicationDataName = value;
            }
        }

        public string ApplicationDataValue
        {
            get
            {
                return _applicationDataValue;
            }
            set
            {
                _applicationDataValue = value;
            }
        }

        public OrganizationalUnitDefinition OrganizationalUnitDefinition
        {
            get
            {
                return _organizationalUnitDefinition;
            }
            set
            {
                _organizationalUnitDefinition = value;
            }
        }

        /// <summary>
        /// A null assigned here is stored as null, unlike the empty string the constructors and
        /// Clear use.
        /// </summary>
        public string State
        {
            get
            {
                return _state;
            }
            set
            {
                _state = value;
            }
        }

        public ProcessDefinition ProcessDefinition
        {
            get
            {
                return _processDefinition;
            }
            set
            {
                _processDefinition = value;
            }
        }

        public ProcessInstance ProcessInstance
        {
            get
            {
                return _processInstance;
            }
            set
            {
                _processInstance = value;
            }
        }

        public string Subject
        {
            get
            {
                return _subject;
            }
            set
            {
                _subject = value;
            }
        }

        public Activity Activity
        {
            get
            {
                return _activity;
            }
            set
            {
                _activity = value;
            }
        }

        /// <summary>
        /// From and To have no ordering check; a From later than To is stored as it is.
        /// </summary>
        public DateTime From
        {
            get
            {
                return _from;
            }
            set
            {
                _from = value;
            }
        }

        public DateTime To
        {
            get
            {
                return _to;
            }
            set
            {
                _to = value;
            }
        }

        /// <summary>
        /// CreatedFrom/CreatedTo and EndedFrom/EndedTo follow the same rules: plain storage, and
        /// MinValue when unset.
        /// </summary>
        public DateTime CreatedFrom
        {
            get
            {
                return _createdFrom;
            }
            set
            {
                _createdFrom = value;
            }
        }

        public DateTime CreatedTo
        {
            get
            {
                return _createdTo;
            }
            set
            {
                _createdTo = value;
            }
        }

        public DateTime EndedFrom
        {
            get
            {
                return _endedFrom;
            }
            set
            {
                _endedFrom = value;
            }
        }

        public DateTime EndedTo
        {
            get
            {
                return _endedTo;
            }
            set
            {
                _endedTo = value;
            }
        }

        /// <summary>
        /// Stored as Int16 like EventType and ObjectType; the values are not range-checked.
        /// </summary>
        public Int16 Priority
        {
            get
            {
                return _priority;
            }
            set
            {
                _priority = value;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public Int16 EventType
        {
            get
            {
                return _eventType;
            }
            set
            {
                _eventType = value;
            }
        }

        public Int16 ObjectType
        {
            get
            {
                return _objectType;
            }
            set
            {
                _objectType = value;
            }
        }

        public DocumentDefinition DocumentDefinition
        {
            get
            {
                return _documentDefinition;
            }
            set
            {
                _documentDefinition = value;
            }
        }

        /// <summary>
        /// Defaults to false in the field initializer and in Clear.
        /// </summary>
        public bool WithWarning
        {
            get
            {
                return _withWarning;
            }
            set
            {
                _withWarning = value;
            }
        }

        /// <summary>
        /// Kept as given; any meaning of 0 is left to the engine call that receives the filter.
        /// </summary>
        public Int64 Start
        {
            get
            {
                return _start;
            }
            set
            {
                _start = value;
            }
        }

        public Int64 Limit
        {
            get
            {
                return _limit;
            }
            set
            {
                _limit = value;
            }
        }

        /// <summary>
        /// Search string, empty after construction and after Clear.
        /// </summary>
        public string Search
        {
            get
            {
                return _search;
            }
            set
            {
                _search = value;
            }
        }

        /// <summary>
        /// Clears all the filters vars used
        /// </summary>
        public void Clear()
        {
            // Every field declared above is reset here, giving the same state as a new Filter; the
            // context held by GXBase is not touched.
            _user = null;
            _role = null;
            _organizationalUnit = null;
            _restriction = null;
            _organizationalUnitDefinition = null;
            _state = "";
            _processDefinition = null;
            _processInstance = null;
            _activity = null;
            _from = DateTime.MinValue;
            _to = DateTime.MinValue;
            _createdFrom = DateTime.MinValue;
            _createdTo = DateTime.MinValue;
            _endedFrom = DateTime.MinValue;
            _endedTo = DateTime.MinValue;
            _name = "";
            _priority = 0;
            _eventType = 0;
            _objectType = 0;
            _documentDefinition = null;
            _withWarning = false;
            _subject = "";
            _start = 0;
            _limit = 0;
            _applicationDataName = "";
            _applicationDataValue = "";
            _search = "";
        }

        /// <summary>
        /// Saves the current Filter state to Xml 
        /// </summary>
        /// <returns>XML document that contains the current state</returns>
        /// <seealso cref="FromXml"/>
        public string ToXml()
        {
            // Serialization is done entirely by the engine call; this class adds no XML handling
            // of its own.
            return GXInterop.FilterSave(this);
        }

        /// <summary>
        /// Loads the Filter state from Xml 
        /// </summary>
        /// <param name="xml">XML document that contains the filter definition</param>
        /// <seealso cref="ToXml"/>
        public void FromXml(string xml)
        {
            // Restoring is done by the engine on this object; nothing in this method clears the
            // fields before the call.
            GXInterop.FilterLoad(this, xml);
        }
    }
}
