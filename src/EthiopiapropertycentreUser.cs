namespace Obsalin
{
    using System.Diagnostics;

    public class EthiopiapropertycentreUser
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EthiopiapropertycentreUser cb;
        
        public EthiopiapropertycentreUser data
        {
            get => cb;
            set => cb = value;
        }
    }
}
