/*
 * Starts the window-based rename tool once per executable path. If another process from the same
 * file is already running, that process's main window is restored and brought to the front, and
 * this process ends. Otherwise the main form runs with the command-line arguments.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace FileRenameAssistant
{
    internal static class Program
    {
        [DllImport("User32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);

        [DllImport("User32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        private const int WS_SHOWNORMAL = 1;

        /// <summary>
        /// 入口程序 - 取得脚本启动参数实现文件夹右打开.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            string result = string.Empty;
            for (int i = 0; i < args.Length; i++)
            {
                result = result + args[i] + "#";
            }
            Process instance = RunningInstance();
            if (instance == null)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new MainForm(args));
            }
            else
            {
                // The new arguments are not passed on; the running window only comes forward.
                HandleRunningInstance(instance);
            }
        }

        public static Process RunningInstance()
        {
            Process current = Process.GetCurrentProcess();
            // Processes are matched first by name and then by full executable path, so a
            // same-named copy run from another folder is not counted.
            Process[] processes = Process.GetProcessesByName(current.ProcessName);

            foreach (Process process in processes)
            {
                if (process.Id != current.Id)
                {
                    // Location may contain forward slashes, so they become backslashes before
                    // comparing with the module file name.
                    if (System.Reflection.Assembly.GetExecutingAssembly().Location.Replace("/", @"\") == process.MainModule.FileName)
                    {
                        return process;
                    }
                }
            }
            return null;
        }

        public static void HandleRunningInstance(Process instance)
        {
            // The value 1 asks Windows to show the window in its normal state, which restores a
            // minimized window before it is brought to the front.
            ShowWindowAsync(instance.MainWindowHandle, WS_SHOWNORMAL);
            SetForegroundWindow(instance.MainWindowHandle);
        }
    }
}
