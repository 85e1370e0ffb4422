namespace Obsalin
{
    using System.Windows.Forms;

    /// <summary>
    /// Base of the product's tool windows: the menu that opens one hands it itself and the
    /// signed-in account.
    /// </summary>
    public class FrmWithCallBack : Form
    {
        public object FrmMenu { get; set; }

        public Account Account { get; set; }

        /// <summary>
        /// Stand-in for the product's hidden string table, which is not in this source: returns
        /// the key's text.
        /// </summary>
        protected string ThreeGlobal(int key) => key.ToString();
    }
}
