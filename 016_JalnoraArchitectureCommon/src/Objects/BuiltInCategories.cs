using System;
using Jalnora.Udm.Framework;
namespace Jalnora.Architecture.Common.Objects
{
    public static class BuiltInCategories
    {
        public const string TO_BE_DEFINED = "ToBeDefined";
        public const string MAIN_PROGRAMS = "Main Programs";
        public static readonly Guid TO_BE_DEFINED_GUID = new Guid("FF8995F9-8B6E-43c0-A00A-77C0D26091E8");
        public static readonly Guid MAIN_PROGRAMS_GUID = new Guid("A7CCC3AD-5574-4898-9A1D-C6B74633F3D1");

        /// <summary>
        /// Reserved names checked by KBCategory.IsReservedName. The array is public and writable,
        /// so changes to it alter which names count as built-in.
        /// </summary>
        public static string[] BuiltInNames = new string[] { TO_BE_DEFINED, MAIN_PROGRAMS };

        /// <summary>
        /// Returns the ToBeDefined category and creates and saves it with its fixed GUID when the
        /// model lacks it. The lookup is by name, so a differently named category with the same
        /// GUID is not found.
        /// </summary>
        public static KBCategory TobeDefined (KBModel model)
        {
            KBCategory categoryToBeDefined = KBCategory.Get(model, TO_BE_DEFINED);
            if (categoryToBeDefined == null)
            {
                categoryToBeDefined = new KBCategory (model);
                categoryToBeDefined.Guid = TO_BE_DEFINED_GUID;
                categoryToBeDefined.Name = TO_BE_DEFINED;
                // Made while another object is about to be saved (the core objects' package asks for it then): an
                // internal save, so that its own save does not ask for it again.
                categoryToBeDefined.Flags.InternalSave = true;
                categoryToBeDefined.Save();
                categoryToBeDefined.Flags.InternalSave = false;
            }
            return categoryToBeDefined;
        }
    }
}
