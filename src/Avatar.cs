/*
 * Networked player name synced from server to clients; the hook only logs when it changes.
 */
using Mirror;
using UnityEngine;
using UnityEngine.Serialization;

public class Avatar : NetworkBehaviour
{
    [SyncVar(hook = nameof(HookSetName))]
    public string playerName = "";
    
    void HookSetName(string _old, string _new)
    {
        Debug.Log("HookSetName");
    }

}
