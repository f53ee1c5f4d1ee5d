// Stand-in for the server's COM identity of handed-out objects: wraps a managed object as an RCW over a copy of its Mono
// CCW entry ({vtable, ccw}, QueryInterface replaced), which Mono does not take for its own CCW, so the object stays a COM
// object even when it is returned through a call on another RCW (ComActivator.AsComObject's RCW arrives unwrapped there).
// A tear-off keeps its reference on the object for the process: its AddRef/Release (stubs/ole32) count nothing, as Mono
// frees the CCWs of a domain's objects before it releases the domain's RCWs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace IManage.Store
{
    public static class TearOff
    {
        delegate int QueryInterfaceFn(IntPtr self, ref Guid iid, out IntPtr ppv);
        static readonly QueryInterfaceFn queryInterface = QueryInterface;
        static readonly IntPtr queryInterfacePtr = Marshal.GetFunctionPointerForDelegate(queryInterface), refPtr = GetTearOffRef();
        [DllImport("libole32.so")] static extern IntPtr GetTearOffRef();
        static readonly Dictionary<IntPtr, IntPtr> realOf = new Dictionary<IntPtr, IntPtr>(), fakeOf = new Dictionary<IntPtr, IntPtr>();
        static readonly Dictionary<Guid, int> slots = typeof(TearOff).Assembly.GetTypes().Where(t => t.IsInterface && t.IsImport)
            .ToDictionary(t => t.GUID, t => 3 + t.GetMethods().Length + t.GetInterfaces().Sum(i => i.GetMethods().Length));
        [ComImport, Guid("6f1d7c52-3a8e-4b0c-9d2e-5e1a0c3b7f41")] class ComObject { }

        public static T Wrap<T>(object managed) where T : class
        {
            if (managed == null || Marshal.IsComObject(managed)) return (T)managed;
            return (T)Marshal.GetTypedObjectForIUnknown(Fake(Marshal.GetIUnknownForObject(managed), 3), typeof(ComObject));
        }

        // the object's own CCW entry behind a tear-off (a tear-off handed back in as an argument arrives as an RCW of it)
        public static IntPtr Real(IntPtr unk)
        {
            lock (realOf) return realOf.TryGetValue(unk, out IntPtr real) ? real : unk;
        }

        static IntPtr Fake(IntPtr real, int count)
        {
            lock (realOf)
            {
                IntPtr ccw = Marshal.ReadIntPtr(real, IntPtr.Size);
                if (fakeOf.TryGetValue(real, out IntPtr known) && Marshal.ReadIntPtr(known, IntPtr.Size) == ccw) return known;
                IntPtr vtable = Marshal.AllocHGlobal(IntPtr.Size * count), realVtable = Marshal.ReadIntPtr(real), fake = Marshal.AllocHGlobal(IntPtr.Size * 2);
                for (int i = 3; i < count; i++) Marshal.WriteIntPtr(vtable, i * IntPtr.Size, Marshal.ReadIntPtr(realVtable, i * IntPtr.Size));
                Marshal.WriteIntPtr(vtable, queryInterfacePtr);
                Marshal.WriteIntPtr(vtable, IntPtr.Size, refPtr);
                Marshal.WriteIntPtr(vtable, 2 * IntPtr.Size, refPtr);
                Marshal.WriteIntPtr(fake, vtable);
                Marshal.WriteIntPtr(fake, IntPtr.Size, ccw);
                realOf[fake] = real;
                return fakeOf[real] = fake;
            }
        }

        static int QueryInterface(IntPtr self, ref Guid iid, out IntPtr ppv)
        {
            IntPtr real;
            lock (realOf) real = realOf[self];
            int hr = Marshal.QueryInterface(real, ref iid, out ppv);
            int count = iid == new Guid("00000000-0000-0000-C000-000000000046") ? 3 : iid == new Guid("00020400-0000-0000-C000-000000000046") ? 7
                : slots.TryGetValue(iid, out int n) ? n : 0; // IUnknown, IDispatch (asked for when the object is carried in a VARIANT)
            if (hr == 0 && count > 0) ppv = Fake(ppv, count);
            return hr;
        }
    }
}
