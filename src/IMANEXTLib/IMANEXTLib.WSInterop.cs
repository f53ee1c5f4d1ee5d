/*
 * Wraps a set of COM classes so managed code can create them and call into them as ordinary
 * objects. Each class pairs a CLSID with the same members: Initialize receives a ContextItems
 * interface, Update and Execute take no arguments, Status reads and writes an int, and OnOK,
 * OnCancel and OnInitDialog each hand an object over as an IDispatch pointer. Every member is an
 * extern InternalCall, so the runtime forwards each call through COM interop to the native object
 * and no managed body runs. Events flow the other way, from the object's _ICommandEvents
 * connection point to managed handlers attached through _ICommandEvents_Event.
 */
namespace IMANEXTLib {
    using System.Runtime.InteropServices;

    /// <summary>
    /// Creating an instance with new makes the runtime activate the COM class whose CLSID is in
    /// GuidAttribute, so construction throws a COMException when that class is not registered on
    /// the machine. TypeLibTypeAttribute value 2 is TypeLibTypeFlags.FCanCreate, which marks the
    /// class as creatable. ClassInterfaceAttribute value 0 is ClassInterfaceType.None, so no extra
    /// class interface is exposed and callers reach the object only through the interfaces listed
    /// after the colon.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("C985EC3E-7A82-11D2-A6E4-0060083A942D")]
    [TypeLibTypeAttribute(((short)(2)))]
    [ComSourceInterfacesAttribute("IMANEXTLib._ICommandEvents\0\0")]
    [ClassInterfaceAttribute(((short)(0)))]
    public class Custom5LookupCmdClass : ICommand, Custom5LookupCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink {
        
        /// <summary>
        /// The ContextItems argument is marshalled as a COM interface pointer and, being marked In,
        /// travels only from caller to object. Dispatch id 15 is the number a late-bound IDispatch
        /// caller uses for this method. It is the same in every class here, so such a caller can
        /// invoke Initialize without knowing which class it holds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(15)]
        public virtual extern void Initialize([In()] [MarshalAs(UnmanagedType.Interface)] ContextItems Context);
        
        /// <summary>
        /// Forwarded to the object with no arguments; late-bound callers reach it as dispatch id
        /// 16.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(16)]
        public virtual extern void Update();
        
