namespace Jalnora.Architecture.Language.Parser.Factories
{
	/// <summary>
	/// Holds the factory set that turns parsed data into parser objects. The language
	/// implementation assigns it (a new ParserManager installs its own set); the parser builders and
	/// the parser objects read it.
	/// </summary>
	public static class FactoryManager
	{
		private static IFactories m_Factory;

		public static IFactories Factory
		{
			get { return m_Factory; }
			set { m_Factory = value; }
		}
	}
}
