/*
 * Passes requests to open a named page with a context to Opened's subscribers; when there are
 * none, nothing happens.
 */
namespace Ralrotix.Desktop.Infrastructure;

public class Navigation
{
    public event Action<string, object>? Opened;

    public void Open(string page, object context) => Opened?.Invoke(page, context);
}
