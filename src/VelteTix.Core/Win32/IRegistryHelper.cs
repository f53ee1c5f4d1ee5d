/*
 * Declares a contract for checking, reading, writing and deleting registry values under the root
 * that RootKeyType reports, with typed readers for string, DWORD, binary and multi-string data.
 * Reader and Set overloads differ only by added parameters, whose handling is left to
 * implementations.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace VelteTix.Core.Win32
{
    public interface IRegistryHelper
    {
        RegistryRootKeyType RootKeyType { get; }

        bool KeyExists(String subKey);
        bool KeyNameExists(String subKey, String keyName);
        RegistryValueKind GetKeyType(string subKey, string keyName);

        #region Setters

        bool Set(String subKey, string keyName, RegistryValueKind valueKind, object data);
        bool Set(String subKey, string keyName, RegistryValueKind valueKind, object data,
            bool throwExceptions);
        bool Set(String subKey, string keyName, RegistryValueKind valueKind, object data,
            bool throwExceptions, bool overwriteIfDifferentType);
        bool Delete(String subKey);
        bool Delete(String subKey, Boolean deleteSubKeyTree);

        #endregion

        #region Readers

        #region Strings

        String GetString(String subKey, String name);
        String GetString(String subKey, string name, String defaultValue);
        string GetString(string subKey, string name, Boolean throwExceptions);
        String GetString(String subKey, string name, String defaultValue,
            Boolean throwExceptions);

        #endregion Strings

        #region DWORD

        /// <summary>
        /// The UInt32 result differs from the Int32 that RegistryKey.GetValue yields for DWORD
        /// data; read as unsigned, the bits FFFFFFFF give 4294967295, not -1.
        /// </summary>
        UInt32 GetDword(String subKey, String name);
        UInt32 GetDword(String subKey, string name, UInt32 defaultValue);
        UInt32 GetDword(String subKey, String name, Boolean throwExceptions);
        UInt32 GetDword(String subKey, string name, UInt32 defaultValue,
            Boolean throwExceptions);

        #endregion DWORD

        #region Byte[]

        byte[] GetBinary(String subKey, string name);
        byte[] GetBinary(String subKey, string name, byte[] defaultValue);
        byte[] GetBinary(String subKey, string name, Boolean throwExceptions);
        byte[] GetBinary(String subKey, string name, byte[] defaultValue,
            Boolean throwExceptions);

        #endregion

        /// <summary>
        /// Unlike the other readers, this has no default-value or throwExceptions overload.
        /// </summary>
        IEnumerable<string> GetMultiString(String subKey, String name);

        #endregion Readers
    }

    /// <summary>
    /// Members take implicit values 0 to 6 in declaration order, so DynData is 5 and
    /// PerformanceData is 6; these match neither RegistryHive's order nor its values, so casting
    /// between the enums won't map names.
    /// </summary>
    public enum RegistryRootKeyType
    {
        ClassesRoot, CurrentUser, LocalMachine, Users, CurrentConfig, 
        DynData, PerformanceData
    }
}
