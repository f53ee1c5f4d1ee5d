/*
 * Wraps a creatable COM dialog that raises _IEditProfileDlgEvents. Its Show takes a parent window
 * handle, and its attribute methods read and write values keyed by IManage.AttributeID.
 */
namespace IMANEXTLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("1E6A883E-54C8-11D2-A6E2-0060083A942D"), ComSourceInterfaces("IMANEXTLib._IEditProfileDlgEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class EditProfileDlgClass : IEditProfileDlg, EditProfileDlg, _IEditProfileDlgEvents_Event, IEditProfileExtra, INRTHelp
    {
        /// <summary>
        /// ParentWindow is a window handle passed as a 32-bit int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void Show([In] int ParentWindow);
        /// <summary>
        /// The value comes back as a VARIANT converted to object, so callers cast it to the type
        /// they expect.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetAttributeByID([In] IManage.AttributeID AttributeNumber);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetAttributeValueByID([In] IManage.AttributeID field, [In, MarshalAs(UnmanagedType.Struct)] object newVal, [In] bool flag);
        /// <summary>
        /// The text form arrives as a BSTR and is converted to a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAttributeTextByID([In] IManage.AttributeID field);
    }
}
