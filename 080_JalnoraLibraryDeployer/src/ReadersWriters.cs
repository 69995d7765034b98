/*
 * Wraps generated XML reading and writing of program descriptions with small extensions. The
 * reader lets callers subscribe to events fired as each program info, program type and localized
 * description finishes deserializing, and each handler receives the finished object. Read and
 * Write are the entry points for a whole ProgramInfo. The abstract serializer hands out fresh
 * reader and writer objects for a second descriptor format.
 */
namespace Jalnora.LibraryDeployer
{
    internal class ProgramInfoReader : Jalnora.LibraryDeployer.ProgramInfoSerializer.BaseReader
    {
		
        public event Jalnora.LibraryDeployer.ProgramInfoDeserializedHandler ProgramInfoDeserialized;

        public event Jalnora.LibraryDeployer.ProgramTypeDeserializedHandler ProgramTypeDeserialized;

        public event Jalnora.LibraryDeployer.LocalizedDescriptionDeserializedHandler LocalizedDescriptionDeserialized;
		
        /// <summary>
        /// Runs the base read first, then raises ProgramInfoDeserialized with the resulting object
        /// and returns that same object, so subscribers see it before the caller does.
        /// </summary>
        protected override Jalnora.LibraryDeployer.ProgramInfo Read5_ProgramInfo(bool isNullable, bool checkType)
        {
            Jalnora.LibraryDeployer.ProgramInfo function_result = base.Read5_ProgramInfo(isNullable, checkType);
            // The event is copied to a local so an unsubscribe on another thread between the null
            // check and the call cannot leave the invocation on null.
            Jalnora.LibraryDeployer.ProgramInfoDeserializedHandler handler = this.ProgramInfoDeserialized;
            if ((handler != null))
            {
                handler(function_result);
            }
            return function_result;
        }

        /// <summary>
        /// Same pattern, applied to the value parsed from the string s.
        /// </summary>
        protected override Jalnora.LibraryDeployer.ProgramType Read4_ProgramType(string s)
        {
            Jalnora.LibraryDeployer.ProgramType function_result = base.Read4_ProgramType(s);
            Jalnora.LibraryDeployer.ProgramTypeDeserializedHandler handler = this.ProgramTypeDeserialized;
            if ((handler != null))
            {
                handler(function_result);
            }
            return function_result;
        }

        protected override Jalnora.LibraryDeployer.LocalizedDescription Read2_LocalizedDescription(bool isNullable, bool checkType)
        {
            Jalnora.LibraryDeployer.LocalizedDescription function_result = base.Read2_LocalizedDescription(isNullable, checkType);
            Jalnora.LibraryDeployer.LocalizedDescriptionDeserializedHandler handler = this.LocalizedDescriptionDeserialized;
            if ((handler != null))
            {
                handler(function_result);
            }
            return function_result;
        }

        /// <summary>
        /// Casts the base read result to ProgramInfo.
        /// </summary>
        internal Jalnora.LibraryDeployer.ProgramInfo Read()
        {
            return ((Jalnora.LibraryDeployer.ProgramInfo)(this.Read6_ProgramInfo()));
        }
    }
	
    internal class ProgramInfoWriter : Jalnora.LibraryDeployer.ProgramInfoSerializer.BaseWriter
    {
		
        internal void Write(Jalnora.LibraryDeployer.ProgramInfo value)
        {
            this.Write6_ProgramInfo(value);
        }
    }
	
    internal abstract class ReorgsDescriptorSerializerBase : System.Xml.Serialization.XmlSerializer
    {
		
        /// <summary>
        /// XmlSerializer calls this when deserializing, and each call gets a new reader instance.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader()
        {
            return new Jalnora.LibraryDeployer.ReorgsDescriptorSerializer.BaseReader();
        }
		
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter()
        {
            return new Jalnora.LibraryDeployer.ReorgsDescriptorSerializer.BaseWriter();
        }
    }
}
