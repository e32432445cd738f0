/*
 * Parses one ICAD packet into item fields. Item lines give code, quantity, unit, price, discount
 * percent, final value and VAT percent at fixed positions counted from the end. All other words
 * are joined into the description.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace com.bratanix { // Συσκευασία
    sealed class Packet : PacketBase {
        public Packet(LineDataBase result) : base(result) { }

        public override void Process() {
            var cult = CultureInfo.GetCultureInfo("en-US");
            List<string> list = new List<string>();
            decimal dtemp;
            const NumberStyles styles = NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands;
            foreach (var line in lines) {
                var trimmedl = line.Trim();
                var words = trimmedl.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                var len = words.Length;
                // Lines without a trailing percent, or with fewer than the eight words of an item
                // line, are continuation text and go straight into the description.
                if (!trimmedl.EndsWith("%") || len < 8)
                    for (int j = 0; j < len; j++) {
                        list.Add(words[j]);
                    }
                else
                    if (decimal.TryParse(words[len - 2], styles, cult, out dtemp)) {
                        Data.finalvalue = dtemp;
                        if (decimal.TryParse(words[len - 4], styles, cult, out dtemp)) {
                            Data.price = dtemp;
                            if (decimal.TryParse(words[len - 6], styles, cult, out dtemp)) {
                                Data.quantity = dtemp;
                                if (decimal.TryParse(words[len - 1].Replace("%", String.Empty), styles, cult, out dtemp)) {
                                    Data.vatperc = dtemp;
                                    if (decimal.TryParse(words[len - 3].Replace("%", String.Empty), styles, cult, out dtemp)) {
                                        Data.discountper = dtemp;
                                        // The discount amount is derived rather than read: 10 ×
                                        // 2.50 − 23.75 = 1.25.
                                        Data.discount = Data.quantity * Data.price - Data.finalvalue;
                                        Data.unit = words[len - 5];

                                        Data.code = words[0];
                                        for (int j = 1; j < len - 6; j++) {
                                            list.Add(words[j]);
                                        }
                                    }
                                }
                            }
                        }
                    }
            }
            // Description words from every line are joined in order, while several item lines
            // would overwrite each other's numeric fields.
            Data.description = string.Join(" ", list);
        }
    }
}
