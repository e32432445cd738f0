/*
 * Parses the invoice footer for the ICAD method using en-US number rules. After the base
 * processing, it takes the grand total from the last single-word line that parses as a number.
 * FindNetValue reads the discount and net value from the last word of lines that carry the
 * matching label.
 */
using System.Globalization;
using com.bratanix.Properties;

namespace com.bratanix {
    sealed class FooterData : FooterDataBase {
        public override Method Method { get { return Method.ICAD; } }

        /// <summary>
        /// Both returned cultures are en-US, so amounts use a dot for decimals and a comma for
        /// thousands.
        /// </summary>
        protected override CultureInfo[] GetCult() {
            CultureInfo en = CultureInfo.GetCultureInfo("en-US");
            return new[] { en, en };
        }

        public override void Process(BaseData b = null) {
            base.Process(b);
            // Scanning runs backwards and returns on the first hit, so the last numeric
            // single-word line wins; for example, "1,234.50" gives 1234.50.
            for (int j = wordsList.Count - 1; j >= 0; j--) {
                decimal dtemp;
                if (wordsList[j].Length == 1)
                    if (decimal.TryParse(wordsList[j][0], NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, cult, out dtemp)) {
                        GrandTotal = dtemp;
                        return;
                    }
            }
        }

        protected override void FindNetValue() {
            for (int i = 0; i < lines.Count; i++) {
                decimal dtemp;
                // The two checks are independent, so a later labelled line overwrites an earlier
                // value, and one line containing both labels would set both.
                if (lines[i].Contains(Resources.DISCOUNT) &&
                    decimal.TryParse(wordsList[i][wordsList[i].Length - 1],
                        NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, cult, out dtemp))
                    Discount = dtemp;
                if (lines[i].Contains(Resources.NETVALUE) &&
                    decimal.TryParse(wordsList[i][wordsList[i].Length - 1],
                        NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, cult, out dtemp))
                    NetValue = dtemp;
            }
        }

        protected override string GetEPattern() {
            return string.Empty;
        }
    }
}
