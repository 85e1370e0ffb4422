/*
 * Wraps one EthiopiapropertycentreUserData under a settable data property, which stays null until
 * assigned.
 */
namespace Obsalin
{
    using System.Diagnostics;

    public class EthiopiapropertycentreUser
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EthiopiapropertycentreUserData _data;
        
        public EthiopiapropertycentreUserData data
        {
            get => _data;
            set => _data = value;
        }
    }
}
