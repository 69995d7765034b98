/*
 * Field names of the full-text index documents, such as model, name, content and tag, and the
 * searcher reads fields by these same strings.
 */
namespace CaldaTro.WebIdeProxy.Services.Search
{
    internal class IndexRecord
    {
        internal const string MODEL = "model";
        internal const string URI = "uri";
        internal const string OBJ_URI = "objuri";
        internal const string TAG = "tag";
        internal const string TYPE_NAME = "typeName";
        internal const string PART_NAME = "partname";
        internal const string NAME = "name";
        internal const string CONTENT = "content";
        internal const string MODIFIED = "modified";
        internal const string MODIFIED_DATA = "modifiedData";


    }
}
