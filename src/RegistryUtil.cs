/*
 * Keeps the tray's settings in one per-user registry key: the platform code and the three
 * notification flags, each written with a default the first time it is read. Every reader and
 * writer opens the key, works on it and closes it within the call, so no handle is held between
 * calls. It also points the current user's logon Run entry at the running executable.
 */
using System;
using Microsoft.Win32;
using System.Diagnostics;

namespace WpfTray35
{
    static class RegistryUtil
    {

        const string PATH = @"software\Eltario\NorrivexTray";
        const string AUTORUN = @"software\Microsoft\Windows\CurrentVersion\Run";

        #region Default Const

        /// <summary>
        /// These defaults are used only when a value is missing; a value already in the registry
        /// always wins.
        /// </summary>
        const byte NOTIFY_MESSAGES = 1; //TRUE
        const byte NOTIFY_THUMBS = 1; //TRUE
        const byte NOTIFY_RATES = 0;//FALSE
        const string PLATFORM = @"st";

        #endregion

        public static string GetPlatformCode()
        {
            // CreateSubKey opens the key or creates it when absent, so this also works on a first
            // run.
            RegistryKey rkKey = Registry.CurrentUser.CreateSubKey(PATH);
            CheckOrCreate(rkKey, "platform", PLATFORM);
            string Res = rkKey.GetValue("platform").ToString();
            rkKey.Close();
            return Res;
        }

        public static void SetNotifyByMessages(byte Value)
        {
            RegistryKey rkKey = Registry.CurrentUser.CreateSubKey(PATH);
            rkKey.SetValue("messages", Value);
            rkKey.Close();
        }

        public static void SetNotifyByThumbs(byte Value)
        {
            RegistryKey rkKey = Registry.CurrentUser.CreateSubKey(PATH);
            rkKey.SetValue("thumbs", Value);
            rkKey.Close();
        }
        
        public static void SetNotifyByRates(byte Value)
        {
            RegistryKey rkKey = Registry.CurrentUser.CreateSubKey(PATH);
            rkKey.SetValue("rates", Value);
            rkKey.Close();
        }
        
        public static bool CanNotifyByMessages()
        {
            try
            {
                RegistryKey rkKey = Registry.CurrentUser.CreateSubKey(PATH);
                CheckOrCreate(rkKey, "messages", NOTIFY_MESSAGES);
                // Convert.ToByte accepts both a numeric DWORD and a digit string, so either stored
                // form can read as 1; any other value, such as 2, counts as off.
                bool Res = Convert.ToByte(rkKey.GetValue("messages")) == 1;
                rkKey.Close();
                return Res;
            }
            catch
            {
                // Any failure, including a value too large for a byte such as 300, reports the
                // category as off.
                return false;
            }
        }

        public static bool CanNotifyByThumbs()
        {
            try
            {
                RegistryKey rkKey = Registry.CurrentUser.CreateSubKey(PATH);
                CheckOrCreate(rkKey, "thumbs", NOTIFY_THUMBS);
                bool Res = Convert.ToByte(rkKey.GetValue("thumbs")) == 1;
                rkKey.Close();
                return Res;
            }
            catch
            {
                return false;
            }
        }

        public static bool CanNotifyByRates()
        {
            try
            {
                RegistryKey rkKey = Registry.CurrentUser.CreateSubKey(PATH);
                CheckOrCreate(rkKey, "rates", NOTIFY_RATES);
                bool Res = Convert.ToByte(rkKey.GetValue("rates")) == 1;
                rkKey.Close();
                return Res;
            }
            catch
            {
                return false;
            }
        }

        public static void CheckAutoRun()
        {
            var Key = Registry.CurrentUser.CreateSubKey(AUTORUN);
            // The quotes keep a path with spaces as one command; the entry is rewritten on every
            // start, so it follows the executable if it moves.
            string CmdLine = "\"" + Process.GetCurrentProcess().MainModule.FileName + "\"";
            Key.SetValue("Norrivex", CmdLine, RegistryValueKind.String);
            Key.Close();
        }

        private static void CheckOrCreate(RegistryKey Key, string Name, object Default)
        {
            object Value = Key.GetValue(Name);
            if (Value == null)
            {
                // Byte defaults become DWORD values and anything else becomes a string; a value
                // that already exists is never overwritten.
                RegistryValueKind Type = Default is byte ? RegistryValueKind.DWord : RegistryValueKind.String;
                Key.SetValue(Name,Default,Type);
            }
        }

    }
}
