/*
 * An organizational unit identified by its definition name and its own name, both empty strings
 * until set. The Description getter loads through GXInterop.OrganizationalUnitLoad via the Load
 * override, while the setter writes straight through GXInterop. Users and membership changes also
 * go through GXInterop, and each change records its status in _error.
 */
using System.Collections.Generic;

namespace PelnoDor.API
{
    public class OrganizationalUnit : LazyLoading
    {
		private string _definitionName = "";
		private string _name = "";
		private string _dsc;
        private OrganizationalUnitDefinition _definition;
        private UserCollection _users;
        
        public OrganizationalUnit() : base() {}
        public OrganizationalUnit(GeneXus.Application.IGxContext context) : base(context) {}
        internal OrganizationalUnit(GeneXus.Application.IGxContext context, string definition, string name) 
			: base(context)
		{
			_definitionName = definition;
			_name = name;
		}

        public string OrganizationalUnitDefinitionName
        {
            get { return _definitionName; }
        }

        public OrganizationalUnitDefinition OrganizationalUnitDefinition
        {
            get
            {
                // Built from _definitionName on first access and kept for later reads.
                if (_definition == null)
                {
                    _definition = new OrganizationalUnitDefinition(GXContext, _definitionName);
                }
                return _definition;
            }
        }

        public string Name
        {
            get { return _name; }
        }

        public string Description
        {
            get
            {
                LoadIfNeeded();
                return _dsc;
            }
            set
            {
                // The local field is updated first. The recorded error is built from 0, not from a
                // status of the GXInterop call.
                _dsc = value;
                GXInterop.OrganizationalUnitSetDescription(this, value);
                _error = new Error(GXContext, 0);
            }
        }

        public List<User> Users
        {
            get
            {
                // Fetched again on each read; _users keeps only the latest result.
                _users = GXInterop.OrganizationalUnitGetUsers(this);
                return _users.ToList();
            }
        }		
		
        internal override bool Load()
        {
            GXInterop.OrganizationalUnitLoad(this);
            return base.Load();
        }
        
        /// <summary>
        /// Sets all three values and marks the unit loaded without a GXInterop call.
        /// </summary>
        internal void Load(string definition, string name, string description)
        {
			_definitionName = definition;
			_name = name;
			_dsc = description;
			base.Load();
        }
        
        public void Load(string definition, string name)
        {
            _definitionName = definition;
            _name = name;
            // Unlike the internal overload, this fetches through GXInterop.OrganizationalUnitLoad
            // and records its status before marking the unit loaded.
            short sc = GXInterop.OrganizationalUnitLoad(this);
            _error = new Error(GXContext, sc);
            base.Load();
        }

        public void AddUser(User user)
        {
            // Membership is changed from the user's side, with null passed as the third argument.
            short sc = GXInterop.UserAddOrganizationalUnit(user, this, null);
            _error = new Error(GXContext, sc);
        }

        public void RemoveUser(User user)
        {
            short sc = GXInterop.UserRemoveOrganizationalUnit(user, this, null);
            _error = new Error(GXContext, sc);
        }
    }
}
