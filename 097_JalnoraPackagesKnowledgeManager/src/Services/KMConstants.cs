/*
 * Collects string names for object fields and for an export file's element hierarchy, plus two
 * absolute XPath queries into that hierarchy.
 */
using System;

namespace Jalnora.Packages.KnowledgeManager.Services
{
	internal static class KMConstants
	{
        #region [ Constants ]        
        public const string Collection = "Collection";
        public const string Datatype = "Datatype";
        public const string Domain = "Domain";
        /// <summary>
        /// These use the same casing as .NET's Boolean.TrueString and Boolean.FalseString, "True"
        /// and "False".
        /// </summary>
        public const string False = "False";
        public const string Formula = "Formula";
        public const string Id = "Id";
        public const string IsCollection = "IsCollection";
        public const string Level = "Level";
        public const string Name = "Name";
        public const string Description = "Description";
        public const string Properties = "Properties";
        public const string Property = "Property";
        public const string Source = "Source";
        public const string True = "True";
        public const string Type = "Type";
		
        public const string EXPORT_FILE = "ExportFile";
		public const string OBJECTS_ID_MAPPING = "ObjectsIdentityMapping";
		public const string OBJECTS_INTERNAL_REFERENCES = "ObjectsInternalReferences";
		/// <summary>
		/// This path repeats EXPORT_FILE and then OBJECTS_ID_MAPPING, so renaming either element
		/// means updating both queries as well.
		/// </summary>
		public const string KMW_FILE_OBJECT_IDENTITY_QUERY = "/ExportFile/ObjectsIdentityMapping/ObjectIdentity";
		/// <summary>
		/// It has the same parent path as the query above, but selects the table-composition form
		/// of the identity elements.
		/// </summary>
		public const string KMW_FILE_OBJECT_IDENTITY_BY_TBL_QUERY = "/ExportFile/ObjectsIdentityMapping/ObjectIdentityByTableComposition";
        #endregion
	}
}
