namespace Obsalin
{
    using System.Diagnostics;

    public class AppSettings
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string bo;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string bp;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string bq;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string br;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool bs;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int bt;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int bu;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int bv;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int bw;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int bx;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int bz;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ca;
        
        public string PhoneFormat
        {
            get => bo;
            set => bo = value;
        }

        public string FilterPhoneInitial
        {
            get => bp;
            set => bp = value;
        }

        public string Username
        {
            get => bq;
            set => bq = value;
        }

        public string Password
        {
            get => br;
            set => br = value;
        }

        public bool IsSaveOnlyHasPhone
        {
            get => bs;
            set => bs = value;
        }

        public int IntervalListMin
        {
            get => bt;
            set => bt = value;
        }

        public int IntervalListMax
        {
            get => bu;
            set => bu = value;
        }

        public int IntervalNextPageMin
        {
            get => bv;
            set => bv = value;
        }

        public int IntervalNextPageMax
        {
            get => bw;
            set => bw = value;
        }

        public int IntervalDetailMin
        {
            get => bx;
            set => bx = value;
        }

        public int IntervalDetailMax
        {
            get => bz;
            set => bz = value;
        }

        public string FilterUrls
        {
            get => ca;
            set => ca = value;
        }

        public AppSettings()
        {
            PhoneFormat = Module1.SERT(
                        (
                            $"{(char) (879980792 ^ 879980822)}{(char) (767166674 ^ 767166608)}" +
                            $"{(char) (445572775 ^ 445572838)}{(char) (602955291 ^ 602955331)}" +
                            $"{(char) (283360704 ^ 283360766)}"),
                        1402679178);
            FilterPhoneInitial = Module1.SERT("흨", 1797707601);
            Username = "";
            Password = "";
            IsSaveOnlyHasPhone = (1988579687 ^ 1988579687) != 0;
            IntervalListMin = 1;
            IntervalListMax = 5;
            IntervalNextPageMin = 1;
            IntervalNextPageMax = 5;
            IntervalDetailMin = 1;
            IntervalDetailMax = 5;

            FilterUrls = Module1.SERT(
                "↲↱↽⇾↾↢⇽↴↱↤↱⇾↾↵↤↬↳↢↹↤↵↿⇾↳↿↽↬↴↿↥↲↼↵↳↼↹↳↻⇾↾↵↤↬↶↱↳↵↲↿↿↻⇾↾↵↤↬↶↳↷⇽↱↠↹⇾↵↨↠↿↾↵↱⇾↳↿↽↬↷↿↿↷↼↵⇽↱↾↱↼↩↤↹↳↣⇾↳↿↽↬↷↿↿↷↼↵↱↴↣↵↢↦↹↳↵↣⇾↳↿↽↬↷↿↿↷↼↵↣↩↾↴↹↳↱↤↹↿↾⇾↳↿↽↬↷↿↿↷↼↵↥↣↵↢↳↿↾↤↵↾↤⇾↳↿↽↬↷↣↤↱↤↹↳⇾↳↿↽↬↽↷↹↴⇾↳↿↽↬↤↹↻↤↿↻⇾↳↿↽↬↤↢↱↳↻↹↾↷⇾↙↾↴↿↾↵↤↧↿↢↻⇽↣↤⇾↳↿↽↬↧↪↢↻↤⇾↳↿↽",
                1990730192);
        }
    }
}
