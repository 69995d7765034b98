using Newtonsoft.Json.Linq;

namespace Json2SDT.Data
{
    /// <summary>
    /// Class to store the items added to a SDT
    /// </summary>
    internal class ProcessedItem
    {
        /// <summary>
        /// Name of the SDT item
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// JSON token that's associated with the item
        /// </summary>
        public JToken Token { get; set; }

        /// <summary>
        /// Equality uses only the name and the token's JSON type, not the token's value. Two items
        /// with the same path and kind count as one when checking the ignored list.
        /// </summary>
        public override bool Equals(object obj)
        {
            var o = obj as ProcessedItem;
            if (o == null) return false;
            return o.Name == Name && o.Token.Type == Token.Type;
        }

        public override int GetHashCode()
        {
            // This hash uses the same fields as Equals: the name and the token's JSON type.
            // Hash-based sets treat Equal items as one.
            return ((Name == null ? 0 : Name.GetHashCode()) * 397) ^ (Token == null ? 0 : Token.Type.GetHashCode());
        }

        public override string ToString()
        {
            return string.Format("{0} ({1})", Name, Token);
        }
    }
}
