/*
 * A role identified by an int id, whose name, GUID, hierarchy and members are read through
 * GXInterop. Name and GUID are fetched on first use and cached, with string.Empty meaning not yet
 * fetched. hasParent, hasChildren, Parent, Users and Children query GXInterop on every read. The
 * Load override fetches nothing and returns false. Every hierarchy or membership change records
 * its status in _error.
 */
using System;
using System.Collections.Generic;

namespace PelnoDor.API
{
    public class Role : LazyLoading
    {
        private int _id;
        private string _name = string.Empty;
        private string _guid = string.Empty;
        private int _parentId;
        private Role _parent;
        private bool _hasParent;
        private bool _hasChildren;
        private UserCollection _users;
        private RoleCollection _children;
        
        public Role() : base() {}
        public Role(GeneXus.Application.IGxContext context) : base(context) {}
        internal Role(GeneXus.Application.IGxContext context, int id) 
			: base(context)
        {
			_id = id;
		}

        public int Id
        {
            get { return _id; }
        }

        public string Name
        {
            get 
            { 
				// A role whose real name is empty is fetched again on every read, because the
				// sentinel cannot tell it apart from a value not yet fetched.
				if (_name == string.Empty)
				{
	                _name = GXInterop.RoleGetName(this);
				}
				return _name;
            }
        }

        public string GUID
        {
            get 
            { 
				if (_guid == string.Empty)
				{
	                _guid = GXInterop.RoleGetGUID(this);
				}
				return _guid;
            }
        }

        public bool hasParent
        {
            get
            {
                return GXInterop.RoleHasParent(this);
            }
        }

        public bool hasChildren
        {
            get
            {
                return GXInterop.RoleHasChildren(this);
            }
        }

        public Role Parent
        {
            get
            {
                // Each read builds a new Role from the parent id, so nothing about the parent is
                // cached.
                _parentId = GXInterop.RoleGetParent(this);
                _parent = new Role(GXContext, _parentId);
                return _parent;
            }
        }

        public List<User> Users
        {
            get
            {
                // Fetched again on each read; _users keeps only the latest result, and Children
                // does the same with _children.
                _users = GXInterop.RoleGetUsers(this);
                return _users.ToList();
            }
        }

        public List<Role> Children
        {
            get
            {
                _children = GXInterop.RoleGetChildren(this);
                return _children.ToList();
            }
        }

        internal override bool Load() 
        {
            return false;
        }

        internal void Load(int id, string name)
        {
			_id = id;
			// The name is trimmed here, so "Admin  " is stored as "Admin". A null name makes Trim
			// throw.
			_name = name.Trim();
            base.Load();
        }
        
        public void Load(int id)
        {
            _id = id;
            // The cached _name and _guid belong to the previous id, so they are cleared too.
            _name = string.Empty;
            _guid = string.Empty;
            Invalidate();
        }

        public void LoadByName(string name)
        {
            Role role;
            // The lookup passes an empty session string and copies only the found role's Id before
            // Invalidate.
            short sc = GXInterop.OMGetRoleByName("", name, out role);
            _error = new Error(GXContext, sc);
            _id = role.Id;
            Invalidate();
        }

        public void LoadByGUID(string guid)
        {
            Role role;
            // Same steps as LoadByName, keyed by GUID.
            short sc = GXInterop.OMGetRoleByGUID("", guid, out role);
            _error = new Error(GXContext, sc);
            _id = role.Id;
            Invalidate();
        }

        public void AddChild(Role role)
        {
            short sc = GXInterop.RoleAddChild(this, role);
            _error = new Error(GXContext, sc);
        }

        public void RemoveChild(Role role)
        {
            short sc = GXInterop.RoleRemoveChild(this, role);
            _error = new Error(GXContext, sc);
        }

        public void AddUser(User user)
        {
            short sc = GXInterop.RoleAddUser(this, user);
            _error = new Error(GXContext, sc);
        }

        public void RemoveUser(User user)
        {
            short sc = GXInterop.RoleRemoveUser(this, user);
            _error = new Error(GXContext, sc);
        }
    }
}
