// Stand-in for the Sunny.UI library, which no served package holds: only the members this
// source calls. The window's controls are plain WinForms.
namespace Sunny.UI
{
    using System.Windows.Forms;

    public class BaseConfig<T> where T : BaseConfig<T>, new()
    {
        public static T Current { get; } = new T();
    }

    public static class FormWarningExtension
    {
        /// <summary>
        /// Shows the message in a warning box over the form; showMask is not drawn here.
        /// </summary>
        public static bool ShowWarningDialog(this Form form, string message, bool showMask)
        {
            MessageBox.Show(form, message, form.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return true;
        }
    }
}
