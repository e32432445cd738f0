/*
 * Footer section base: Process takes the first culture from GetCult, splits the lines into words,
 * then calls FindNetValue to fill the totals.
 */
using System.Globalization;

namespace com.bratanix {
    public abstract class FooterDataBase : BaseData {
        protected CultureInfo cult;
        public decimal GrandTotal;
        public decimal Discount;
        public decimal NetValue;

        protected abstract CultureInfo[] GetCult();
        protected abstract void FindNetValue();
        protected abstract string GetEPattern();

        public override void Process(BaseData b = null) {
            cult = GetCult()[0];
            base.Process(b);
            // Runs last, when cult and wordsList are both set.
            FindNetValue();
        }
    }
}
