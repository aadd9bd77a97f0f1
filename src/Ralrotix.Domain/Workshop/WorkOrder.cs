/*
 * Numbered work order with editable vehicle and description text.
 */
namespace Ralrotix.Domain.Workshop;

public class WorkOrder
{
    public int Number { get; init; }
    public string Vehicle { get; set; } = "";
    public string Description { get; set; } = "";
}
