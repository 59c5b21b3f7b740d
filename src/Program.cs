/*
 * Starts the application. It reads the command-line switches, lets only one instance run,
 * registers the window messages shared between processes and runs the main form. A second launch
 * instead brings the running instance's main window to the front.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;

namespace MibeNia
{
    static class Program
    {
        public const int MinimumSplitSize = 128;
        public const int MaxSplitCount = 3;
        public const int MaxTemplateCount = 4;
        public const int MaxCustomCount = 9;
        public const int MaxProfileCount = 13;

        /// <summary>
        /// These stay zero until Main registers them, which happens only in the instance that owns
        /// the mutex.
        /// </summary>
        public static uint TSUMsg = 0u;
        public static uint TSUMsgSubReloadProfile = 0u;
        public static uint TSUMsgSubTrayIconAdd = 0u;
        public static uint TSUMsgSubTrayIconDelete = 0u;

        //DpiChanged以外でウィンドウが作成される前にこれらの変数が使われた場合の暫定対応
        public static float DpiX = 96;
        public static float DpiY = 96;

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Options opt = Options.none;
            // /localizeprofile runs the profile localization and exits without any window. /locale
            // makes each later plain argument a culture name: for "/locale fr-FR" the UI culture
            // becomes fr-FR. A name that CreateSpecificCulture rejects is ignored, and with
            // several names the last valid one wins.
            foreach (string s in args)
            {
                switch (s)
                {
                    case "/localizeprofile":
                        IniProcClass ipc = new IniProcClass();
                        ipc.InitializeProfile();
                        ipc.SaveLocalizeToProfile();
                        return;
                    case "/locale":
                        opt = Options.locale;
                        break;
                    default:
                        switch (opt)
                        {
                            case Options.locale:
                                try{
                                    CultureInfo ci = CultureInfo.CreateSpecificCulture(s);
                                    Thread.CurrentThread.CurrentUICulture = ci;
                                }
                                catch (Exception)
                                { 
                                }
                                break;
                        }
                        break;
                }
            }
            string uniqueAppString = Application.ProductName;
            // A named mutex keyed on the product name detects another running instance. WaitOne(0)
            // returns at once instead of waiting.
            Mutex currentAppMutex = new Mutex(false, uniqueAppString);
            if (!currentAppMutex.WaitOne(0, false))
            {
                ShowPrevProcess();
            }
            else
            {
                // RegisterWindowMessage returns the same id for the same string in every process,
                // so instances can exchange these messages.
                TSUMsg = NativeMethods.RegisterWindowMessage("TSU_MESSAGE");
                TSUMsgSubReloadProfile = NativeMethods.RegisterWindowMessage("TSU_RELOAD_PROFILE");
                TSUMsgSubTrayIconAdd = NativeMethods.RegisterWindowMessage("TSU_TRAY_ICON_ADD");
                TSUMsgSubTrayIconDelete = NativeMethods.RegisterWindowMessage("TSU_TRAY_ICON_DELETE");
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Form1());
                // Released only after the main form's message loop ends.
                currentAppMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Finds another process with this process's name, restores its main window and brings it
        /// to the foreground. Returns true for the first one found and false when no other exists.
        /// </summary>
        public static bool ShowPrevProcess()
        {
            System.Diagnostics.Process thisProc = System.Diagnostics.Process.GetCurrentProcess();
            System.Diagnostics.Process[] procs = System.Diagnostics.Process.GetProcessesByName(thisProc.ProcessName);
            int thisPid = thisProc.Id;
            foreach (System.Diagnostics.Process proc in procs)
            {
                if (proc.Id == thisPid)
                {
                    continue;   //自分自身
                }
                NativeMethods.ShowWindow(proc.MainWindowHandle, NativeMethods.ShowWindowCommand.Normal);
                NativeMethods.SetForegroundWindow(proc.MainWindowHandle);
                return true;
            }
            return false;
        }

        enum Options { none, locale }
    }
}
