using System;

namespace PelnoDor.API
{
    /// <summary>
    /// A typed reference to a workflow object, holding a type code and an id string that the
    /// conversion methods turn into concrete objects. None of the conversions checks Type, so the
    /// caller must pick the one that matches.
    /// </summary>
    public class Object : GXBase
    {
		private short _type;
		private string _id;
		
        public Object() : base() {}
        public Object(GeneXus.Application.IGxContext context) : base(context) {}
        internal Object(GeneXus.Application.IGxContext context, short type, string id) 
			: base(context)
		{
			_type = type;
			_id = id;
		}

        public short Type
        {
            get { return _type; }
        }

		public ProcessInstance ToProcessInstance()
		{
			// The id must be numeric. For example, "42" gives ProcessInstance(context, 42), while
			// non-numeric text makes long.Parse throw FormatException.
			return new ProcessInstance(GXContext, long.Parse(_id));
		}

		public ProcessDefinition ToProcessDefinition()
		{
			return new ProcessDefinition(GXContext, short.Parse(_id));
		}

        public DocumentInstance ToDocumentInstance()
        {
            // The raw id string is handed to GXInterop unparsed, unlike the numeric conversions.
            return GXInterop.ConvertDocumentInstanceFromString(_id);
        }

        public Workitem ToWorkitem()
        {
            return new Workitem(GXContext, long.Parse(_id));
        }

        public ApplicationData ToApplicationData()
        {
            return GXInterop.ConvertApplicationDataFromString(_id);
        }
    }
}
