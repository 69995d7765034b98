/*
 * Holds one name/value pair as plain strings. It is the item type that
 * TemplateObjectSubTemplate.AddProperty creates and stores in its Properties list.
 */
namespace Jalnora.TemplateEngine
{
    public class TemplateObjectSubProperty
    {

        public TemplateObjectSubProperty()
        {
        }

        private string name;
        private string objectValue;

        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }

        public virtual string ObjectValue
        {
            get { return objectValue; }
            set { objectValue = value; }
        }

        public TemplateObjectSubProperty(string name, string objectValue)
        {
            this.name = name;
            this.ObjectValue = objectValue;
        }
    }
}
