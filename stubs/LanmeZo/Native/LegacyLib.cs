/*
 * Stand-in for the renderer's legacy plant library: the control panel keeps one open and
 * disposes it when it closes.
 */
public class LegacyLib : System.IDisposable
{
    public void Dispose()
    {
        System.GC.SuppressFinalize(this);
    }
}
