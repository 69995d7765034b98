using System;
using System.IO;
using System.Linq;
using Jalnora.EldeRen.Inspectors.Common;
using Jalnora.EldeRen.Inspectors.WSDL;
using Xunit;

namespace Inspectors.Tests
{
	/// <summary>
	/// The WSDL inspector's reading: a description file into the service's operations and the
	/// methods the external object gets (203's SoapProxy and GxSoapMethod over 206's schema parser).
	/// </summary>
	public class WsdlInspectorTests
	{
		static string DataFile(string name)
		{
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name);
		}

		[Fact]
		public void AServiceOfTwoOperationsBecomesTwoMethodsWithTheirParametersAndReturnValues()
		{
			SoapProxy service = WsdlInspector.Read(DataFile("Orders.wsdl"), null);

			Assert.Equal("OrdersService", service.Name);
			Assert.Equal(new[] { "GetPrice", "PlaceOrder" }, service.Operations.Select(o => o.Name));
			IExternalOperation placeOrder = service.Operations[1];
			Assert.Equal("http://127.0.0.1:8090/orders", placeOrder.Address);
			Assert.Equal("urn:example:orders/PlaceOrder", placeOrder.Action);
			Assert.Equal("urn:example:orders", placeOrder.RequestNamespace);

			// The wrapper elements are unwrapped: their children are the parameters, the single
			// output the return value.
			IExternalMethod getPrice = service.Operations[0].GetMethod();
			Assert.Equal("GetPrice", getPrice.XmlName);
			Assert.Equal("GetPriceResponse", getPrice.XmlNameResponse);
			Assert.Equal(new[] { "Product in char" }, getPrice.Parameters.Select(p => p.QualifiedName.Name + " " + p.InOut + " " + p.GxType.Type));
			Assert.Equal("Price", getPrice.ReturnValue.QualifiedName.Name);
			Assert.Equal("out", getPrice.ReturnValue.InOut);

			IExternalMethod order = placeOrder.GetMethod();
			Assert.Equal(new[] { "Customer in string", "Line in Line" }, order.Parameters.Select(p => p.QualifiedName.Name + " " + p.InOut + " " + p.Type.Name));
			Assert.Equal("OrderId", order.ReturnValue.QualifiedName.Name);
			Assert.Equal("int", order.ReturnValue.GxType.Type);

			// The structure the operations use, for the SDT the import makes of it.
			Assert.Equal(new[] { "Line" }, service.GetRelatedTypes().Select(t => t.QualifiedName.Name));
		}

		[Fact]
		public void AnOperationNamesThePortTypeOfItsBindingNotThePort()
		{
			SoapProxy service = WsdlInspector.Read(DataFile("Orders.wsdl"), null);

			Assert.Equal("OrdersPort", service.Operations[0].PortTypeName);
		}

		[Fact]
		public void AMalformedDescriptionFailsToReadNamingWhereTheXmlBreaks()
		{
			string file = Path.Combine(Path.GetTempPath(), "malformed_" + Guid.NewGuid().ToString("N") + ".wsdl");
			File.WriteAllText(file, "<?xml version=\"1.0\"?>\n<wsdl:definitions xmlns:wsdl=\"http://schemas.xmlsoap.org/wsdl/\">\n<wsdl:types>\n</wsdl:definitions>\n");
			try
			{
				InvalidOperationException ex = Assert.Throws<InvalidOperationException>(() => WsdlInspector.Read(file, null));
				Assert.Contains("(4, 3)", ex.Message);
			}
			finally
			{
				File.Delete(file);
			}
		}
	}
}
