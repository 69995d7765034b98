/*
 * Holds the settings for exporting translations to a file and for importing them from one. Both
 * classes only store values, with no validation. The export options keep a language list that is
 * created once; callers add to it because the property has no setter. The import options start
 * with overriding and adding new messages both turned on.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Commands.Wizard;

namespace CaldaTro.Common.Objects.Translations
{
    public class TranslationsExportToFileOptions
    {
        private KBModel m_model;
        private string m_exportFile;
        private bool m_includeXRef;

        public KBModel Model
        {
            get { return m_model; }
            set { m_model = value; }
        }

        /// <summary>
        /// Created with the options object, so Languages is never null and callers fill it in
        /// place.
        /// </summary>
        private List<Language> m_languages = new List<Language>();
        public List<Language> Languages
        {
            get { return m_languages; }
        }

        public bool IncludeXRef
        {
            get { return m_includeXRef; }
            set { m_includeXRef = value; }
        }
		public string FileName
		{
			get { return m_exportFile; }
			set { m_exportFile = value; }
		}
	}

    public class ImportFromFileOptions
    {
        private KBModel m_model;
        private string m_fileName;
        /// <summary>
        /// Both import flags start as true unless a caller turns them off.
        /// </summary>
        private bool m_addNewMsg = true;
        private bool m_override = true;
        public string FileName
        {
            get { return m_fileName; }
            set { m_fileName = value; }
        }

        public bool Override
        {
            get { return m_override; }
            set { m_override = value; }
        }

        public bool AddNewMsg
        {
            get { return m_addNewMsg; }
            set { m_addNewMsg = value; }
        }

        public KBModel Model
        {
            get { return m_model; }
            set { m_model = value; }
        }
    }
}