        /// <summary>
        /// Forwarded to the object with no arguments; dispatch id 17 matches the Execute member of
        /// every other class in this namespace.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(17)]
        public virtual extern void Execute();
        /// <summary>
        /// Both accessors are InternalCall, so each read and each write crosses into the COM
        /// object; nothing is kept on the managed side, and a read returns whatever the object
        /// reports at that moment. Late-bound callers use dispatch id 5 for both directions.
        /// </summary>
        [DispIdAttribute(5)]
        public virtual extern int Status { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        
        /// <summary>
        /// The argument is marshalled as IDispatch: a COM object passes through as its own dispatch
        /// pointer, and a managed object is wrapped so the native side can call it late-bound.
        /// Unlike the members above, OnOK, OnCancel and OnInitDialog carry no DispId in this class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        
        /// <summary>
        /// Same IDispatch marshalling as OnOK. A failing HRESULT returned by the object surfaces to
        /// the caller as a managed exception, usually a COMException, rather than as a return
        /// value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        
        /// <summary>
        /// Same IDispatch marshalling as OnOK; passing null hands the object a null dispatch
        /// pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }

    /// <summary>
    /// ComSourceInterfacesAttribute names the event source as a string in which entries are
    /// separated by null characters and the list ends with a double null; here it holds the single
    /// entry IMANEXTLib._ICommandEvents. Handlers added through _ICommandEvents_Event are hooked to
    /// that connection point on the object. The attributes appear in a different order than on
    /// Custom5LookupCmdClass, which has no effect.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("C985EC40-7A82-11D2-A6E4-0060083A942D")]
    [ComSourceInterfacesAttribute("IMANEXTLib._ICommandEvents\0\0")]
    [ClassInterfaceAttribute(((short)(0)))]
    [TypeLibTypeAttribute(((short)(2)))]
    public class Custom6LookupCmdClass : ICommand, Custom6LookupCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink {
        
        /// <summary>
        /// Same contract as Initialize on Custom5LookupCmdClass: the ContextItems interface pointer
        /// goes in under dispatch id 15.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(15)]
        public virtual extern void Initialize([In()] [MarshalAs(UnmanagedType.Interface)] ContextItems Context);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(16)]
        public virtual extern void Update();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(17)]
        public virtual extern void Execute();
        /// <summary>
        /// Each get and set is a separate call into the object, so code that reads Status twice can
        /// see two different values if the object changed it in between.
        /// </summary>
        [DispIdAttribute(5)]
        public virtual extern int Status { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        
        /// <summary>
        /// The object receives the argument as an IDispatch pointer; a managed argument is exposed
        /// through a COM-callable wrapper that stays alive while the native side holds a reference
        /// to it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }

    /// <summary>
    /// Custom1LookupCmdClass and the other classes differ from Custom5LookupCmdClass only in CLSID,
    /// attribute order and the Custom…LookupCmd interface they add. Their members and dispatch ids
    /// are identical, so code written against ICommand or ICommand2 can hold any of them.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("C985EC36-7A82-11D2-A6E4-0060083A942D")]
    [TypeLibTypeAttribute(((short)(2)))]
    [ComSourceInterfacesAttribute("IMANEXTLib._ICommandEvents\0\0")]
    [ClassInterfaceAttribute(((short)(0)))]
    public class Custom1LookupCmdClass : ICommand, Custom1LookupCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink {
        
        /// <summary>
        /// The runtime maps this class method onto the matching interface method, so calling it
        /// through the class or through a cast to ICommand reaches the same native entry.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(15)]
        public virtual extern void Initialize([In()] [MarshalAs(UnmanagedType.Interface)] ContextItems Context);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(16)]
        public virtual extern void Update();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(17)]
        public virtual extern void Execute();
        /// <summary>
        /// Dispatch id 5 is shared by the Status property of every class here.
        /// </summary>
        [DispIdAttribute(5)]
        public virtual extern int Status { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }

    /// <summary>
    /// Casting an instance to one of the listed interfaces makes the runtime query the COM object
    /// for it; a cast to an interface the object does not support throws InvalidCastException.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("C985EC4A-7A82-11D2-A6E4-0060083A942D")]
    [ComSourceInterfacesAttribute("IMANEXTLib._ICommandEvents\0\0")]
    [ClassInterfaceAttribute(((short)(0)))]
    [TypeLibTypeAttribute(((short)(2)))]
    public class Custom11LookupCmdClass : ICommand, Custom11LookupCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink {
        
        /// <summary>
        /// The ContextItems argument is passed as an interface pointer, not copied, so the object
        /// works on the same underlying context the caller holds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(15)]
        public virtual extern void Initialize([In()] [MarshalAs(UnmanagedType.Interface)] ContextItems Context);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(16)]
        public virtual extern void Update();
        
        /// <summary>
        /// Dispatch id 17, as in every class here; late-bound callers can invoke Execute the same
        /// way on any of them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(17)]
        public virtual extern void Execute();
        [DispIdAttribute(5)]
        public virtual extern int Status { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }

    /// <summary>
    /// The managed wrapper holds a COM reference to the object until the wrapper is collected or
    /// released with Marshal.ReleaseComObject or Marshal.FinalReleaseComObject; using the instance
    /// after such a release throws InvalidComObjectException.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("C985EC4C-7A82-11D2-A6E4-0060083A942D")]
    [ClassInterfaceAttribute(((short)(0)))]
    [TypeLibTypeAttribute(((short)(2)))]
    [ComSourceInterfacesAttribute("IMANEXTLib._ICommandEvents\0\0")]
    public class Custom12LookupCmdClass : ICommand, Custom12LookupCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink {
        
