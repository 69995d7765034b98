/*
 * Plain name and value pair with no lazy loading. Both fields can be set through the public
 * setters or through the internal Load.
 */
namespace PelnoDor.API
{
    public class Attribute
    {
		private string _name;
		private string _value;
		
        public Attribute() {}
        /// <summary>
        /// The context argument is ignored, and the instance starts with a null name and value.
        /// </summary>
        public Attribute(GeneXus.Application.IGxContext context) {}
        internal Attribute(string name, string value) {_name = name; _value = value;}

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        internal void Load(string name, string value)
        {
			_name = name;
			_value = value;
        }
	}
}
