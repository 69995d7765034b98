/*
 * Gathers the editor components for "ConditionLanguage". Coloring is set up from the startup path,
 * and choices and intellitips use the given parser data resolver.
 */
using Jalnora.Architecture.UI.Framework.Language;
using Jalnora.FrameworkDE.Text;
using Jalnora.Common.Helpers.IO;
using Jalnora.Aldanix.Parser;

namespace Jalnora.Aldanix.UI.BPMNEditor.Rules
{
	internal class LanguageInfo : BaseLanguageInfo
	{
		private readonly Colorizer m_Colorizer;
		private readonly ChoiceManager m_ChoiceManager;
		private readonly InfoIntellitipsManager m_InfoITipsManager;

        public LanguageInfo(IParserDataResolver resolver)
			: base("ConditionLanguage")
		{
			m_Colorizer = new Colorizer(PathHelper.StartupPath);
			m_ChoiceManager = new ChoiceManager(resolver);
            m_InfoITipsManager = new InfoIntellitipsManager(resolver);
		}

		public override IChoiceManager ChoiceManager
		{
			get { return m_ChoiceManager; }
		}

		public override IInfoIntelliTipsManager ITipsManager
		{
			get { return m_InfoITipsManager; }
		}

		public override IColorizer Colorizer
		{
			get { return m_Colorizer; }
		}

		public override ILanguageConfigInitializer ConfigInitializer
		{
			// A new initializer is created on every read; the other components are created once in
			// the constructor.
			get { return new GeneralConfigInitializer(); }
		}
	}
}
