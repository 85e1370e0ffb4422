namespace Obsalin
{
    using System.Diagnostics;

    public class EthiopiapropertycentreUserData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string cc;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool cd;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool ce;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int cf;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private OlxUserImages[] cg;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool ch;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool ci;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool cj;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ck;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object cl;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string cm;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool cn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string co;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private OlxShowroomAddress cp;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string cq;
        
        public string about
        {
            get => cc;
            set => cc = value;
        }

        public bool anonymous
        {
            get => cd;
            set => cd = value;
        }

        public bool has_phone
        {
            get => ce;
            set => ce = value;
        }

        public int id
        {
            get => cf;
            set => cf = value;
        }

        public OlxUserImages[] images
        {
            get => cg;
            set => cg = value;
        }

        public bool is_banned
        {
            get => ch;
            set => ch = value;
        }

        public bool is_business
        {
            get => ci;
            set => ci = value;
        }

        public bool is_phone_visible
        {
            get => cj;
            set => cj = value;
        }

        public string lang
        {
            get => ck;
            set => ck = value;
        }

        public object locations
        {
            get => cl;
            set => cl = value;
        }

        public string name
        {
            get => cm;
            set => cm = value;
        }

        public bool name_provided
        {
            get => cn;
            set => cn = value;
        }

        public string phone
        {
            get => co;
            set => co = value;
        }

        public OlxShowroomAddress showroom_address
        {
            get => cp;
            set => cp = value;
        }

        public string verification_status
        {
            get => cq;
            set => cq = value;
        }
    }
}
