using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// The modes a grid tab calls its transaction in (element "modes"); the generator sets an
	/// empty one, which leaves each mode at the specification's default.
	/// </summary>
	public class ModesElement : WorkWithElement
	{
		protected override string ElementType { get { return "Modes"; } }

		internal override void LoadFrom(PatternInstanceElement element)
		{
			BeginLoad(element);
		}

		internal override void SaveTo(PatternInstanceElement element)
		{
			BeginSave(element);
			EndSave(element);
		}

		public override IWorkWithInstanceElement Clone()
		{
			return new ModesElement();
		}
	}
}
