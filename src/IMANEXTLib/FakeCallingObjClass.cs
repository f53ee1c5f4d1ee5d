/*
 * Wraps a creatable COM object with get and set calls keyed by IManage.imProfileAttributeID.
 * Unlike the command and dialog wrappers here, it names no event source interface.
 */
namespace IMANEXTLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, CoClass(typeof(FakeCallingObjClass)), Guid("6C206130-1A17-482D-B3B7-996B89F2EA55")]
    public interface FakeCallingObj : IFakeCallingObj, IFakeCallingObjHwnd
    {
    }

    [Guid("6C206135-1A17-482D-B3B7-996B89F2EA55"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComImport]
    public class FakeCallingObjClass : IFakeCallingObj, FakeCallingObj, IFakeCallingObjHwnd
    {
        /// <summary>
        /// The value returns as a VARIANT converted to object, under DispId 1.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetAttributeByID([In] IManage.imProfileAttributeID id);
        /// <summary>
        /// The new value is sent as a VARIANT, so any COM-compatible managed value can be passed
        /// along with the bool flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void SetAttributeValueByID([In] IManage.imProfileAttributeID id, [In, MarshalAs(UnmanagedType.Struct)] object newVal, [In] bool flag);
    }
}
