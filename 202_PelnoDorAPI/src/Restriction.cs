/*
 * Holds a name and value pair that stands for an organizational unit: the name is the unit's
 * definition name and the value is the unit's own name. It can be built from an OrganizationalUnit
 * and turned back into one, so restriction lists and unit lists convert both ways.
 */
using GeneXus.Application;

namespace PelnoDor.API
{
    public class Restriction : LazyLoading
    {
        private string _name = "";
        private string _value = "";

        public Restriction()
            : base()
        {
        }

        public Restriction(IGxContext context)
            : base(context)
        {
        }

        internal Restriction(IGxContext context, string name, string value)
            : base(context)
        {
            _name = name;
            _value = value;
        }

        /// <summary>
        /// Takes the context from the unit, so the restriction shares that unit's context.
        /// </summary>
        internal Restriction(OrganizationalUnit ou)
            : base(ou.GXContext)
        {
            _name = ou.OrganizationalUnitDefinitionName;
            _value = ou.Name;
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

        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }

        internal void Load(string name, string value)
        {
            _name = name;
            _value = value;

            base.Load();
        }

        /// <summary>
        /// Builds a new unit from the pair on each call.
        /// </summary>
        internal OrganizationalUnit ToOrganizationalUnit()
        {
            return new OrganizationalUnit(GXContext, _name, _value);
        }
    }
}
