/*
 * Holds fixed package identifiers as static readonly Guid fields, because a Guid cannot be a C#
 * const; each is parsed once from its string literal when the class is first used.
 */
using System;

namespace Jalnora.Architecture.BL.Framework.Packages
{
	public class BLPackageGuid
	{
	    public static readonly Guid KnowledgeManager = new Guid("38A83C0D-F5AB-42B2-B518-C5189CEF8639");
	    public static readonly Guid FullTextSearch = new Guid("EEEAE9EF-2624-43f8-85EF-2CF62CA7E20A");
	    public static readonly Guid HelpGenerator = new Guid("92B17A77-4D40-4e2a-A12B-0A8815F9DD2C");
		/// <summary>
		/// Guid parsing ignores letter case, so these lowercase literals equal the uppercase forms
		/// of the same digits.
		/// </summary>
		public static readonly Guid ComparerBL = new Guid("78e06d0a-d23b-4ab5-a201-53883dc4ffac");
		public static readonly Guid TeamDevClient = new Guid("b25e5cad-2587-46ff-8a49-805ff7487124");
        public static readonly Guid GXserver = new Guid("C56D8509-4AEF-48bf-8E1E-93C9BFC1C2E4");
        public static readonly Guid GAM = new Guid("98F08FD6-EC0F-4596-BA91-EE8AAB34BD57");
        public static readonly Guid CalroRa = new Guid("BE96CB0F-D79F-4801-B043-030D39209BC6");
	}
}
