/*
 * Wraps one user of the engine, keyed by a string id, and forwards reads and changes to GXInterop
 * calls. Profile fields such as email, blocked state and access level are returned after a
 * LoadIfNeeded call. Password, workload and connection state are asked from the engine on every
 * read. Roles and organizational units are fetched once and kept until Load(string) clears them,
 * and Restrictions are derived from those units. Changes go straight to the engine and each stores
 * a code in _error; role, unit and block changes also call Invalidate, and the methods wrapped in
 * try blocks rethrow GXInterop.Exception as a plain Exception that carries only the message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GeneXus.Application;

namespace PelnoDor.API
{
    public class User : LazyLoading
    {
        /// <summary>
        /// _id is the key for every engine call made with this object. It is null after the
        /// parameterless constructor and empty after the context-only one.
        /// </summary>
        private string _id;
        private string _name;
        private string _email;
        private bool _blocked = false;
        private bool _outOfOffice = false;
        private bool _connected = false;
        private long _workload = 0;
        private short _accessLevel;
        /// <summary>
        /// _substituteId is set by the internal Load; _substitute is the User built from it on the
        /// first read of Substitute.
        /// </summary>
        private string _substituteId;
        private User _substitute;
        private RoleCollection _roles;
        private OrganizationalUnitCollection _OrganizationalUnits;

        /// <summary>
        /// Session id, given only by the three-argument constructor and null otherwise.
        /// </summary>
        protected string _session;

        public User()
            : base()
        {
        }

        public User(IGxContext context) : base(context)
        {
            _id = "";
        }

        internal User(IGxContext context, string id) : base(context) 
        {
            _id = id;
        }

        internal User(IGxContext context, string session, string id)
            : base(context)
        {
            _id = id;
            _session = session;
        }

        public string Id
        {
            get
            {
                return _id;
            }
        }

        public string Name
        {
            get
            {
                // Unlike the other getters, this passes the current _name to LoadIfNeeded.
                LoadIfNeeded(_name);
                return _name;
            }
            // The local field is updated before the engine call. _error is set to code 0 whatever
            // happens, because the call's result is not read.
            set
            {
                _name = value;
                GXInterop.UserSetProperty(this, "Name", _name);
                _error = new Error(GXContext, 0);
            }
        }

        public string Email
        {
            get
            {
                LoadIfNeeded();
                return _email;
            }
            set
            {
                _email = value;
                GXInterop.UserSetProperty(this, "Email", _email);
                _error = new Error(GXContext, 0);
            }
        }

        /// <summary>
        /// Never cached: each read asks the engine, and each write goes to it without touching any
        /// field.
        /// </summary>
        public string Password
        {
            get
            {
                return GXInterop.UserGetPassword(this);
            }
            set
            {
                GXInterop.UserSetProperty(this, "Password", value);
                _error = new Error(GXContext, 0);
            }
        }

        /// <summary>
        /// Read from the engine on every access; nothing is stored in the object.
        /// </summary>
        public long Workload
        {
            get
            {
                return GXInterop.UserGetWorkload(this);
            }
        }

        /// <summary>
        /// Same as Workload: a live engine call on each read.
        /// </summary>
        public bool isConnected
        {
            get
            {
                return GXInterop.UserGetConnected(this);
            }
        }

        /// <summary>
        /// Loaded value; Block and Unblock call Invalidate, so the flag is read again after them.
        /// </summary>
        public bool isBlocked
        {
            get
            {
                LoadIfNeeded();
                return _blocked;
            }
        }

        public bool isOutOfOffice
        {
            get
            {
                LoadIfNeeded();
                return _outOfOffice;
            }
        }

        /// <summary>
        /// Built once from _substituteId after loading; only Load(id) clears it, so a reload after
        /// Invalidate that changes _substituteId does not rebuild it.
        /// </summary>
        public User Substitute
        {
            get
            {
                LoadIfNeeded();
                if (_substitute == null)
                {
                    _substitute = new User(GXContext, _substituteId);
                }
                return _substitute;
            }
        }

        /// <summary>
        /// Fetched once and kept. AssignRole, UnassignRole and the unit methods call Invalidate but
        /// do not clear this field, so only Load(string) makes the next read ask the engine again.
        /// </summary>
        public List<Role> Roles
        {
            get
            {
                if (_roles == null)
                {
                    _roles = GXInterop.UserGetRoles(this);
                }
                return _roles.ToList();
            }
        }

        /// <summary>
        /// Same caching rule as Roles; Restrictions is built from this list.
        /// </summary>
        public List<OrganizationalUnit> OrganizationalUnits
        {
            get
            {
                if (_OrganizationalUnits == null)
                {
                    _OrganizationalUnits = GXInterop.UserGetOrganizationalUnits(this);
                }
                return _OrganizationalUnits.ToList();
            }
        }

        /// <summary>
        /// Makes a new RestrictionCollection on every read, with one entry per cached unit: the
        /// name comes from the unit's definition and the value from the unit's name.
        /// </summary>
        public List<Restriction> Restrictions
        {
            get
            {
                List<OrganizationalUnit> ous = OrganizationalUnits;
                return new RestrictionCollection(ous).ToList();
            }
        }

        public short AccessLevel
        {
            get
            {
                LoadIfNeeded();
                return _accessLevel;
            }
        }

        internal string Session
        {
            get
            {
                return _session;
            }
        }

        /// <summary>
        /// The engine call's code is ignored here; the boolean comes from base.Load.
        /// </summary>
        internal override bool Load()
        {
            GXInterop.UserLoad(this);
            return base.Load();
        }

        /// <summary>
        /// Fills the profile in one pass and then calls base.Load. Id, name and email are trimmed,
        /// so a null in any of them throws NullReferenceException; the substitute id is stored as
        /// given.
        /// </summary>
        internal void Load(string id, string name, string email, bool blocked, bool outOfOffice, short accessLevel, string substitute)
        {
            _id = id.Trim();
            _name = name.Trim();
            _email = email.Trim();
            _blocked = blocked;
            _outOfOffice = outOfOffice;
            _accessLevel = accessLevel;
            _substituteId = substitute;

            base.Load();
        }

        /// <summary>
        /// Switches this object to another user. The key changes, the substitute, role and unit
        /// caches are dropped, the engine load's code goes to _error, and Invalidate runs last.
        /// </summary>
        public void Load(string id)
        {
            _id = id;
            _substitute = null;
            _roles = null;
            _OrganizationalUnits = null;
            short ret = GXInterop.UserLoad(this);
            _error = new Error(GXContext, ret);
            Invalidate();
        }

        /// <summary>
        /// Looks the user up by name with an empty session id and adopts the found user's id; if
        /// the engine returns no user, reading usr2.Id throws. Unlike Load(string), this keeps the
        /// cached substitute, roles and units.
        /// </summary>
        public void LoadByName(string name)
        {
            User usr2;
            short ret = GXInterop.OMGetUserByName("", name, out usr2);
            _error = new Error(GXContext, ret);
            _id = usr2.Id;
            Invalidate();
        }

        /// <summary>
        /// Uses GXInterop.OrderNone as the order.
        /// </summary>
        public List<Workitem> GetWorklist(Filter filter)
        {
            return GetWorklistOrderBy(filter, GXInterop.OrderNone);
        }

        /// <summary>
        /// Returns the engine's worklist for this user. The return code goes only to _error, and a
        /// null out collection would throw at ToList without translation.
        /// </summary>
        public List<Workitem> GetWorklistOrderBy(Filter filter, Int16 order)
        {
            try
            {
                WorkitemCollection collection;

                short ret = GXInterop.UserGetWorklist(this, filter, order, out collection);
                _error = new Error(GXContext, ret);

                return collection.ToList();
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        public List<ProcessDefinition> ListCreatableProcessDefinitions(Filter filter)
        {
            return ListCreatableProcessDefinitionsOrderBy(filter, GXInterop.OrderNone);
        }

        public List<ProcessDefinition> ListCreatableProcessDefinitionsOrderBy(Filter filter, Int16 order)
        {
            try
            {
                ProcessDefinitionCollection collection;

                short ret = GXInterop.UserListCreatableProcessDefinitions(this, filter, order, out collection);
                _error = new Error(GXContext, ret);

                return collection.ToList();
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Same pattern as GetWorklistOrderBy, without a Filter: the code goes to _error and the
        /// collection is returned.
        /// </summary>
        public List<Role> GetOrganizationalUnitRoles(OrganizationalUnit organizationalUnit)
        {
            try
            {
                RoleCollection collection;

                Int16 ret = GXInterop.UserGetOrganizationalUnitRoles(this, organizationalUnit, out collection);
                _error = new Error(GXContext, ret);
                return collection.ToList();
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        public List<Restriction> GetRoleRestrictions(Role role)
        {
            try
            {
                RestrictionCollection collection;

                Int16 ret = GXInterop.UserGetRoleRestrictions(this, role, out collection);
                _error = new Error(GXContext, ret);
                return collection.ToList();
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Invalidate is called before _error is set, regardless of the return code.
        /// </summary>
        public void AssignRole(Role role)
        {
            try
            {
                short ret = GXInterop.UserAddRole(this, role);
                Invalidate();
                _error = new Error(GXContext, ret);
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Uses the same engine call as AssignOrganizationalUnit, here with a role; that method
        /// passes null for the role.
        /// </summary>
        public void AssignRoleToOrganizationalUnit(OrganizationalUnit ou, Role role)
        {
            try
            {
                short ret = GXInterop.UserAddOrganizationalUnit(this, ou, role);
                Invalidate();
                _error = new Error(GXContext, ret);
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Same as AssignRole plus a second Invalidate call.
        /// </summary>
        public void AddRole(Role role)
        {
            AssignRole(role);
            Invalidate();
        }

        public void UnassignRole(Role role)
        {
            try
            {
                short ret = GXInterop.UserRemoveRole(this, role);
                Invalidate();
                _error = new Error(GXContext, ret);
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        public void UnassignRoleFromOrganizationalUnit(OrganizationalUnit ou, Role role)
        {
            try
            {
                short ret = GXInterop.UserRemoveOrganizationalUnit(this, ou, role);
                Invalidate();
                _error = new Error(GXContext, ret);
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Same as UnassignRole plus a second Invalidate call.
        /// </summary>
        public void RemoveRole(Role role)
        {
            UnassignRole(role);
            Invalidate();
        }

        public void AssignOrganizationalUnit(OrganizationalUnit organizationalUnit)
        {
            try
            {
                short ret = GXInterop.UserAddOrganizationalUnit(this, organizationalUnit, null);
                Invalidate();
                _error = new Error(GXContext, ret);
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Converts the restriction to an OrganizationalUnit (definition name and unit name) and
        /// adds it with the role. There is no try block, so a GXInterop.Exception escapes
        /// untranslated, and a null restriction throws before the engine call.
        /// </summary>
        public void AddRestriction(Restriction restriction, Role role)
        {
            short ret = GXInterop.UserAddOrganizationalUnit(this, restriction.ToOrganizationalUnit(), role);
            Invalidate();
            _error = new Error(GXContext, ret);
        }

        public void UnassignOrganizationalUnit(OrganizationalUnit organizationalUnit)
        {
            try
            {
                short ret = GXInterop.UserRemoveOrganizationalUnit(this, organizationalUnit, null);
                Invalidate();
                _error = new Error(GXContext, ret);
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }
        
        /// <summary>
        /// Mirror of AddRestriction using the removal call, with the same exception behavior.
        /// </summary>
        public void RemoveRestriction(Restriction restriction, Role role)
        {
            short ret = GXInterop.UserRemoveOrganizationalUnit(this, restriction.ToOrganizationalUnit(), role);
            Invalidate();
            _error = new Error(GXContext, ret);
        }

        /// <summary>
        /// No Invalidate here; the cached user fields are left as loaded.
        /// </summary>
        public void RebuildWorklist()
        {
            try
            {
                short ret = GXInterop.UserRebuildWorklist(this);
                _error = new Error(GXContext, ret);
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Invalidate follows the engine call, so isBlocked is read again.
        /// </summary>
        public void Block()
        {
            try
            {
                short ret = GXInterop.UserBlock(this);
                Invalidate();
                _error = new Error(GXContext, ret);
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        public void Unblock()
        {
            try
            {
                short ret = GXInterop.UserUnblock(this);
                Invalidate();
                _error = new Error(GXContext, ret);
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Neither reset method calls Invalidate; only the return code is recorded.
        /// </summary>
        public void ResetPassword()
        {
            try
            {
                short ret = GXInterop.UserResetPassword(this);
                _error = new Error(GXContext, ret);
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        public void ResetPasswordByEmail()
        {
            try
            {
                short ret = GXInterop.UserResetPasswordByEmail(this);
                _error = new Error(GXContext, ret);
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Both passwords go to the engine as given; the outcome is known only through _error.
        /// </summary>
        public void ChangePassword(string currentPassword, string newPassword)
        {
            try
            {
                short ret = GXInterop.UserChangePassword(this, currentPassword, newPassword);
                _error = new Error(GXContext, ret);
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Unlike Block and Unblock, this calls no Invalidate, so isOutOfOffice and Substitute are
        /// not marked for reload by this call.
        /// </summary>
        public void SetOutOfOffice(DateTime startDate, DateTime returnDate, string message, User substitute)
        {
            try
            {
                short ret = GXInterop.UserSetOutOfOffice(this, startDate, returnDate, message, substitute);
                _error = new Error(GXContext, ret);
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Also leaves the cached out-of-office flag as loaded.
        /// </summary>
        public void DisableOutOfOffice()
        {
            try
            {
                short ret = GXInterop.UserDisableOutOfOffice(this);
                _error = new Error(GXContext, ret);
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }
    }
}
