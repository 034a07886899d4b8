// Stand-in for the licence library's TLLInterface. The licence service is not to be had in this
// build, so this stand-in always refuses: MyLicense is always null and nothing can set it.
namespace TreeksLicensingLibrary2.EasyIntegration
{
    public sealed class TLLInterface
    {
        public TLLInterface(string productId, string name)
        {
        }

        /// <summary>
        /// The activated licence; always null, the service refuses every product.
        /// </summary>
        public TLLLicense MyLicense
        {
            get { return null; }
        }
    }

    /// <summary>
    /// A licence as the service would hand it on; never made by this stand-in.
    /// </summary>
    public sealed class TLLLicense
    {
        private TLLLicense()
        {
        }

        public bool IsDemo
        {
            get { return true; }
        }
    }
}
