using System.Drawing;
using Jalnora.Architecture.UI.Framework.Language;

namespace Jalnora.TextEditor.RulesLanguage
{
	/// <summary>
	/// The icons of the rule editor's completion choices (074's ChoiceManager): one blank 16x16
	/// placeholder for every choice type, the icons themselves are not in the tree.
	/// </summary>
	public class ChoiceImageProvider : IChoiceImageProvider
	{
		private static readonly ChoiceImageProvider s_Instance = new ChoiceImageProvider();
		private Icon m_Blank;

		public static ChoiceImageProvider Instance
		{
			get { return s_Instance; }
		}

		public Icon GetChoiceTypeImage(ChoiceInfo.ChoiceType type)
		{
			return m_Blank ?? (m_Blank = Icon.FromHandle(new Bitmap(16, 16).GetHicon()));
		}
	}
}
