/*
 * Checks that showing a ConnectionInfo's JDBC settings in a JDBCControls leaves those settings
 * unchanged. The connection is attached first, and its fields are set afterwards.
 * ConnectionInfoToControls then copies them into the controls, and the test asserts that the
 * source still holds each value.
 */
using Jalnora.ReverseEngineering.Controls;
using Jalnora.ReverseEngineering.Data;
using Xunit;

namespace ReverseEngineering.Tests
{
	/// <summary>
	/// The JDBC fields of the connection control (108) over a ConnectionInfo (110).
	/// </summary>
	public class JDBCControlsTests
	{
		[Fact]
		public void ShowingAConnectionKeepsItsPortClasspathClassAndUrl()
		{
			ConnectionInfo connInfo = new ConnectionInfo();
			connInfo.ConnectionType = "JDBC";
			// The driver choices become a two-entry list, and "Custom", assigned below, is one of
			// them.
			connInfo.Properties.GetProperty("JDBCDriver").Converter = new ConnectionInfo.ListConverter(new[] { "Other", "Custom" });
			using (JDBCControls controls = new JDBCControls())
			{
				controls.ConnectionInformation = connInfo;
				connInfo.JDBCDriver = "Custom";
				connInfo.Port = "5432";
				connInfo.JavaClasspath = "/opt/jdbc/driver.jar";
				connInfo.JDBCDriverClass = "org.example.Driver";
				connInfo.JDBCURL = "jdbc:example://db";

				// The copy reads from the same object assigned to ConnectionInformation above.
				controls.ConnectionInfoToControls();

				// The assertions read connInfo rather than the controls, because they check that
				// the source is unchanged after the copy.
				Assert.Equal("5432", connInfo.Port);
				Assert.Equal("/opt/jdbc/driver.jar", connInfo.JavaClasspath);
				Assert.Equal("org.example.Driver", connInfo.JDBCDriverClass);
				Assert.Equal("jdbc:example://db", connInfo.JDBCURL);
				Assert.Equal("Custom", connInfo.JDBCDriver);
			}
		}
	}
}
