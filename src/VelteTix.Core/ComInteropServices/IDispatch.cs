using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace VelteTix.Core.ComInteropServices
{
    /// <summary>
    /// The start of the COM IDispatch interface, up to the member ComDispatchHelper calls.
    /// </summary>
    [ComImport, Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDispatch
    {
        int GetTypeInfoCount();

        void GetTypeInfo(int iTInfo, int lcid, out ITypeInfo ppTInfo);
    }
}
