/*
 * Hands an object to a window by storing it in a shared dictionary under a new integer key and
 * sending that key as wParam of User_Message; the window's handler then calls GetData with that
 * key, which takes the entry out.
 */
namespace FileRenameAssistant.CommonOperate
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    public class DataTransfer
    {
        public string transferMessage;
        public object obj;
    }

    internal class TransferDataHelper
    {
        public const int User_Message = 0x401;
        private static Dictionary<int, DataTransfer> datas;
        private static object objLock;
        private static int dataKey;

        [DllImport("user32.dll ", CharSet=CharSet.Unicode, EntryPoint="SendMessage")]
        private static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        public static void TansferData(DataTransfer value, IntPtr formHandle)
        {
            lock (objLock)
            {
                // Incremented under the lock, so keys start at 1 and each call gets its own key.
                dataKey++;
                datas.Add(dataKey, value);
                SendMessage(formHandle, User_Message, dataKey, 0);
            }
        }

        public static DataTransfer GetData(int pickDataKey)
        {
            lock (objLock)
            {
                // Throws KeyNotFoundException for an unknown key or one already fetched.
                DataTransfer transfer = datas[pickDataKey];
                datas.Remove(pickDataKey);
                return transfer;
            }
        }

        static TransferDataHelper()
        {
            datas = new Dictionary<int, DataTransfer>();
            objLock = new object();
        }
    }
}
