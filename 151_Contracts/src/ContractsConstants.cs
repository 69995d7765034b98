/*
 * Holds the XML namespace used by the file-service contract headers and types.
 */
namespace Contracts
{
    public class ContractsConstants
    {
        public const string NAMESPACE = "http://schemas.datacontract.org/2004/07/Jalnora.QServer.Contracts";
    }
}
