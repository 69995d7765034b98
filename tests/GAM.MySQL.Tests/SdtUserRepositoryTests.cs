using GeneXus.XML;
using Jalnora.Security.API.MySQL;
using Xunit;

namespace GAM.MySQL.Tests
{
	/// <summary>
	/// A user's repository link read from its XML element by readxml (the SOAP form of the record).
	/// </summary>
	public class SdtUserRepositoryTests
	{
		[Fact]
		public void ReadXmlSetsTheFieldsOfTheElement()
		{
			var reader = new GXXMLReader();
			reader.OpenFromString("<UserRepository><UserGUID>u-1</UserGUID><RepId>3</RepId><UserRepMainRoleId>7</UserRepMainRoleId></UserRepository>");
			reader.Read();
			var link = new SdtUserRepository();
			Assert.True(link.readxml(reader, "UserRepository") > 0);
			Assert.Equal("u-1", link.gxTpr_Userguid);
			Assert.Equal(3, link.gxTpr_Repid);
			Assert.Equal(7L, link.gxTpr_Userrepmainroleid);
		}
	}
}
