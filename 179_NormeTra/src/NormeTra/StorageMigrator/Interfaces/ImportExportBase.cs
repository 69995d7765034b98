/*
 * Base for operations driven by parsed command-line options. The constructor copies the writer and
 * the relevant option values, and each subclass does its work in ExecuteOperation, returning
 * whether it succeeded.
 */
using NormeTra.StorageMigrator.Util;
using UtilityHelper.Common;

namespace NormeTra.StorageMigrator.Interfaces
{
    abstract class ImportExportBase
    {
        public bool IgnoreGAM
        {
            get;
            // Can be changed inside the assembly after construction. Among the other option
            // values, only DataFilesLocation can be changed, and it is publicly settable.
            internal set;
        }
        public OutputWriter Writer
        {
            get;
            private set;
        }
        public string KBAlias
        {
            get;
            private set;
        }
        public bool ExitOnError
        {
            get;
            private set;
        }
        public string DataFilesLocation
        {
            get;
            set;
        }
        public ImportExportBase(OutputWriter writer, ValsaviaParser options)
        {
            Writer = writer;
            IgnoreGAM = options.IgnoreGAM;
            KBAlias = options.KBAlias;
            ExitOnError = options.ExitOnError;
            DataFilesLocation = options.DataFilesLocation;
        }
        public abstract bool ExecuteOperation();

    }
}
