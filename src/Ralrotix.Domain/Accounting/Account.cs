/*
 * Chart-of-accounts entry; Parent holds the parent's code and is null at the top level.
 */
namespace Ralrotix.Domain.Accounting;

public record Account(string Code, string Name, string? Parent);
