/*
 * xUnit tests that read a sample invoice file, or text written to a temp file, through Invoice.
 * They check the header tax numbers, item fields and footer totals, and that UTF-8 and
 * windows-1253 input parse alike.
 */
using System.IO;
using System.Linq;
using System.Text;
using com.bratanix;
using Xunit;

public class InvoiceTests {
    const string Sample = "invoice.txt";

    static Invoice Read(string path, string encoding = null) {
        var invoice = encoding == null ? new Invoice() : new Invoice(encoding);
        invoice.Read(path);
        return invoice;
    }

    static Invoice ReadText(string text) {
        var path = Path.GetTempFileName();
        // WriteAllText with no encoding writes UTF-8 without a byte-order mark.
        File.WriteAllText(path, text);
        return Read(path);
    }

    [Fact]
    public void ReadsUtf8AndNamedEncodingAlike() {
        var utf8 = Read(Sample);
        var path = Path.GetTempFileName();
        // Re-encodes the same sample text into the Greek code page, so only the encoding differs
        // between the two reads.
        File.WriteAllText(path, File.ReadAllText(Sample), Encoding.GetEncoding("windows-1253"));
        var greek = Read(path, "windows-1253");

        Assert.Equal(utf8.Header.Afms, greek.Header.Afms);
        Assert.Equal(utf8.Packets.Select(p => p.Data.description), greek.Packets.Select(p => p.Data.description));
        Assert.Equal(utf8.Packets.Select(p => p.Data.finalvalue), greek.Packets.Select(p => p.Data.finalvalue));
        Assert.Equal((utf8.Footer.Discount, utf8.Footer.NetValue, utf8.Footer.GrandTotal),
            (greek.Footer.Discount, greek.Footer.NetValue, greek.Footer.GrandTotal));
    }

    [Fact]
    public void HeaderTakesTaxNumbersWithValidCheckDigit() {
        // 801234500: the weighted sum mod 11 is 10, so the check digit is 0.
        Assert.Equal(("801234500", "998877666"), Read(Sample).Header.Afms);
        // Changing the last digit of the valid 801234500 breaks its check digit, so that line
        // yields null while the second number still parses.
        Assert.Equal((null, "998877666"), ReadText("Α.Φ.Μ. 801234501\nΑ.Φ.Μ.: 998877666\n").Header.Afms);
    }

    [Fact]
    public void ItemLinesGiveEveryField() {
        var invoice = Read(Sample);
        Assert.Equal(2, invoice.Packets.Count);
        var a = invoice.Packets[0].Data;
        Assert.Equal(("A100", "ΒΙΔΑ ΓΑΛΒΑΝΙΖΕ 8MM ΣΥΣΚΕΥΑΣΙΑ 100 ΤΕΜΑΧΙΩΝ", "ΚΙΒ"), (a.code, a.description, a.unit));
        // For the first item 3 x 10 = 30, and 10% of 30 = 3 comes off, giving 27.
        Assert.Equal(new[] { 3m, 10m, 10m, 3m, 27m, 24m }, new[] { a.quantity, a.price, a.discountper, a.discount, a.finalvalue, a.vatperc });
        var b = invoice.Packets[1].Data;
        // 2 x 5.5 = 11 with no discount.
        Assert.Equal(("B200", "ΠΑΞΙΜΑΔΙ", 2m, 5.5m, 0m, 11m, 13m), (b.code, b.description, b.quantity, b.price, b.discount, b.finalvalue, b.vatperc));
        // Seven words, or eight without the trailing %, make no item.
        Assert.Empty(ReadText("A1 1 ΤΕΜ 1.00 0% 1.00 24%\nA1 X 1 ΤΕΜ 1.00 0% 1.00 24\n").Packets);
        // A continuation line that ends in % is description too.
        Assert.Equal("X 100%", ReadText("A1 X 1 ΤΕΜ 1.00 0% 1.00 24%\n100%\nA2 Y 1 ΤΕΜ 1.00 0% 1.00 24%\n").Packets[0].Data.description);
    }

    [Fact]
    public void FooterGivesDiscountNetValueAndLastLoneNumber() {
        var footer = Read(Sample).Footer;
        // The expected totals agree with the items: discount 3 + 0 = 3, net 27 + 11 = 38, and 27 x
        // 1.24 + 11 x 1.13 = 33.48 + 12.43 = 45.91.
        Assert.Equal((3m, 38m, 45.91m), (footer.Discount, footer.NetValue, footer.GrandTotal));
    }
}
