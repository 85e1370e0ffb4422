/*
 * Holds the program's settings: a phone format, an initial phone filter, login username and
 * password, a flag for saving only entries with a phone, three min/max integer pairs named for
 * list, next-page and detail intervals, and a URL filter string. Every property is a plain get/set
 * over its private field with no checks, so any value, including null, can be assigned after
 * construction. The constructor sets every default. Three of the strings are whatever Module1.SERT
 * returns for the literal and integer passed to it.
 */
namespace Obsalin
{
    using System.Diagnostics;

    public class AppSettings
    {
        /// <summary>
        /// DebuggerBrowsable Never hides each backing field from debugger variable windows, so each
        /// value shows only once, through its public property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string phoneFormat;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string filterPhoneInitial;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string username;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string password;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isSaveOnlyHasPhone;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int intervalListMin;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int intervalListMax;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int intervalNextPageMin;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int intervalNextPageMax;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int intervalDetailMin;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int intervalDetailMax;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string filterUrls;
        
        public string PhoneFormat
        {
            get => phoneFormat;
            set => phoneFormat = value;
        }

        public string FilterPhoneInitial
        {
            get => filterPhoneInitial;
            set => filterPhoneInitial = value;
        }

        public string Username
        {
            get => username;
            set => username = value;
        }

        public string Password
        {
            get => password;
            set => password = value;
        }

        public bool IsSaveOnlyHasPhone
        {
            get => isSaveOnlyHasPhone;
            set => isSaveOnlyHasPhone = value;
        }

        public int IntervalListMin
        {
            get => intervalListMin;
            set => intervalListMin = value;
        }

        public int IntervalListMax
        {
            get => intervalListMax;
            set => intervalListMax = value;
        }

        public int IntervalNextPageMin
        {
            get => intervalNextPageMin;
            set => intervalNextPageMin = value;
        }

        public int IntervalNextPageMax
        {
            get => intervalNextPageMax;
            set => intervalNextPageMax = value;
        }

        public int IntervalDetailMin
        {
            get => intervalDetailMin;
            set => intervalDetailMin = value;
        }

        public int IntervalDetailMax
        {
            get => intervalDetailMax;
            set => intervalDetailMax = value;
        }

        public string FilterUrls
        {
            get => filterUrls;
            set => filterUrls = value;
        }

        public AppSettings()
        {
            // Each of the five chars comes from XORing two integer constants. The concatenated
            // string and the integer are passed to Module1.SERT, and PhoneFormat keeps the
            // returned value unchanged.
            PhoneFormat = Module1.SERT(
                        (
                            $"{(char) (879980792 ^ 879980822)}{(char) (767166674 ^ 767166608)}" +
                            $"{(char) (445572775 ^ 445572838)}{(char) (602955291 ^ 602955331)}" +
                            $"{(char) (283360704 ^ 283360766)}"),
                        1402679178);
            // FilterPhoneInitial is also the SERT result for the single-character literal and the
            // integer given.
            FilterPhoneInitial = Module1.SERT("흨", 1797707601);
            // Username and Password start as empty strings rather than null, so reading them
            // before they are assigned yields "" and not null.
            Username = "";
            Password = "";
            // A number XORed with itself is 0, and 0 != 0 is false, so IsSaveOnlyHasPhone starts
            // false.
            IsSaveOnlyHasPhone = (1988579687 ^ 1988579687) != 0;
            // Every interval pair defaults to 1 and 5. Nothing in this class keeps a Min at or
            // below its Max, so a later setter can invert a pair without any error here.
            IntervalListMin = 1;
            IntervalListMax = 5;
            IntervalNextPageMin = 1;
            IntervalNextPageMax = 5;
            IntervalDetailMin = 1;
            IntervalDetailMax = 5;

            // FilterUrls takes the value SERT returns for the long literal and the integer, stored
            // as one string.
            FilterUrls = Module1.SERT(
                "↲↱↽⇾↾↢⇽↴↱↤↱⇾↾↵↤↬↳↢↹↤↵↿⇾↳↿↽↬↴↿↥↲↼↵↳↼↹↳↻⇾↾↵↤↬↶↱↳↵↲↿↿↻⇾↾↵↤↬↶↳↷⇽↱↠↹⇾↵↨↠↿↾↵↱⇾↳↿↽↬↷↿↿↷↼↵⇽↱↾↱↼↩↤↹↳↣⇾↳↿↽↬↷↿↿↷↼↵↱↴↣↵↢↦↹↳↵↣⇾↳↿↽↬↷↿↿↷↼↵↣↩↾↴↹↳↱↤↹↿↾⇾↳↿↽↬↷↿↿↷↼↵↥↣↵↢↳↿↾↤↵↾↤⇾↳↿↽↬↷↣↤↱↤↹↳⇾↳↿↽↬↽↷↹↴⇾↳↿↽↬↤↹↻↤↿↻⇾↳↿↽↬↤↢↱↳↻↹↾↷⇾↙↾↴↿↾↵↤↧↿↢↻⇽↣↤⇾↳↿↽↬↧↪↢↻↤⇾↳↿↽",
                1990730192);
        }
    }
}
