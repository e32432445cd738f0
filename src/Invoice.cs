/*
 * Connects the ICAD header, line, packet and footer parsers to the shared invoice base.
 */
using System.Collections.Generic;

namespace com.bratanix {
    public sealed class Invoice : InvoiceBase {
        protected override Method Method { get { return Method.ICAD; } }

        public Invoice() : base(null) { }
        public Invoice(string encoding) : base(encoding) { }

        /// <summary>
        /// Trimming here keeps trailing spaces from hiding the final percent sign that LineData
        /// checks for.
        /// </summary>
        public override LineDataBase GetLineData(string line) {
            return new LineData(line.Trim());
        }

        public override PacketBase GetPacket(LineDataBase result) {
            return new Packet(result);
        }

        /// <summary>
        /// Packets starts empty, and the header and footer start fresh.
        /// </summary>
        protected override void MakeChildren() {
            Header = new HeaderData();
            Packets = new List<PacketBase>();
            Footer = new FooterData();
        }
    }
}
