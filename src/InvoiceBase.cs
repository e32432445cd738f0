/*
 * Splits an invoice text file into a header, one packet per item line and a footer, then processes
 * them in that order. GetLineData decides which lines are items. MakeChildren must create Header,
 * an empty Packets list and Footer before the loop uses them.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace com.bratanix {
    public abstract class InvoiceBase {
        readonly Encoding encoding;
        public HeaderDataBase Header { get; protected set; }
        public List<PacketBase> Packets { get; protected set; }
        public FooterDataBase Footer { get; protected set; }
        protected abstract Method Method { get; }

        protected InvoiceBase(string encoding) {
            // Registering the code-pages provider lets Encoding.GetEncoding resolve names such as
            // windows-1253 on .NET Core.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            this.encoding = encoding == null ? Encoding.UTF8 : Encoding.GetEncoding(encoding);
        }

        public abstract LineDataBase GetLineData(string line);
        public abstract PacketBase GetPacket(LineDataBase result);
        protected abstract void MakeChildren();

        /// <summary>
        /// Lines before the first item go to the header, lines after an item to its packet until
        /// the next item, and lines after the last item to the footer.
        /// </summary>
        public void Read(string path) {
            MakeChildren();
            var rest = new List<string>();
            foreach (var line in File.ReadLines(path, encoding)) {
                LineDataBase result = GetLineData(line);
                if (result.error) {
                    (Packets.Count == 0 ? Header.lines : rest).Add(line);
                    continue;
                }
                // Lines held since the previous item go to that packet before the new one starts;
                // for example, item, two notes, item leaves the first packet with three lines.
                if (Packets.Count > 0)
                    Packets[Packets.Count - 1].lines.AddRange(rest);
                rest.Clear();
                Packets.Add(GetPacket(result));
            }
            // With no item lines, every line went to Header, rest is empty and the footer gets
            // none.
            Footer.lines.AddRange(rest);
            Header.Process();
            foreach (var packet in Packets)
                packet.Process();
            Footer.Process();
        }
    }
}
