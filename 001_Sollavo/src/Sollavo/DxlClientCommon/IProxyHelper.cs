using System.Security;

namespace Sollavo.DxlClientCommon
{
    /// <summary>
    /// Interface for calling classes implementing IProxyHelper to provide proxy server credentials when making web request calls including web service calls
    /// </summary>
    public interface IProxyHelper
    {
        /// <summary>
        /// User name for calling classes to provide to allow DxlApiCommon to make calls through a proxy sever
        /// </summary>
        string ProxyUser { get; }

        /// <summary>
        /// Domain for calling classes to provide to allow DxlApiCommon to make calls through a proxy sever
        /// </summary>
        string ProxyDomain { get; }
    }
}
