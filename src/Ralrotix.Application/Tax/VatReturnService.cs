/*
 * Builds a VAT return from invoices dated within the period, splits their lines into
 * standard-rated (rate above zero) and zero-rated, and pairs the result with ledger balances of
 * the output (201) and input (103) VAT accounts over the same dates.
 */
using Ralrotix.Application.Common;

namespace Ralrotix.Application.Tax;

public class VatReturnService(Store store)
{
    public VatReturnReport Build(DateTime from, DateTime to, string? taxNumber)
    {
        // Both ends compare by date only, so an invoice at any time on to's date is included.
        var lines = store.Invoices.Where(i => i.Date.Date >= from.Date && i.Date.Date <= to.Date).SelectMany(i => i.Lines).ToList();
        var standard = lines.Where(l => l.Product.VatRate > 0).ToList();
        var amount = standard.Sum(l => l.Amount);
        var vat = standard.Sum(l => l.Vat);
        var zero = lines.Where(l => l.Product.VatRate == 0).Sum(l => l.Amount);
        VatReturnBox[] boxes =
        [
            new(1, "المبيعات الخاضعة للنسبة الأساسية", amount, 0, vat, false),
            new(3, "المبيعات المحلية الخاضعة للنسبة الصفرية", zero, 0, 0, false),
            new(6, "إجمالي المبيعات", amount + zero, 0, vat, true),
            new(13, "إجمالي ضريبة القيمة المضافة المستحقة عن الفترة الحالية", 0, 0, vat, true),
        ];
        // Output VAT sits as a credit, so Balance returns it negative and it is negated: a 15.00
        // credit gives -15.00 and is reported as 15.00.
        return new(from, to, taxNumber, boxes, -store.Balance("201", from, to), store.Balance("103", from, to));
    }
}
