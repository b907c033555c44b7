// Stand-in for the Mirror networking library: the server and one client in this process, joined without a transport.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Mirror
{
    public interface NetworkMessage { }

    public class SyncVarAttribute : Attribute { public string hook; }

    public class NetworkConnectionToClient { }

    public class NetworkBehaviour : MonoBehaviour
    {
        public bool isLocalPlayer;
        public virtual void OnStartClient() { }
        public virtual void OnStartLocalPlayer() { }
    }

    public class NetworkManager : MonoBehaviour
    {
        public virtual void OnStartServer() { }
        public virtual void OnStartClient() { }
        public virtual void OnClientConnect() { }
        public void StartServer() => OnStartServer();

        public void StartClient()
        {
            OnStartClient();
            OnClientConnect();
        }
    }

    public class NetworkAnimator : NetworkBehaviour
    {
        public Animator animator;
        internal NetworkAnimator other;

        public void SetTrigger(string name) => other.animator.SetTrigger(name);
        public void ResetTrigger(string name) => other.animator.ResetTrigger(name);
    }

    public static class NetworkServer
    {
        internal static readonly Dictionary<Type, Delegate> handlers = new Dictionary<Type, Delegate>();

        public static void RegisterHandler<T>(Action<NetworkConnectionToClient, T> handler) where T : NetworkMessage => handlers[typeof(T)] = handler;

        public static void AddPlayerForConnection(NetworkConnectionToClient conn, GameObject player)
        {
            if (!NetworkClient.prefabs.TryGetValue(player.name, out var prefab))
            {
                Debug.LogError("No prefab registered for " + player.name);
                return;
            }
            var copy = GameObject.Instantiate(prefab);
            player.name += " (server)";
            copy.name += " (client)";
            var behaviours = copy.components.OfType<NetworkBehaviour>().ToList();
            foreach (var (from, to) in player.components.OfType<NetworkBehaviour>().Zip(behaviours))
            {
                foreach (var f in to.GetType().GetFields())
                {
                    var sync = f.GetCustomAttribute<SyncVarAttribute>();
                    if (sync == null) continue;
                    object old = f.GetValue(to), value = f.GetValue(from);
                    f.SetValue(to, value);
                    if (sync.hook != null && !Equals(old, value))
                        to.GetType().GetMethod(sync.hook, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(to, new[] { old, value });
                }
                if (to is NetworkAnimator a) (a.other, ((NetworkAnimator)from).other) = ((NetworkAnimator)from, a);
                to.isLocalPlayer = true;
            }
            behaviours.ForEach(b => b.OnStartClient());
            behaviours.ForEach(b => b.OnStartLocalPlayer());
        }
    }

    public static class NetworkClient
    {
        internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        public static void RegisterPrefab(GameObject prefab) => prefabs[prefab.name] = prefab;

        public static void Send<T>(T message) where T : NetworkMessage
        {
            if (NetworkServer.handlers.TryGetValue(typeof(T), out var handler)) handler.DynamicInvoke(new NetworkConnectionToClient(), message);
            else Debug.LogWarning("No handler for " + typeof(T));
        }
    }
}
