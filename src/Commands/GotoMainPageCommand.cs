/*
 * Opens the platform's page with the shell. The platform code stored in the registry picks one of
 * four base URLs from settings, and a string parameter, such as a feed path, is appended to it.
 */
using System;
using System.Diagnostics;
using System.Windows.Input;

namespace WpfTray35.Commands
{
    class GotoMainPageCommand: ICommand
    {
        #region ICommand Members

        public void Execute(object parameter)
        {
            string PlatformCode = RegistryUtil.GetPlatformCode();
            string Url = "";
            // A code that matches none of the four cases leaves the base empty.
            switch (PlatformCode) 
            { 
                case "st":
                    Url = Properties.Settings.Default.st;
                    break;
                case "vk":
                    Url = Properties.Settings.Default.vk;
                    break;
                case "fb":
                    Url = Properties.Settings.Default.fb;
                    break;
                case "mm":
                    Url = Properties.Settings.Default.mm;
                    break;                
            }
            // Parameters that are not strings, including the null sent by the main-page menu item,
            // add nothing.
            if (parameter is string) { Url+= (String)parameter; }
            Process.Start(Url);
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged;

        #endregion
    }
}
