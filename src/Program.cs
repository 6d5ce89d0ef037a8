using System;
using System.Windows.Forms;

namespace EnumToString
{
    /// <summary>
    /// The start: loads the settings and runs the main window.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            AppProperties.Instance.Load();
            Application.Run(new MainForm());
        }
    }
}
