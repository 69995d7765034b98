/*
 * Supplies product-specific display labels as static read-only properties, each chosen by
 * switching on DVGSystemClass.Product at the moment it is read. Untranslated properties return
 * fixed English text. The "Translated" variants return Messages resources for GENEXUS and GXQUERY
 * but fixed English for VALLEVAN. A product value outside the three cases yields an empty string.
 * SubTypeGroupPluralTranslated and ObjectPluralTranslated ignore the product and always return
 * Messages text.
 */
using Jalnora.ReverseEngineering.Core.Resources;

namespace Jalnora.ReverseEngineering.Core.Util
{
    public class ProductData
    {
        /// <summary>
        /// Untranslated project label. For the translated form use ProjectTranslated, which reads
        /// Messages for every product except ValleVan.
        /// </summary>
        public static string Project
        {
            get
            {
                // Read on every access with nothing cached, so a change to DVGSystemClass.Product
                // shows up at the next read.
                switch (DVGSystemClass.Product)
                {
                    case DVGSystemClass.Products.VALLEVAN:
                        return "ValleVan Project";
                    case DVGSystemClass.Products.GENEXUS:
                        return "Knowledge Base";
                    case DVGSystemClass.Products.GXQUERY:
                        return "Metadata";
                    default:
                        // Callers get an empty string, not null or an exception, for an unlisted
                        // product.
                        return "";
                }
            }
        }
        /// <summary>
        /// Same cases as Project. Only the GENEXUS and GXQUERY branches switch to resource strings,
        /// so VALLEVAN returns identical text from both properties.
        /// </summary>
        public static string ProjectTranslated
        {
            get
            {
                switch (DVGSystemClass.Product)
                {
                    case DVGSystemClass.Products.VALLEVAN:
                        return "ValleVan Project";
                    case DVGSystemClass.Products.GENEXUS:
                        // Messages.KnowledgeBase here corresponds to the literal "Knowledge Base"
                        // returned by Project for the same product.
                        return Messages.KnowledgeBase;
                    case DVGSystemClass.Products.GXQUERY:
                        return Messages.Metadata;
                    default:
                        return "";
                }
            }
        }
        /// <summary>
        /// The ValleVan product calls this kind of object a Business Component, while the other two
        /// products share the word Transaction.
        /// </summary>
        public static string Transaction
        {
            get
            {
                switch (DVGSystemClass.Product)
                {
                    case DVGSystemClass.Products.VALLEVAN:
                        return "Business Component";
                    case DVGSystemClass.Products.GENEXUS:
                        return "Transaction";
                    case DVGSystemClass.Products.GXQUERY:
                        return "Transaction";
                    default:
                        return "";
                }
            }
        }
        /// <summary>
        /// The ValleVan plural is fixed English text. The other products take theirs from Messages,
        /// so it follows the UI culture.
        /// </summary>
        public static string TransactionPluralTranslated
        {
            get
            {
                switch (DVGSystemClass.Product)
                {
                    case DVGSystemClass.Products.VALLEVAN:
                        return "Business Components";
                    case DVGSystemClass.Products.GENEXUS:
                        return Messages.Transactions;
                    case DVGSystemClass.Products.GXQUERY:
                        return Messages.Transactions;
                    default:
                        return "";
                }
            }
        }
        public static string SubTypeGroupPluralTranslated
        {
            get
            {
                // Product-independent: no switch, and the Messages value is returned for every
                // product, including unlisted ones.
                return Messages.SubtypeGroups;
            }
        }
        public static string ObjectPluralTranslated
        {
            get
            {
                return Messages.Objects;
            }
        }
        /// <summary>
        /// ValleVan calls this an External View. The other products call it Dataview.
        /// </summary>
        public static string Dataview
        {
            get
            {
                switch (DVGSystemClass.Product)
                {
                    case DVGSystemClass.Products.VALLEVAN:
                        return "External View";
                    case DVGSystemClass.Products.GENEXUS:
                        return "Dataview";
                    case DVGSystemClass.Products.GXQUERY:
                        return "Dataview";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Plural counterpart of Dataview. VALLEVAN gets fixed "External Views", and the other two
        /// products share Messages.Dataviews.
        /// </summary>
        public static string DataviewPluralTranslated
        {
            get
            {
                switch (DVGSystemClass.Product)
                {
                    case DVGSystemClass.Products.VALLEVAN:
                        return "External Views";
                    case DVGSystemClass.Products.GENEXUS:
                        return Messages.Dataviews;
                    case DVGSystemClass.Products.GXQUERY:
                        return Messages.Dataviews;
                    default:
                        return "";
                }
            }
        }
        /// <summary>
        /// ValleVan calls this an External Table. The other products call it Table.
        /// </summary>
        public static string Table
        {
            // Example: with GENEXUS selected this returns "Table", while TablePuralTranslated
            // returns Messages.Tables.
            get
            {
                switch (DVGSystemClass.Product)
                {
                    case DVGSystemClass.Products.VALLEVAN:
                        return "External Table";
                    case DVGSystemClass.Products.GENEXUS:
                        return "Table";
                    case DVGSystemClass.Products.GXQUERY:
                        return "Table";
                    default:
                        return "";
                }
            }
        }
        /// <summary>
        /// Plural counterpart of Table, following the same VALLEVAN-literal, otherwise-Messages
        /// pattern as the other translated plurals.
        /// </summary>
        public static string TablePuralTranslated
        {
            get
            {
                switch (DVGSystemClass.Product)
                {
                    case DVGSystemClass.Products.VALLEVAN:
                        return "External Tables";
                    case DVGSystemClass.Products.GENEXUS:
                        return Messages.Tables;
                    case DVGSystemClass.Products.GXQUERY:
                        return Messages.Tables;
                    default:
                        return "";
                }
            }
        }
    }
}
