using System;
using Microsoft.Win32;

namespace TalroTor
{
    /// <summary>
    /// The gateway's settings, kept as string values of its key under HKEY_LOCAL_MACHINE, where
    /// the gateway (TFModemLibrary.ModemServer) reads them when it starts.
    /// </summary>
    public static class Util
    {
        private const string GatewayKey = @"Software\ExampleVendor\DrateRel Enterprise Gateway";

        /// <summary>
        /// Returns the value, or null when the key or the value is missing. Value names match in
        /// any letter case, as in the Windows registry (Mono's registry store matches them exactly).
        /// </summary>
        public static object ReadKey(string key)
        {
            RegistryKey gateway = Registry.LocalMachine.OpenSubKey(GatewayKey);
            if (gateway == null)
                return null;
            foreach (string name in gateway.GetValueNames())
                if (name.Equals(key, StringComparison.OrdinalIgnoreCase))
                    return gateway.GetValue(name);
            return null;
        }

        /// <summary>
        /// Writes a string value, creating the key when it is missing.
        /// </summary>
        public static void WriteKey(string key, string value)
        {
            Registry.LocalMachine.CreateSubKey(GatewayKey).SetValue(key, value);
        }
    }
}
