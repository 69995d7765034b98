using System.Collections.Generic;

namespace Jalnora.Common.Properties
{
    /// <summary>
    /// The Name=Value arguments written after an attribute's type in a property definition. A
    /// name may come more than once.
    /// </summary>
    public class CustomAttributeArgument
    {
        private readonly List<KeyValuePair<string, string>> m_Values = new List<KeyValuePair<string, string>>();

        public void Add(string name, string value)
        {
            m_Values.Add(new KeyValuePair<string, string>(name, value));
        }

        /// <summary>
        /// The first value of that name, or null.
        /// </summary>
        public string GetValue(string name)
        {
            foreach (KeyValuePair<string, string> pair in m_Values)
                if (pair.Key == name)
                    return pair.Value;
            return null;
        }

        /// <summary>
        /// Every value of that name, in order.
        /// </summary>
        public IEnumerable<string> GetCollection(string name)
        {
            foreach (KeyValuePair<string, string> pair in m_Values)
                if (pair.Key == name)
                    yield return pair.Value;
        }
    }
}
