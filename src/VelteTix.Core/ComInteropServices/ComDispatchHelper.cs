#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using TYPEATTR = System.Runtime.InteropServices.ComTypes.TYPEATTR;
using FUNCDESC = System.Runtime.InteropServices.ComTypes.FUNCDESC;
using INVOKEKIND = System.Runtime.InteropServices.ComTypes.INVOKEKIND;

#endregion

namespace VelteTix.Core.ComInteropServices
{
    #region ComDispatchHelper Class

    /// <summary>
    /// Helper class for calling COM methods via COM interop interfaces.
    /// </summary>
    public class ComDispatchHelper
    {
        /// <summary>
        /// Gets the methods and properties available on the specified COM object.
        /// </summary>
        /// <param name="obj">The COM object.</param>
        /// <returns>The methods and properties, or null if the object exposes no type information.</returns>
        public static MethodInformation[] GetMethodInformation(Object obj)
        {
            IDispatch dispatch;

            try
            {
                // Any object that fails the cast, including non-COM objects, yields null instead
                // of an exception.
                dispatch = (IDispatch) obj;
            }
            catch (InvalidCastException)
            {
                return null;
            }

            ITypeInfo pInfo;

            //get access to the IDispatch's ITypeInfo interface
            dispatch.GetTypeInfo(0, 0, out pInfo);
            // Null means no type information. An object that has type information but zero
            // functions gives an empty array instead.
            if (null == pInfo)
            {
                return null;
            }
            IntPtr pAttr;

            //get type attributes passed back via IntPtr which points to a struct
            pInfo.GetTypeAttr(out pAttr);

            // The structure is copied out before ReleaseTypeAttr, because the pointer must not be
            // read once it has been released.
            TYPEATTR ta = (TYPEATTR) Marshal.PtrToStructure(pAttr, typeof (TYPEATTR));

            pInfo.ReleaseTypeAttr(pAttr);

            List<MethodInformation> methods = new List<MethodInformation>();
            
            //enumerate the methods
            for (int i = 0; i < ta.cFuncs; i++)
            {
                IntPtr pFuncDesc;
                string name, documentation, helpfile;
                int helpContext;

                pInfo.GetFuncDesc(i, out pFuncDesc);

                // funcDesc is a copy, so it stays valid after ReleaseFuncDesc below. That release
                // must stay after the last read through pFuncDesc.
                FUNCDESC funcDesc = (FUNCDESC) Marshal.PtrToStructure(pFuncDesc, typeof (FUNCDESC));

                //get function name, documentation and other info from the disp ID
                pInfo.GetDocumentation(
                    funcDesc.memid,
                    out name,
                    out documentation,
                    out helpContext,
                    out helpfile);

                //save method/property name and documentation
                MethodInformation info = new MethodInformation
                                             {
                                                 Name = name,
                                                 Documentation =
                                                     documentation
                                             };


                // Invoke kinds not matched here, including the combined case, leave MethodType at
                // the enum's default value.
                switch (funcDesc.invkind)
                {
                    case INVOKEKIND.INVOKE_FUNC:
                        info.MethodType = MethodType.Method;
                        break;

                    case INVOKEKIND.INVOKE_PROPERTYGET:
                        info.MethodType = MethodType.PropertyGetter;
                        break;

                    case INVOKEKIND.INVOKE_PROPERTYPUT:
                        info.MethodType = MethodType.PropertyPutter;
                        break;
                    case INVOKEKIND.INVOKE_PROPERTYPUTREF:
                        info.MethodType = MethodType.PropertyPutRef;
                        break;
                    case INVOKEKIND.INVOKE_FUNC|INVOKEKIND.INVOKE_PROPERTYGET:
                        // Is this a type of function?  We cannot determine.
                        break;
                }
               

                methods.Add(info);

                pInfo.ReleaseFuncDesc(pFuncDesc);
            }

            return methods.ToArray();

     
        }
    }

    #endregion
}
