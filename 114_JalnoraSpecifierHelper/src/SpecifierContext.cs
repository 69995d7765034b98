/*
 * Holds the generator type used for specification. It is taken from a model's environment, given
 * directly, or set from an integer id that must name a defined GeneratorType.
 */
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Entities;

namespace Jalnora.Specifier.Helper
{
	public class SpecifierContext
	{
		GeneratorType m_Generator;

		public SpecifierContext() {}

		public SpecifierContext(KBModel model)
		{
			GxModel gxModel = model.GetAs<GxModel>();
			// When the model is not a GxModel, Generator keeps its default value.
			if (gxModel != null)
				Generator = (GeneratorType)gxModel.Environment.Generator;
		}

		public SpecifierContext(GeneratorType gen)
		{
			Generator = gen;
		}

		public GeneratorType Generator
		{
			get { return m_Generator; }
			set { m_Generator = value; }
		}

		/// <summary>
		/// An undefined id leaves Generator unchanged and returns false.
		/// </summary>
		public bool SetGenerator(int genId)
		{
			if (System.Enum.IsDefined(typeof(GeneratorType), genId))
			{
				Generator = (GeneratorType)genId;
				return true;
			}
			return false;
		}
	}
}
