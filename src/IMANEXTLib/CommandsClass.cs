/*
 * Wraps a creatable COM collection of ICommand objects whose extern members the runtime forwards
 * to the COM object. Item is the default member, and GetEnumerator lets foreach walk the COM
 * enumerator. Failing HRESULTs are raised as exceptions.
 */
namespace IMANEXTLib {
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Runtime.InteropServices.ComTypes;
  using System.Collections;
  using System.Reflection;
  
  
  [System.Runtime.InteropServices.ComImportAttribute()]
  [System.Runtime.InteropServices.GuidAttribute("62F8CCF2-3C71-11D2-8B38-00A0C970A730")]
  [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
  [System.Reflection.DefaultMemberAttribute("Item")]
  [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
  public class CommandsClass : ICommands, Commands, IEnumerable {
    
    /// <summary>
    /// Dispatch id 0 makes Item the default value for late-bound callers, matching DefaultMember.
    /// The returned interface pointer is wrapped in a runtime callable wrapper.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ICommand Item([MarshalAs(UnmanagedType.BStr)] [In] string Name);
    
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [DispId(2)]
    public virtual extern void Add([MarshalAs(UnmanagedType.Interface)] [In] ICommand Command, [MarshalAs(UnmanagedType.BStr)] [In] string AddBefore);
    
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [DispId(3)]
    public virtual extern void Remove([MarshalAs(UnmanagedType.BStr)] [In] string Name);
    
    /// <summary>
    /// Dispatch id -4 is the standard new-enum id, and the custom marshaler turns the COM
    /// IEnumVARIANT into a .NET IEnumerator.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, C" +
        "ustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50" +
        "a3a")]
    [DispId(-4)]
    public virtual extern IEnumerator GetEnumerator();
  }
}
