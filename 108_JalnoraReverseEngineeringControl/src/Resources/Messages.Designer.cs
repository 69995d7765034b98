namespace Jalnora.ReverseEngineering.Controls.Resources {
    using System;


    /// <summary>
    ///   Messages of the reverse engineering controls (connection progress, rule editors' checks).
    /// </summary>
    internal class Messages {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Messages() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Jalnora.ReverseEngineering.Controls.Resources.Messages", typeof(Messages).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Warning.
        /// </summary>
        internal static string msgWarning {
            get {
                return ResourceManager.GetString("msgWarning", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        internal static string msgError {
            get {
                return ResourceManager.GetString("msgError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Opening connection....
        /// </summary>
        internal static string msgopconn {
            get {
                return ResourceManager.GetString("msgopconn", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reading database information....
        /// </summary>
        internal static string msgrddbinf {
            get {
                return ResourceManager.GetString("msgrddbinf", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Closing connection....
        /// </summary>
        internal static string msgclconn {
            get {
                return ResourceManager.GetString("msgclconn", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Choose the table the relation goes from.
        /// </summary>
        internal static string msgChooseFromTable {
            get {
                return ResourceManager.GetString("msgChooseFromTable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Choose the table the relation goes to.
        /// </summary>
        internal static string msgChooseToTable {
            get {
                return ResourceManager.GetString("msgChooseToTable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The name cannot be empty.
        /// </summary>
        internal static string msgNameCannotBeEmpty {
            get {
                return ResourceManager.GetString("msgNameCannotBeEmpty", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The new name cannot be empty.
        /// </summary>
        internal static string msgNewNameCannotBeEmpty {
            get {
                return ResourceManager.GetString("msgNewNameCannotBeEmpty", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The text to replace cannot be empty.
        /// </summary>
        internal static string msgToReplaceCannotBeEmpty {
            get {
                return ResourceManager.GetString("msgToReplaceCannotBeEmpty", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The replacement text cannot be empty.
        /// </summary>
        internal static string msgReplaceCannotBeEmpty {
            get {
                return ResourceManager.GetString("msgReplaceCannotBeEmpty", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The old type cannot be empty.
        /// </summary>
        internal static string msgOldPropertyCannotBeEmpty {
            get {
                return ResourceManager.GetString("msgOldPropertyCannotBeEmpty", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The new type cannot be empty.
        /// </summary>
        internal static string msgNewPropertyCannotBeEmpty {
            get {
                return ResourceManager.GetString("msgNewPropertyCannotBeEmpty", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The old length must be numeric.
        /// </summary>
        internal static string msgOldLengthNumeric {
            get {
                return ResourceManager.GetString("msgOldLengthNumeric", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The old decimals must be numeric.
        /// </summary>
        internal static string msgOldDecimalsNumeric {
            get {
                return ResourceManager.GetString("msgOldDecimalsNumeric", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The new length must be numeric.
        /// </summary>
        internal static string msgNewLengthNumeric {
            get {
                return ResourceManager.GetString("msgNewLengthNumeric", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The new decimals must be numeric.
        /// </summary>
        internal static string msgNewDecimalsNumeric {
            get {
                return ResourceManager.GetString("msgNewDecimalsNumeric", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No attribute pair was added to the relation.
        /// </summary>
        internal static string msgNoRelationAttAdded {
            get {
                return ResourceManager.GetString("msgNoRelationAttAdded", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Add at least one attribute pair.
        /// </summary>
        internal static string msgNoAttAdd {
            get {
                return ResourceManager.GetString("msgNoAttAdd", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The table the relation goes to has no primary key.
        /// </summary>
        internal static string msgToTablePk {
            get {
                return ResourceManager.GetString("msgToTablePk", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Every primary key attribute of the table the relation goes to is already assigned.
        /// </summary>
        internal static string msgPkAlreadyAssigned {
            get {
                return ResourceManager.GetString("msgPkAlreadyAssigned", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The attribute {0} is in more than one pair.
        /// </summary>
        internal static string msgMoreThanOneRelation {
            get {
                return ResourceManager.GetString("msgMoreThanOneRelation", resourceCulture);
            }
        }
    }
}
