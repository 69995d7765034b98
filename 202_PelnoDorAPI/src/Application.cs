/*
 * Describes an application, identified by a GUID, whose other values are loaded lazily. The GUID
 * is set by the internal constructor and is read without loading. Every other scalar getter calls
 * LoadIfNeeded first, and the Load override fetches the values through GXInterop.ApplicationLoad
 * before deferring to the base Load. The internal Load overload instead receives all values at
 * once and marks the object loaded without a GXInterop call. Parameters are fetched separately on
 * first access and then kept.
 */
using System.Collections.Generic;

namespace PelnoDor.API
{
    public class Application : LazyLoading
    {
		private string _guid;
		private string _name;
		private string _fullName;
		private string _fileName;
		private bool _isRule;
		private string _type;
		private ApplicationParameterCollection _parameters;

        public Application() : base() {}
        public Application(GeneXus.Application.IGxContext context) : base(context) {}
        internal Application(GeneXus.Application.IGxContext context, string guid) 
			: base(context)
		{
			_guid = guid;
		}

        public string GUID
        {
            get { return _guid; }
        }

        public string Name
        {
            get
            {
                LoadIfNeeded();
                return _name;
            }
        }

        public string FullyQualifiedName
        {
            get
            {
                LoadIfNeeded();
                return _fullName;
            }
        }

        public string FileName
        {
            get
            {
                LoadIfNeeded();
                return _fileName;
            }
        }

        public bool isRule
        {
            get
            {
                LoadIfNeeded();
                return _isRule;
            }
        }

        public string Type
        {
            get
            {
                LoadIfNeeded();
                return _type;
            }
        }

        public List<ApplicationParameter> Parameters
        {
            get
            {
                // Parameters are fetched once and cached in _parameters. Later reads build the
                // list from that cached collection without calling GXInterop again, so changes
                // made after the first read are not seen.
                if ( _parameters == null )
                {
                    _parameters = GXInterop.ApplicationGetParameters(this);
                }
                return _parameters.ToList();
            }
        }

        /// <summary>
        /// Fills every field from values already at hand and calls base.Load() directly, so
        /// GXInterop.ApplicationLoad is never called on this path.
        /// </summary>
        internal void Load(
            string guid,
            string name,
            string fullName,
            string fileName,
            bool isRule,
            string type
           )
        {
            _guid = guid;
            _name = name;
            _fullName = fullName;
            _fileName = fileName;
            _isRule = isRule;
            _type = type;
            base.Load();
        }

        internal override bool Load()
        {
            GXInterop.ApplicationLoad(this);
            return base.Load();
        }
    }
}
