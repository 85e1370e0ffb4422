namespace Obsalin
{
    using System.Diagnostics;

    public class EthiopiapropertycentreUser
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EthiopiapropertycentreUserData cb;
        
        public EthiopiapropertycentreUserData data
        {
            get => cb;
            set => cb = value;
        }
    }
}
