/*
 * Holds an ordered list of import sources that serializes as a data contract collection;
 * Prioritize puts a source at index 0, either moving its match or inserting it anew.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Json2SDT.Data
{
    [CollectionDataContract]
    public class Sources : List<ImportSource>
    {
        public const string FILE_NAME = "JsonSources";

        /// <summary>
        /// Moves a given source to the first position in the list
        /// </summary>
        /// <param name="source">source to move</param>
        public void Prioritize(ImportSource source)
        {
            for (int i = Count - 1; i >= 0; i--)
            {
                if (this[i].Source == source.Source)
                {
                    if (i == 0) return;
                    RemoveAt(i);
                    // The passed instance replaces the removed one, since entries match only by
                    // their Source text.
                    Insert(0, source);
                    return;
                }
            }
            // No entry shared this Source, so the list grows by one.
            Insert(0, source);
        }
    }

    [DataContract]
    public class ImportSource
    {
        [DataMember(Name = "source")]
        public string Source { get; set; }
    }
}
