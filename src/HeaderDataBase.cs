/*
 * Runs base processing, then subclass lookups for addresses, the Afms pair and the invoice number,
 * storing the last two; IsAfmValid checks a nine-digit check digit.
 */
namespace com.bratanix {
    public abstract class HeaderDataBase : BaseData {
        public (string, string) Afms;
        public string InvNum;

        protected abstract void FindAddresses();
        protected abstract (string, string) FindAfms();
        protected abstract string FindInvNum();

        public override void Process(BaseData b = null) {
            base.Process(b);
            // Subclass hooks run in this fixed order after base.Process.
            FindAddresses();
            Afms = FindAfms();
            InvNum = FindInvNum();
        }

        /// <summary>
        /// Greek tax number: nine digits, the ninth is the weighted sum of the first eight mod 11 mod 10.
        /// </summary>
        protected bool IsAfmValid(string afm) {
            if (afm.Length != 9)
                return false;
            int sum = 0;
            for (int i = 0; i < 9; i++) {
                if (!char.IsAsciiDigit(afm[i]))
                    return false;
                if (i < 8)
                    sum += (afm[i] - '0') << (8 - i);
            }
            return sum % 11 % 10 == afm[8] - '0';
        }
    }
}
