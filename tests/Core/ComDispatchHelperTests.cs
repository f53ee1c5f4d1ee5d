/*
 * Tests ComDispatchHelper.GetMethodInformation against a hand-made object that serves as its own
 * IDispatch and ITypeInfo. GetTypeInfo hands back the object itself, GetTypeAttr reports one
 * function per entry of _kinds, and GetFuncDesc and GetDocumentation describe each one, so the
 * expected names, documentation and method types follow directly from those members. A plain
 * object without IDispatch must give null rather than an empty list.
 */
using System;
using Marshal = System.Runtime.InteropServices.Marshal;
using System.Runtime.InteropServices.ComTypes;
using VelteTix.Core.ComInteropServices;
using Xunit;

namespace IMHandler.Tests.Core
{
    public class ComDispatchHelperTests
    {
        // An IDispatch object whose type information lists a method, a property getter and putter.
        private class Dispatch : IDispatch, ITypeInfo
        {
            /// <summary>
            /// Index order here fixes both the function count and each function's invoke kind: 0 is
            /// a method, 1 a getter, 2 a putter.
            /// </summary>
            private readonly INVOKEKIND[] _kinds = { INVOKEKIND.INVOKE_FUNC, INVOKEKIND.INVOKE_PROPERTYGET, INVOKEKIND.INVOKE_PROPERTYPUT };
            public int GetTypeInfoCount() => 1;
            public void GetTypeInfo(int iTInfo, int lcid, out ITypeInfo ppTInfo) => ppTInfo = this;
            /// <summary>
            /// cFuncs becomes 3; the struct lives in unmanaged memory that is freed only through
            /// ReleaseTypeAttr.
            /// </summary>
            public void GetTypeAttr(out IntPtr ppTypeAttr) => ppTypeAttr = Alloc(new TYPEATTR { cFuncs = (short)_kinds.Length });
            /// <summary>
            /// The member id is 100 plus the index, so the three functions get ids 100, 101 and
            /// 102.
            /// </summary>
            public void GetFuncDesc(int index, out IntPtr ppFuncDesc) => ppFuncDesc = Alloc(new FUNCDESC { memid = 100 + index, invkind = _kinds[index] });
            public void GetDocumentation(int index, out string strName, out string strDocString, out int dwHelpContext, out string strHelpFile)
            {
                // The name and doc string echo the number passed in; the expected M100 to M102
                // show the helper passes each function's member id here, not its index.
                strName = "M" + index; strDocString = "D" + index; dwHelpContext = 0; strHelpFile = null;
            }
            public void ReleaseTypeAttr(IntPtr pTypeAttr) => Marshal.FreeHGlobal(pTypeAttr);
            public void ReleaseFuncDesc(IntPtr pFuncDesc) => Marshal.FreeHGlobal(pFuncDesc);
            private static IntPtr Alloc<T>(T value)
            {
                // Copies the struct into fresh unmanaged memory; false is passed because there is
                // no old content to free.
                var p = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(T)));
                Marshal.StructureToPtr(value, p, false);
                return p;
            }
            /// <summary>
            /// The members from here on throw, so the test fails if the helper calls any of them.
            /// </summary>
            public void GetTypeComp(out ITypeComp ppTComp) => throw new NotSupportedException();
            public void GetVarDesc(int index, out IntPtr ppVarDesc) => throw new NotSupportedException();
            public void GetNames(int memid, string[] rgBstrNames, int cMaxNames, out int pcNames) => throw new NotSupportedException();
            public void GetRefTypeOfImplType(int index, out int href) => throw new NotSupportedException();
            public void GetImplTypeFlags(int index, out IMPLTYPEFLAGS pImplTypeFlags) => throw new NotSupportedException();
            public void GetIDsOfNames(string[] rgszNames, int cNames, int[] pMemId) => throw new NotSupportedException();
            public void Invoke(object pvInstance, int memid, short wFlags, ref DISPPARAMS pDispParams, IntPtr pVarResult, IntPtr pExcepInfo, out int puArgErr) => throw new NotSupportedException();
            public void GetDllEntry(int memid, INVOKEKIND invKind, IntPtr pBstrDllName, IntPtr pBstrName, IntPtr pwOrdinal) => throw new NotSupportedException();
            public void GetRefTypeInfo(int hRef, out ITypeInfo ppTI) => throw new NotSupportedException();
            public void AddressOfMember(int memid, INVOKEKIND invKind, out IntPtr ppv) => throw new NotSupportedException();
            public void CreateInstance(object pUnkOuter, ref Guid riid, out object ppvObj) => throw new NotSupportedException();
            public void GetMops(int memid, out string pBstrMops) => throw new NotSupportedException();
            public void GetContainingTypeLib(out ITypeLib ppTLB, out int pIndex) => throw new NotSupportedException();
            public void ReleaseVarDesc(IntPtr pVarDesc) => throw new NotSupportedException();
        }

        [Fact]
        public void ListsMembersFromTypeInfo()
        {
            var methods = ComDispatchHelper.GetMethodInformation(new Dispatch());
            Assert.Equal(new[] { "M100", "M101", "M102" }, Array.ConvertAll(methods, m => m.Name));
            Assert.Equal("D101", methods[1].Documentation);
            Assert.Equal(new[] { MethodType.Method, MethodType.PropertyGetter, MethodType.PropertyPutter }, Array.ConvertAll(methods, m => m.MethodType));
        }

        [Fact]
        public void ObjectWithoutIDispatchGivesNull()
        {
            Assert.Null(ComDispatchHelper.GetMethodInformation(new object()));
        }
    }
}
