// Stand-in for Windows COM activation under Mono on Linux, with stubs/ole32 (libole32.so). This assembly's module
// initializer runs EnsureRegistered(), which hands libole32's CoCreateInstance to Activate: `new X()` on a
// [ComImport, Guid(G)] class then creates the managed class carrying [Guid(G)] (in this assembly, a loaded one or
// IManExt.StandIn beside it) and the caller holds a real RCW. AsComObject(x) hands a managed object out as such an RCW,
// so Marshal.(Final)ReleaseComObject works on it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)] sealed class ModuleInitializerAttribute : Attribute { }
}

namespace IManage.Activation
{
    public static class ComActivator
    {
        [ModuleInitializer] internal static void Init() => EnsureRegistered();

        delegate int ActivateFn(IntPtr clsid, IntPtr iid, out IntPtr ppv);
        [DllImport("libole32.so")] static extern void SetActivator(ActivateFn fn);
        [DllImport("libdl.so.2")] static extern IntPtr dlopen(string file, int mode);

        [ComImport, Guid("6f1d7c52-3a8e-4b0c-9d2e-5e1a0c3b7f41")] class ComObject { }

        static readonly ActivateFn activate = Activate;
        static readonly Dictionary<Guid, Type> classes = new Dictionary<Guid, Type>();
        static bool registered;

        static string Folder => Path.GetDirectoryName(new Uri(typeof(ComActivator).Assembly.CodeBase).LocalPath);

        public static void EnsureRegistered()
        {
            lock (classes)
            {
                if (registered) return;
                // RTLD_NOW | RTLD_GLOBAL: once loaded, Mono's own "ole32.dll" look-up finds the library by its soname
                dlopen(Path.Combine(Folder, "libole32.so"), 0x102);
                Register();
                registered = true;
            }
        }

        // Mono looks a P/Invoke's library up when it compiles the caller: SetActivator's, only after dlopen has run
        [MethodImpl(MethodImplOptions.NoInlining)] static void Register() => SetActivator(activate);

        public static object AsComObject(object managed)
        {
            if (managed == null || Marshal.IsComObject(managed)) return managed;
            IntPtr unk = Marshal.GetIUnknownForObject(managed);
            try { return Marshal.GetTypedObjectForIUnknown(unk, typeof(ComObject)); }
            finally { Marshal.Release(unk); }
        }

        static int Activate(IntPtr clsid, IntPtr iid, out IntPtr ppv)
        {
            ppv = IntPtr.Zero;
            try
            {
                Type type = Find((Guid)Marshal.PtrToStructure(clsid, typeof(Guid)));
                if (type == null) return unchecked((int)0x80040154); // REGDB_E_CLASSNOTREG
                IntPtr unk = Marshal.GetIUnknownForObject(Activator.CreateInstance(type));
                Guid id = (Guid)Marshal.PtrToStructure(iid, typeof(Guid));
                try { return Marshal.QueryInterface(unk, ref id, out ppv); }
                finally { Marshal.Release(unk); }
            }
            catch (Exception e) { return (e.InnerException ?? e).HResult; }
        }

        static Type Find(Guid clsid)
        {
            lock (classes)
            {
                if (classes.TryGetValue(clsid, out Type type)) return type;
                string standIn = Path.Combine(Folder, "IManExt.StandIn.dll");
                if (File.Exists(standIn)) Assembly.LoadFrom(standIn);
                var assemblies = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.GlobalAssemblyCache && !a.IsDynamic);
                foreach (Assembly a in new[] { typeof(ComActivator).Assembly }.Concat(assemblies))
                {
                    Type[] types;
                    try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                    foreach (Type t in types)
                        if (t.IsClass && !t.IsImport && !t.IsAbstract && t.IsDefined(typeof(GuidAttribute), false) && !classes.ContainsKey(t.GUID))
                            classes[t.GUID] = t;
                }
                classes.TryGetValue(clsid, out type);
                return type;
            }
        }
    }
}
