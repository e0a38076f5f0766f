// Stand-in for the MoPub impression listener (ad service): a plain stand-in. No ad network runs;
// an impression reaches the listeners only when the host or a test calls RaiseImpression.
using System;
using System.Collections.Generic;

/// <summary>
/// Passes ad impressions, as text, to a callback.
/// </summary>
public class MoPubImpressionsHandler
{
    private static readonly List<Action<string>> listeners = new List<Action<string>>();

    /// <summary>
    /// Keeps the callback; it gets every later impression.
    /// </summary>
    public void listen(Action<string> callback)
    {
        if (callback != null)
        {
            listeners.Add(callback);
        }
    }

    /// <summary>
    /// Host entry point: gives an impression to every kept callback.
    /// </summary>
    public static void RaiseImpression(string impression)
    {
        foreach (Action<string> listener in listeners.ToArray())
        {
            listener(impression);
        }
    }
}