        /// <summary>
        /// Marked In, so the ContextItems pointer is marshalled only toward the object and no
        /// replacement pointer comes back to the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(15)]
        public virtual extern void Initialize([In()] [MarshalAs(UnmanagedType.Interface)] ContextItems Context);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(16)]
        public virtual extern void Update();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(17)]
        public virtual extern void Execute();
        [DispIdAttribute(5)]
        public virtual extern int Status { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        
        /// <summary>
        /// Forwarded with the argument as an IDispatch pointer; the object can call back into a
        /// managed argument late-bound through its wrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }

    /// <summary>
    /// Same members and dispatch ids as the other classes; only the CLSID and the added
    /// Custom10LookupCmd interface set it apart.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("C985EC48-7A82-11D2-A6E4-0060083A942D")]
    [ComSourceInterfacesAttribute("IMANEXTLib._ICommandEvents\0\0")]
    [ClassInterfaceAttribute(((short)(0)))]
    [TypeLibTypeAttribute(((short)(2)))]
    public class Custom10LookupCmdClass : ICommand, Custom10LookupCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(15)]
        public virtual extern void Initialize([In()] [MarshalAs(UnmanagedType.Interface)] ContextItems Context);
        
        /// <summary>
        /// Dispatch id 16, shared with every other Update here; no arguments cross the boundary.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(16)]
        public virtual extern void Update();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(17)]
        public virtual extern void Execute();
        /// <summary>
        /// The setter passes the int by value, so later changes to a local variable do not reach
        /// the object.
        /// </summary>
        [DispIdAttribute(5)]
        public virtual extern int Status { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }

    /// <summary>
    /// If the object's registered threading model does not match the apartment of the creating
    /// thread, the runtime hands back a proxy and each call below is marshalled across apartments.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("C985EC38-7A82-11D2-A6E4-0060083A942D")]
    [TypeLibTypeAttribute(((short)(2)))]
    [ComSourceInterfacesAttribute("IMANEXTLib._ICommandEvents\0\0")]
    [ClassInterfaceAttribute(((short)(0)))]
    public class Custom2LookupCmdClass : ICommand, Custom2LookupCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink {
        
        /// <summary>
        /// Dispatch id 15; the ContextItems pointer is marshalled in only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(15)]
        public virtual extern void Initialize([In()] [MarshalAs(UnmanagedType.Interface)] ContextItems Context);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(16)]
        public virtual extern void Update();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(17)]
        public virtual extern void Execute();
        /// <summary>
        /// Each access is a call into the object; a failing HRESULT from either accessor surfaces
        /// as a managed exception.
        /// </summary>
        [DispIdAttribute(5)]
        public virtual extern int Status { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }

    /// <summary>
    /// Differs from the classes above only in CLSID, attribute order and the Custom7LookupCmd
    /// interface it adds.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("C985EC42-7A82-11D2-A6E4-0060083A942D")]
    [ComSourceInterfacesAttribute("IMANEXTLib._ICommandEvents\0\0")]
    [ClassInterfaceAttribute(((short)(0)))]
    [TypeLibTypeAttribute(((short)(2)))]
    public class Custom7LookupCmdClass : ICommand, Custom7LookupCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(15)]
        public virtual extern void Initialize([In()] [MarshalAs(UnmanagedType.Interface)] ContextItems Context);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(16)]
        public virtual extern void Update();
        
        /// <summary>
        /// Late-bound callers reach this method as dispatch id 17.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(17)]
        public virtual extern void Execute();
        [DispIdAttribute(5)]
        public virtual extern int Status { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        
        /// <summary>
        /// Same IDispatch marshalling as OnOK; no DispId is given in this class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }

    /// <summary>
    /// New instances are activated by the CLSID in GuidAttribute and throw a COMException when that
    /// class is not registered.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("C985EC44-7A82-11D2-A6E4-0060083A942D")]
    [ClassInterfaceAttribute(((short)(0)))]
    [TypeLibTypeAttribute(((short)(2)))]
    [ComSourceInterfacesAttribute("IMANEXTLib._ICommandEvents\0\0")]
    public class Custom8LookupCmdClass : ICommand, Custom8LookupCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(15)]
        public virtual extern void Initialize([In()] [MarshalAs(UnmanagedType.Interface)] ContextItems Context);
        
        /// <summary>
        /// Forwarded with no arguments under dispatch id 16.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(16)]
        public virtual extern void Update();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(17)]
        public virtual extern void Execute();
        [DispIdAttribute(5)]
        public virtual extern int Status { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        
        /// <summary>
        /// The argument reaches the object as an IDispatch pointer; null becomes a null pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }

    /// <summary>
    /// Same layout as the other classes; the CLSID and the Custom3LookupCmd interface are what
    /// distinguish it.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("C985EC3A-7A82-11D2-A6E4-0060083A942D")]
    [ClassInterfaceAttribute(((short)(0)))]
    [TypeLibTypeAttribute(((short)(2)))]
    [ComSourceInterfacesAttribute("IMANEXTLib._ICommandEvents\0\0")]
    public class Custom3LookupCmdClass : ICommand, Custom3LookupCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink {
        
        /// <summary>
        /// The ContextItems interface pointer goes in under dispatch id 15 and is marked In, so it
        /// is not marshalled back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(15)]
        public virtual extern void Initialize([In()] [MarshalAs(UnmanagedType.Interface)] ContextItems Context);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(16)]
        public virtual extern void Update();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(17)]
        public virtual extern void Execute();
        /// <summary>
        /// Both accessors use dispatch id 5 and are resolved by the object on every access.
        /// </summary>
        [DispIdAttribute(5)]
        public virtual extern int Status { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }

    /// <summary>
    /// Handlers attached through _ICommandEvents_Event are connected to the _ICommandEvents
    /// connection point named in ComSourceInterfacesAttribute.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("C985EC3C-7A82-11D2-A6E4-0060083A942D")]
    [ClassInterfaceAttribute(((short)(0)))]
    [TypeLibTypeAttribute(((short)(2)))]
    [ComSourceInterfacesAttribute("IMANEXTLib._ICommandEvents\0\0")]
    public class Custom4LookupCmdClass : ICommand, Custom4LookupCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(15)]
        public virtual extern void Initialize([In()] [MarshalAs(UnmanagedType.Interface)] ContextItems Context);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(16)]
        public virtual extern void Update();
        
        /// <summary>
        /// Dispatch id 17; the call carries no arguments and returns nothing, so any result the
        /// object produces must be read back another way, such as through Status.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(17)]
        public virtual extern void Execute();
        [DispIdAttribute(5)]
        public virtual extern int Status { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }

    /// <summary>
    /// Same members and dispatch ids as every other class here; only the CLSID and the
    /// Custom29LookupCmd interface differ.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("C985EC4E-7A82-11D2-A6E4-0060083A942D")]
    [ComSourceInterfacesAttribute("IMANEXTLib._ICommandEvents\0\0")]
    [ClassInterfaceAttribute(((short)(0)))]
    [TypeLibTypeAttribute(((short)(2)))]
    public class Custom29LookupCmdClass : ICommand, Custom29LookupCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(15)]
        public virtual extern void Initialize([In()] [MarshalAs(UnmanagedType.Interface)] ContextItems Context);
        
        /// <summary>
        /// Forwarded with no arguments under dispatch id 16.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(16)]
        public virtual extern void Update();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(17)]
        public virtual extern void Execute();
        [DispIdAttribute(5)]
        public virtual extern int Status { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        
        /// <summary>
        /// The argument is marshalled as IDispatch; a managed argument is wrapped so the object can
        /// call it late-bound.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }

    /// <summary>
    /// Same as the classes above apart from the CLSID, attribute order and the Custom30LookupCmd
    /// interface it adds.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("C985EC50-7A82-11D2-A6E4-0060083A942D")]
    [ComSourceInterfacesAttribute("IMANEXTLib._ICommandEvents\0\0")]
    [ClassInterfaceAttribute(((short)(0)))]
    [TypeLibTypeAttribute(((short)(2)))]
    public class Custom30LookupCmdClass : ICommand, Custom30LookupCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink {
        
        /// <summary>
        /// Dispatch id 15; the ContextItems interface pointer travels in only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(15)]
        public virtual extern void Initialize([In()] [MarshalAs(UnmanagedType.Interface)] ContextItems Context);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(16)]
        public virtual extern void Update();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(17)]
        public virtual extern void Execute();
        /// <summary>
        /// Every read and write calls into the object under dispatch id 5; no value is held on the
        /// managed side.
        /// </summary>
        [DispIdAttribute(5)]
        public virtual extern int Status { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        
        /// <summary>
        /// Same IDispatch marshalling as OnOK and OnCancel; a failing HRESULT from the object
        /// reaches the caller as a managed exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }
}
