/*
 * Reads the invoice file named by the first argument and prints its two header tax numbers, one
 * line per item, and the footer totals.
 */
using System;
using com.bratanix;

if (args.Length == 0) {
    Console.WriteLine("usage: example <invoice file> [encoding]");
    return;
}
// A second argument is passed to Invoice as an encoding name.
var invoice = args.Length > 1 ? new Invoice(args[1]) : new Invoice();
invoice.Read(args[0]);
Console.WriteLine($"Α.Φ.Μ.: {invoice.Header.Afms.Item1} {invoice.Header.Afms.Item2}");
foreach (var packet in invoice.Packets) {
    var d = packet.Data;
    Console.WriteLine($"{d.code} | {d.description} | {d.quantity} {d.unit} x {d.price} | {d.discountper}% = {d.discount} | {d.finalvalue} | ΦΠΑ {d.vatperc}%");
}
Console.WriteLine($"ΕΚΠΤΩΣΗ {invoice.Footer.Discount} ΚΑΘΑΡΗ ΑΞΙΑ {invoice.Footer.NetValue} ΣΥΝΟΛΟ {invoice.Footer.GrandTotal}");
