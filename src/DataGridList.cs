namespace Obsalin
{
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// A read-only grid that shows the rows of its Datas list.
    /// </summary>
    public class DataGridList<T> : DataGridView
    {
        public DataGridList()
        {
            ReadOnly = true;
            AllowUserToAddRows = false;
        }

        public List<T> Datas { get; } = new List<T>();

        public void ShowData()
        {
            DataSource = null;
            DataSource = Datas;
        }

        public void ClearData()
        {
            Datas.Clear();
            ShowData();
        }
    }
}
