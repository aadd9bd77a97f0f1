/*
 * Posts a sale: builds a numbered invoice from the lines, checks that the payment split equals its
 * total, stores it, and records a journal entry that debits cash (101) and bank (102) and credits
 * sales (401) and output VAT (201).
 */
using Ralrotix.Application.Common;

namespace Ralrotix.Application.Sales;

public class SalesService(Store store)
{
    public Invoice Post(IEnumerable<ProductLine> lines, decimal cash, decimal card)
    {
        // The number is the invoice count plus one, so it stays sequential only while invoices are
        // added and never removed.
        var invoice = new Invoice { Number = store.Invoices.Count + 1, Date = DateTime.Now, Lines = lines.ToList() };
        if (invoice.Lines.Count == 0)
            throw new InvalidOperationException("لا توجد أصناف");
        // Exact decimal equality: a payment that is off by 0.01 throws before anything is stored.
        if (cash + card != invoice.Total)
            throw new InvalidOperationException("المدفوع لا يساوي الإجمالي");
        store.Invoices.Add(invoice);
        JournalLine[] entryLines =
        [
            new() { Account = "101", Debit = cash },
            new() { Account = "102", Debit = card },
            new() { Account = "401", Credit = invoice.Net },
            new() { Account = "201", Credit = invoice.Vat },
        ];
        store.Journal.Add(new JournalEntry
        {
            Number = store.Journal.Count + 1,
            Date = invoice.Date,
            Memo = $"فاتورة مبيعات رقم {invoice.Number}",
            Lines = entryLines.Where(l => l.Debit != 0 || l.Credit != 0).ToList(),
        });
        return invoice;
    }
}
