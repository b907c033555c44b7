using UnityEngine;

public static class EventHandler
{
    /// <summary>
    /// Parameterless callback signature for OnStartClient subscribers.
    /// </summary>
    public delegate void Client();

    public static event Client OnStartClient;

    /// <summary>
    /// Raises OnStartClient; CustomNetworkManager calls it when the client starts.
    /// </summary>
    public static void StartClient()
    {
        OnStartClient?.Invoke();
    }
}
