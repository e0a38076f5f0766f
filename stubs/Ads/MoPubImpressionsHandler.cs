// Stand-in for the MoPub impression listener (ad service): a plain stand-in. No ad network runs;
// an impression reaches the listeners only when the host or a test calls RaiseImpression.
using System;

/// <summary>
/// Passes ad impressions, as text, to a callback.
/// </summary>
public class MoPubImpressionsHandler
{
    private static Action<string> listeners;

    /// <summary>
    /// Keeps the callback; it gets every later impression.
    /// </summary>
    public void listen(Action<string> callback)
    {
        listeners += callback;
    }

    /// <summary>
    /// Host entry point: gives an impression to every kept callback.
    /// </summary>
    public static void RaiseImpression(string impression)
    {
        listeners?.Invoke(impression);
    }
}
