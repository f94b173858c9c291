using System;
using System.Windows.Forms;

namespace SharedMemoryRegionEditor
{
    internal static class Program
    {
        /// <summary>
        /// The editor's default constructor reads the command line itself.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.Run(new SharedMemoryRegionEditor());
        }
    }
}
