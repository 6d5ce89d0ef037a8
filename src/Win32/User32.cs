/*
 * Declares the user32 functions for joining and leaving the Win32 clipboard viewer chain and for
 * passing messages on, plus a delegate with a window procedure's signature.
 */
using System;
using System.Runtime.InteropServices;

namespace EnumToString.Win32
{
    public delegate int WindowProcDelegate(IntPtr hw, IntPtr uMsg, IntPtr wParam, IntPtr lParam);

    public class User32
    {
        //-------------------------------------------------------------------------
        // APIs
        //-------------------------------------------------------------------------
        #region

        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SetClipboardViewer(IntPtr hWnd); 

        /// <summary>
        /// Removes hWndRemove from the viewer chain and links hWndNewNext in its place.
        /// </summary>
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern bool ChangeClipboardChain(IntPtr hWndRemove, IntPtr hWndNewNext);
                
        [DllImport("user32", CharSet=CharSet.Auto)]
        public  static extern int SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam);
        #endregion
    }
}
