// The start: plays the engine's part, building the scene and the player prefab, then a frame for each line of input.
using System;
using System.Linq;
using System.Reflection;
using Mirror;
using UnityEngine;

public static class Program
{
    // Builds the scene, moreSlots after the prefab in avatarSpwan, and starts server and client.
    public static void Start(params GameObject[] moreSlots)
    {
        new GameObject("Checker").AddComponent<Checker>();
        var prefab = new GameObject("SimplePlayer", false);
        prefab.children.Add(new GameObject("Camera", false) { activeSelf = false });
        prefab.AddComponent<Avatar>();
        prefab.AddComponent<AnimationTest>();
        var networkAnimator = prefab.AddComponent<NetworkAnimator>();
        networkAnimator.animator = prefab.AddComponent<Animator>();
        prefab.AddComponent<CustomShooterMeleeInput>().networkAnimator = networkAnimator;
        var test = prefab.AddComponent<Test>();
        foreach (var f in typeof(Test).GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
        {
            var value = f.FieldType == typeof(GameObject) ? (object)prefab.children[0] : prefab.components.Find(f.FieldType.IsInstanceOfType) ?? prefab.AddComponent(f.FieldType);
            if (value is Behaviour control) control.enabled = false;
            f.SetValue(test, value);
        }
        var manager = new GameObject("NetworkManager") { activeSelf = false };
        var network = manager.AddComponent<CustomNetworkManager>();
        network.avatarSpwan = moreSlots.Prepend(prefab).ToList();
        manager.SetActive(true);
        network.StartServer();
        network.StartClient();
    }

    static void Main()
    {
        Start();
        for (string line; (line = Console.ReadLine()) != null;)
            Input.Frame(line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(Enum.Parse<KeyCode>).ToArray());
    }
}
