/*
 * Joins the clipboard viewer chain when monitoring is on. On each clipboard change it converts the
 * copied text, and when that holds an enum it replaces the clipboard content with the generated
 * function and shows it in a read-only text box. It keeps the chain working by passing change
 * notices to the next viewer and by following chain changes, and it leaves the chain when closed.
 */
using System;
using System.Windows.Forms;
using EnumToString.Win32;

namespace EnumToString
{
    /// <summary>
    /// The main window: watches the clipboard and shows the last generated function.
    /// </summary>
    class MainForm : Form
    {
        //-------------------------------------------------------------------------
        // Data Members
        //-------------------------------------------------------------------------
        #region Data Members

        internal const int WM_DRAWCLIPBOARD = 0x0308;
        const int WM_CHANGECBCHAIN = 0x030D;

        /// <summary>
        /// The viewer that was registered before this window. Every clipboard notice is passed on
        /// to it.
        /// </summary>
        IntPtr _NextViewer;
        TextBox _Output = new TextBox();
        #endregion

        /// <summary>
        /// Minimized when the settings say so
        /// </summary>
        public MainForm()
        {
            Text = "EnumToString";
            if (AppProperties.Instance.Settings.RunAppMinimized)
                WindowState = FormWindowState.Minimized;

            _Output.Multiline = true;
            _Output.ReadOnly = true;
            _Output.Dock = DockStyle.Fill;
            Controls.Add(_Output);
        }

        //-------------------------------------------------------------------------
        // Overrides
        //-------------------------------------------------------------------------
        #region Overrides
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Registration needs the window handle, so it happens here and not in the constructor.
            if (AppProperties.Instance.Settings.EnableClipboardMonitor)
                _NextViewer = User32.SetClipboardViewer(Handle);
        }
        //-------------------------------------------------------------------------
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // This leaves the chain under the same setting that joined it, handing the next viewer
            // back to the chain.
            if (AppProperties.Instance.Settings.EnableClipboardMonitor)
                User32.ChangeClipboardChain(Handle, _NextViewer);
            base.OnFormClosed(e);
        }
        //-------------------------------------------------------------------------
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_DRAWCLIPBOARD:
                    string code = EnumConverter.Convert(Clipboard.GetText(), AppProperties.Instance.Settings);
                    if (!string.IsNullOrEmpty(code))
                    {
                        // Writing to the clipboard raises another change notice. The new text goes
                        // through Convert again and is left as it is unless it holds an enum
                        // declaration.
                        Clipboard.SetText(code);
                        _Output.Text = code;
                    }
                    // The notice is forwarded whether or not the text was converted, so later
                    // viewers still see every change.
                    User32.SendMessage(_NextViewer, m.Msg, m.WParam, m.LParam);
                    break;
                case WM_CHANGECBCHAIN:
                    // WParam is the window leaving the chain and LParam is the one after it. If
                    // our next viewer is leaving, we link straight to its successor, and otherwise
                    // we pass the notice down the chain.
                    if (m.WParam == _NextViewer)
                        _NextViewer = m.LParam;
                    else
                        User32.SendMessage(_NextViewer, m.Msg, m.WParam, m.LParam);
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }
        #endregion
    }
}
