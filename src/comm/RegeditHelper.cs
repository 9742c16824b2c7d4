/*
 * Static helpers that check, create, read, change and delete keys and values under
 * HKEY_LOCAL_MACHINE\SOFTWARE. The two existence checks list names and compare them
 * case-insensitively, and the create, get, set and delete calls act on the path SOFTWARE\keyName.
 * Key paths are built by joining SOFTWARE and the caller's keyName with a backslash, so keyName
 * may hold nested segments. A separate method maps a RegistryHive to a fixed native root handle
 * and touches no registry state.
 */
using System;
using Microsoft.Win32;


namespace msgSystem.comm
{
    /// <summary>
    /// 操作注册表的类
    /// </summary>
    public class RegeditHelper
    {
        /// <summary>
        /// 判读项是否存在
        /// </summary>
        /// <param name="keyName">项名</param>
        /// <returns></returns>
        public static bool IsRegeditItemExist(string keyName)
        {
            //注册表位置
            string[] subKeyNames;
            // Only the direct children of SOFTWARE, opened read-only, are listed, so a keyName
            // that names a deeper key is never matched.
            RegistryKey hkml = Registry.LocalMachine;
            RegistryKey software = hkml.OpenSubKey("SOFTWARE");
            subKeyNames = software.GetSubKeyNames();
            foreach (string subKeyName in subKeyNames)
            {
                // Registry key names ignore case, so the match does too.
                if (string.Equals(subKeyName, keyName, StringComparison.OrdinalIgnoreCase))
                {
                    software.Close();
                    hkml.Close();
                    return true;
                }
            }
            software.Close();
            hkml.Close();
            return false;
        }

        /// <summary>
        /// 判读键值是否存在
        /// </summary>
        /// <param name="keyName">项名</param>
        /// <param name="sKeyName">键名</param>
        /// <returns></returns>
        public static bool IsRegeditKeyExit(string keyName, string sKeyName)
        {
            string[] subKeyNames;
            RegistryKey hkml = Registry.LocalMachine;
            try
            {
                // Opens HKLM\SOFTWARE\keyName read-only; if that key is missing, OpenSubKey gives
                // null and the call on it throws, which the catch turns into false.
                RegistryKey software = hkml.OpenSubKey("SOFTWARE\\" + keyName);

                // GetValueNames lists the values of this key, not its subkeys, so sKeyName is
                // matched against value names.
                subKeyNames = software.GetValueNames();
                foreach (string subKeyName in subKeyNames)
                {
                    // Value names also ignore case.
                    if (string.Equals(subKeyName, sKeyName, StringComparison.OrdinalIgnoreCase))
                    {
                        software.Close();
                        hkml.Close();
                        return true;
                    }
                }
                software.Close();
                hkml.Close();
                return false;

            }
            catch
            {
                return false;
            }


        }

        /// <summary>
        /// 创建项
        /// </summary>
        /// <param name="keyName"></param>
        public static void RegeditCreateKey(string keyName)
        {
            RegistryKey hkml = Registry.LocalMachine;
            // CreateSubKey opens the key if it exists or creates every missing level of the path,
            // and needs write access to HKLM.
            RegistryKey software = hkml.CreateSubKey("SOFTWARE\\" + keyName);
            software.Close();
            hkml.Close();
        }

        /// <summary>
        /// 读取键值
        /// </summary>
        /// <param name="keyName"></param>
        /// <param name="sKeyName"></param>
        /// <returns></returns>
        public static object RegeditGetKeyValue(string keyName, string sKeyName)
        {
            object strReturn;
            RegistryKey hkml = Registry.LocalMachine;
            // The lower-case software prefix reaches the same key as SOFTWARE because key names
            // ignore case.
            RegistryKey software = hkml.OpenSubKey("software\\" + keyName);
            // GetValue returns null when the value name is absent, so callers get null rather than
            // an exception for a missing value.
            strReturn = software.GetValue(sKeyName);
            software.Close();
            return strReturn;
        }
        /// <summary>
        /// 修改键值
        /// </summary>
        /// <param name="keyName"></param>
        /// <param name="sKeyName"></param>
        /// <param name="keyValue"></param>
        public static void RegeditSetKeyValue(string keyName, string sKeyName, object keyValue)
        {
            RegistryKey hkml = Registry.LocalMachine;
            // The true argument opens the key writable; SetValue then creates or overwrites the
            // value, picking the registry type from the object's runtime type, such as REG_SZ for
            // a string and REG_DWORD for an int.
            RegistryKey software = hkml.OpenSubKey("software\\" + keyName, true);
            software.SetValue(sKeyName, keyValue);
            software.Close();
        }

        /// <summary>
        /// 删除键值
        /// </summary>
        /// <param name="keyName"></param>
        public static void RegeditDelete(string keyName)
        {
            RegistryKey hkml = Registry.LocalMachine;
            // Path is under SOFTWARE, like the other calls; throws if the key is missing or has
            // subkeys.
            hkml.DeleteSubKey("SOFTWARE\\" + keyName);
            hkml.Close();
        }


        #region old code

        /// <summary>
        /// 获取注册表根键对应的句柄
        /// </summary>
        /// <param name="hive"></param>
        /// <returns></returns>
        public static IntPtr GetHiveHandle(RegistryHive hive)
        {
            IntPtr hiveHandle = IntPtr.Zero;
            // The unchecked casts let these constants, which exceed int.MaxValue, become negative
            // ints; the IntPtr(int) constructor then sign-extends them in 64-bit processes.
            IntPtr h_DD = new IntPtr(unchecked((int)0x80000006));
            IntPtr h_LM = new IntPtr(unchecked((int)0x80000002));
            IntPtr h_CC = new IntPtr(unchecked((int)0x80000005));
            IntPtr h_CR = new IntPtr(unchecked((int)0x80000000));
            IntPtr h_CU = new IntPtr(unchecked((int)0x80000001));
            IntPtr h_PD = new IntPtr(unchecked((int)0x80000004));
            IntPtr h_U = new IntPtr(unchecked((int)0x80000003));

            // Each listed RegistryHive member maps to one of the handles above; any other value
            // falls to default and yields IntPtr.Zero.
            switch (hive)
            {
                case RegistryHive.ClassesRoot:
                    hiveHandle = h_CR; break;
                case RegistryHive.CurrentConfig:
                    hiveHandle = h_CC; break;
                case RegistryHive.CurrentUser:
                    hiveHandle = h_CU; break;
                case RegistryHive.DynData:
                    hiveHandle = h_DD; break;
                case RegistryHive.LocalMachine:
                    hiveHandle = h_LM; break;
                case RegistryHive.PerformanceData:
                    hiveHandle = h_PD; break;
                case RegistryHive.Users:
                    hiveHandle = h_U; break;
                default:
                    hiveHandle = IntPtr.Zero; break;

            }
            return hiveHandle;
        }
        #endregion
    }
}
