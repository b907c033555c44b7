using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayerTests
{
    static string Run(Action action)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        action();
        return output.ToString();
    }

    static GameObject Copy(string side) => GameObject.scene.Last(g => g.name == "SimplePlayer " + side);

    static int ControlsOff(string side) => Copy(side).components.Count(c => c is Behaviour { enabled: false });

    [Fact]
    public void ConnectingSpawnsTheClientsNamedCopy()
    {
        Assert.Contains("HookSetName", Run(() => Program.Start()));
        Assert.Equal("SimplePlayer", Copy("(client)").GetComponent<Avatar>().playerName);
    }
}
