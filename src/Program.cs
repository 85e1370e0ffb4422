namespace Obsalin
{
    using System;
    using System.Windows.Forms;

    public static class Program
    {
        /// <summary>
        /// Opens the window as the product's menu does: hands it the menu and the signed-in account.
        /// </summary>
        public static FrmQuavaLix CreateWindow() => new FrmQuavaLix { FrmMenu = new FrmMenu(), Account = new Account() };

        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(CreateWindow());
        }
    }
}
