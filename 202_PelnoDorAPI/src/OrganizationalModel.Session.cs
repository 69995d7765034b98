/*
 * Session-bound administration of the organizational model: users, roles, organizational unit
 * definitions and organizational units, plus restriction views built over the last two. Each
 * operation passes the inherited SessionId to a GXInterop call and wraps the returned status code
 * in a new Error stored in _error. It then returns the out value whatever that code is. A
 * GXInterop.Exception is rethrown as a plain Exception carrying only its message. Every list
 * method without an order argument calls its OrderBy counterpart with GXInterop.OrderNone. The
 * restriction methods call the organizational unit methods and wrap their results.
 */
using System;
using System.Collections.Generic;

namespace PelnoDor.API
{
    public class OrganizationalModel : Session
	{
		public OrganizationalModel() : base() {}
		public OrganizationalModel(GeneXus.Application.IGxContext context) : base(context) {}
        internal OrganizationalModel(GeneXus.Application.IGxContext context, string session) 
			: base(context, session) {}

        public List<User> ListUsers(Filter filter)
        {
            return ListUsersOrderBy(filter, GXInterop.OrderNone);
        }
        
        /// <summary>
        /// The order code is passed through unchanged. The list is built from the UserCollection
        /// returned in the out parameter, after the status has been recorded.
        /// </summary>
        public List<User> ListUsersOrderBy(Filter filter, short order)
        {
            try
            {
                UserCollection users;
                short sc = GXInterop.OMListUsers(SessionId, filter, order, out users);
                _error = new Error(GXContext, sc);
                return users.ToList();
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        public List<Role> ListRoles(Filter filter)
        {
            return ListRolesOrderBy(filter, GXInterop.OrderNone);
        }

        public List<Role> ListRolesOrderBy(Filter filter, short order)
        {
            try
            {
                RoleCollection roles;
                short sc = GXInterop.OMListRoles(SessionId, filter, order, out roles);
                _error = new Error(GXContext, sc);
                return roles.ToList();
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        public List<Role> ListApplicationRoles(Filter filter)
        {
            return ListApplicationRolesOrderBy(filter, GXInterop.OrderNone);
        }

        /// <summary>
        /// Differs from ListRolesOrderBy only in the GXInterop call made; both return Role objects
        /// taken from a RoleCollection.
        /// </summary>
        public List<Role> ListApplicationRolesOrderBy(Filter filter, short order)
        {
            try
            {
                RoleCollection roles;
                short sc = GXInterop.OMListApplicationRoles(SessionId, filter, order, out roles);
                _error = new Error(GXContext, sc);
                return roles.ToList();
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        public List<OrganizationalUnitDefinition> ListOrganizationalUnitDefinitions(Filter filter)
        {
            return ListOrganizationalUnitDefinitionsOrderBy(filter, GXInterop.OrderNone);
        }

        /// <summary>
        /// Returns the definitions from the out collection. ListRestrictionDefinitionsOrderBy
        /// reuses this method, so changes here also change restriction definition listing.
        /// </summary>
        public List<OrganizationalUnitDefinition> ListOrganizationalUnitDefinitionsOrderBy(Filter filter, short order)
        {
            try
            {
                OrganizationalUnitDefinitionCollection defs;
                short sc = GXInterop.OMListOrganizationalUnitDefinitions(SessionId, filter, order, out defs);
                _error = new Error(GXContext, sc);
                return defs.ToList();
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        public List<OrganizationalUnit> ListOrganizationalUnits(Filter filter)
        {
            return ListOrganizationalUnitsOrderBy(filter, GXInterop.OrderNone);
        }

        /// <summary>
        /// Returns the units from the out collection. ListRestrictionsOrderBy reuses this method,
        /// so changes here also change restriction listing.
        /// </summary>
        public List<OrganizationalUnit> ListOrganizationalUnitsOrderBy(Filter filter, short order)
        {
            try
            {
                OrganizationalUnitCollection orgUnits;
                short sc = GXInterop.OMListOrganizationalUnits(SessionId, filter, order, out orgUnits);
                _error = new Error(GXContext, sc);
                return orgUnits.ToList();
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }
        
        public List<RestrictionDefinition> ListRestrictionDefinitions(Filter filter)
        {
            return ListRestrictionDefinitionsOrderBy(filter, GXInterop.OrderNone);
        }

        /// <summary>
        /// No restriction-specific call is made. The organizational unit definitions matching the
        /// filter are wrapped in a RestrictionDefinitionCollection, so _error holds the status of
        /// that inner list call.
        /// </summary>
        public List<RestrictionDefinition> ListRestrictionDefinitionsOrderBy(Filter filter, short order)
        {
            List<OrganizationalUnitDefinition> list = ListOrganizationalUnitDefinitionsOrderBy(filter, order);
            return new RestrictionDefinitionCollection(list).ToList();
        }

        public List<Restriction> ListRestrictions(Filter filter)
        {
            return ListRestrictionsOrderBy(filter, GXInterop.OrderNone);
        }

        public List<Restriction> ListRestrictionsOrderBy(Filter filter, short order)
        {
            // The filter and order go to the organizational unit listing, and the resulting unit
            // list is wrapped in a RestrictionCollection.
            List<OrganizationalUnit> list = ListOrganizationalUnitsOrderBy(filter, order);
            return new RestrictionCollection(list).ToList();
        }


        public User AddUser(string id, string name, string email, string password)
        {
            try
            {
                User user;
                // The password is passed to GXInterop together with the id, name and email. The
                // new User comes back through the out parameter.
                short sc = GXInterop.OMAddUser(SessionId, id, name, email, password, out user);
                _error = new Error(GXContext, sc);
                return user;
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        public void RemoveUser(User user)
        {
            try
            {
                // Only user.Id is sent, so any User object carrying the right Id identifies the
                // user to remove.
                short sc = GXInterop.OMRemoveUser(SessionId, user.Id);
                _error = new Error(GXContext, sc);
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }


        public void RemoveRole(Role role)
        {
            try
            {
                // Likewise, only role.Id is sent to GXInterop.
                short sc = GXInterop.OMRemoveRole(SessionId, role.Id);
                _error = new Error(GXContext, sc);
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        public Role AddRole(string name)
        {
            try
            {
                Role role;
                // Only a name is supplied; the new Role comes back through the out parameter.
                short sc = GXInterop.OMAddRole(SessionId, name, out role);
                _error = new Error(GXContext, sc);
                return role;
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        public OrganizationalUnitDefinition AddOrganizationalUnitDefinition(string name, string description, bool propagable)
        {
            try
            {
                OrganizationalUnitDefinition def;
                // The flag is sent to GXInterop as a short: true becomes 1 and false becomes 0.
                short prop = propagable ? (short) 1 : (short) 0;
                short sc = GXInterop.OMAddOrganizationalUnitDefinition(SessionId, name, description, prop, out def);
                _error = new Error(GXContext, sc);
                return def;
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }
        
        public void RemoveOrganizationalUnitDefinition(OrganizationalUnitDefinition organizationalUnitDefinition)
        {
            try
            {
                // Definitions are removed by Name, not by an id.
                short sc = GXInterop.OMRemoveOrganizationalUnitDefinition(SessionId, organizationalUnitDefinition.Name);
                _error = new Error(GXContext, sc);
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }
        
        public RestrictionDefinition AddRestrictionDefinition(string name, string description, short type)
        {
            // Type 1 maps to a propagable definition and any other value to a non-propagable one;
            // for example, type 2 gives propagable false. The status of that inner call stays in
            // _error.
            OrganizationalUnitDefinition ouDefinition = AddOrganizationalUnitDefinition(name, description, type == 1);
            return new RestrictionDefinition(ouDefinition);
        }

        public OrganizationalUnit AddOrganizationalUnit(string definition, string name, string description)
        {
            try
            {
                OrganizationalUnit unit;
                // The definition argument is a definition name, matching the
                // OrganizationalUnitDefinitionName that RemoveOrganizationalUnit later sends.
                short sc = GXInterop.OMAddOrganizationalUnit(SessionId, definition, name, description, out unit);
                _error = new Error(GXContext, sc);
                return unit;
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }
        
        public void RemoveOrganizationalUnit(OrganizationalUnit organizationalUnit)
        {
            try
            {
                // A unit is identified by the pair of its definition name and its own name, so
                // both are sent.
                short sc = GXInterop.OMRemoveOrganizationalUnit(SessionId, organizationalUnit.OrganizationalUnitDefinitionName, organizationalUnit.Name);
                _error = new Error(GXContext, sc);
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        public User GetUserById(string id)
        {
            try
            {
                User user;
                short sc = GXInterop.OMGetUserById(SessionId, id, out user);
                _error = new Error(GXContext, sc);
                return user;
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        public User GetUserByName(string name)
        {
            try
            {
                User user;
                // Same lookup as GetUserById but keyed by name; both return the User from the out
                // parameter.
                short sc = GXInterop.OMGetUserByName(SessionId, name, out user);
                _error = new Error(GXContext, sc);
                return user;
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        public Role GetRoleById(int id)
        {
            try
            {
                Role role;
                // Role ids are ints here, while users are looked up by a string id.
                short sc = GXInterop.OMGetRoleById(SessionId, id, out role);
                _error = new Error(GXContext, sc);
                return role;
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        public Role GetRoleByName(string name)
        {
            try
            {
                Role role;
                short sc = GXInterop.OMGetRoleByName(SessionId, name, out role);
                _error = new Error(GXContext, sc);
                return role;
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        public Role GetRoleByGUID(string guid)
        {
            try
            {
                Role role;
                // The third role lookup, keyed by a GUID string, alongside GetRoleById and
                // GetRoleByName.
                short sc = GXInterop.OMGetRoleByGUID(SessionId, guid, out role);
                _error = new Error(GXContext, sc);
                return role;
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        public RestrictionDefinition GetRestrictionDefinitionByName(string name)
        {
            // The wrapper is built from whatever the lookup returned, and the lookup's status
            // stays in _error.
            OrganizationalUnitDefinition ouDef = GetOrganizationalUnitDefinitionByName(name);
            return new RestrictionDefinition(ouDef);
        }

        public OrganizationalUnitDefinition GetOrganizationalUnitDefinitionByName(string name)
        {
            try
            {
                OrganizationalUnitDefinition def;
                short sc = GXInterop.OMGetOrganizationalUnitDefinitionByName(SessionId, name, out def);
                _error = new Error(GXContext, sc);
                return def;
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }
        
        public OrganizationalUnit GetOrganizationalUnitByName(string name)
        {
            try
            {
                OrganizationalUnit orgUnit;
                // The definition name argument is passed as an empty string, and only the unit
                // name is supplied.
                short sc = GXInterop.OMGetOrganizationalUnitByName(SessionId, "", name, out orgUnit);
                _error = new Error(GXContext, sc);
                return orgUnit;
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }     
    }
}
