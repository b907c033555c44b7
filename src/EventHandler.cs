using UnityEngine;

public static class EventHandler
{
    /// <summary>
    /// Parameterless callback signature for OnStartClient subscribers.
    /// </summary>
    public delegate void Client();

    public static event Client OnStartClient;
}
