// Stand-in for gudusoft.gsqlparser's formatting options (the library is not served by any registry): the
// options every converter of the process reads.
namespace gudusoft.gsqlparser.Units
{
	public class TFmtOpt
	{
		public TFmtOpt()
		{
			case_identifier = TCaseOption.coNoChange;
		}

		public TCaseOption case_identifier;
	}

	public static class lzbasetype
	{
		public static TFmtOpt gFmtOpt = new TFmtOpt();
	}
}
