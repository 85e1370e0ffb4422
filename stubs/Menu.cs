// Stand-ins for the product's sign-in and menu window, which are not in this source.
namespace Obsalin
{
    using System.Dynamic;

    /// <summary>
    /// The signed-in account that the menu hands the window.
    /// </summary>
    public class Account
    {
    }

    /// <summary>
    /// The menu window: takes the window's call back whatever its name, and does nothing with it.
    /// </summary>
    public class FrmMenu : DynamicObject
    {
        public override bool TryInvokeMember(InvokeMemberBinder binder, object[] args, out object result)
        {
            result = null;
            return true;
        }
    }
}
