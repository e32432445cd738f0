/*
 * Clears error only for lines of at least eight words that end with a percent sign.
 */
namespace com.bratanix {
    sealed class LineData : LineDataBase {
        public override Method Method { get { return Method.ICAD; } }

        public LineData(string line) : base(line) {
            int len = words.Length;
            if (len >= 8 && line.EndsWith("%"))
                error = false;
        }
    }
}
