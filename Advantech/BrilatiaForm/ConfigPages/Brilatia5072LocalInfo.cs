/*
 * Fixed identification constants for one device: identify string, sub-device id -1, product code,
 * revision and product type.
 */
namespace Advantech.BrilatiaForm.ConfigPages
{
    class Brilatia5072LocalInfo
    {
        public const string IdentifyString = "BRILATIA-5072(G1)";
        public const int SubDeviceId = -1;
        public const uint ProductCode = 5072;
        public const uint Revision = 0;
        public const string ProductType = "BRILATIA-5072";
    }
}
