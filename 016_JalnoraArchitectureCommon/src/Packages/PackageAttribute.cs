/*
 * Attribute describing a package: the package class passed to the constructor, plus an optional
 * description, manufacturer, author, core flag and UI flag.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Packages;

namespace Jalnora.Architecture.Common.Packages
{
    public sealed class PackageAttribute: Attribute
    {
        private Type packageClass;
        private string m_description;
        private string m_manufacturer;
        private string m_autor;
        /// <summary>
        /// Defaults to true; only an explicit false marks the package as non-UI.
        /// </summary>
        private bool m_isUIPackage = true;
        private bool m_isCore;

        /// <summary>
        /// A value indicating whether or not this package must be ignored for UI List/Properties operations.
        /// </summary>
        public bool IsUIPackage
        {
            get { return m_isUIPackage; }
            set { m_isUIPackage = value; }
        }

        public PackageAttribute(Type packageClass)
        {
            this.packageClass = packageClass;
        }

        public Type PackageClassType
        {
            get { return this.packageClass; }
        }

        public string Description
        {
            get { return m_description; }
            set { m_description = value; }
        }

        public string Manufacturer
        {
            // Manufacturer and Author fall back to each other, so setting only one makes both
            // return it; if neither is set, both are null.
            get { return m_manufacturer ?? m_autor; }
            set { m_manufacturer = value; }
        }

        public string Author
        {
            get { return m_autor ?? m_manufacturer; }
            set { m_autor = value;}
        }

        public bool IsCore
        {
            get { return m_isCore; }
            // IsCore defaults to false.
            set { m_isCore = value;}
        }
    }
}
