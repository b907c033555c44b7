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

    [Fact]
    public void OnlyTheLocalPlayerTurnsOnCameraAndControls()
    {
        Program.Start();
        Assert.True(Copy("(client)").children[0].activeSelf);
        Assert.Equal(0, ControlsOff("(client)"));
        Assert.False(Copy("(server)").children[0].activeSelf);
        Assert.Equal(12, ControlsOff("(server)"));
    }

    [Fact]
    public void SpaceMakesOnlyTheLocalPlayerJump()
    {
        Program.Start();
        Input.Frame(KeyCode.Space);
        Assert.Equal("JumpStart", Copy("(client)").GetComponent<Animator>().state);
        Assert.Null(Copy("(server)").GetComponent<Animator>().state);
    }

    [Fact]
    public void WeakAttackReachesTheServerAndResetAndRecoilClearIt()
    {
        Program.Start();
        var input = Copy("(client)").GetComponent<CustomShooterMeleeInput>();
        var server = Copy("(server)").GetComponent<Animator>();
        Input.Frame(KeyCode.Mouse0);
        Assert.Contains("WeakAttack", server.triggers);
        input.ResetAttackTriggers();
        Assert.Empty(server.triggers);
        Input.Frame(KeyCode.Mouse0);
        input.OnRecoil(0);
        Assert.Empty(server.triggers);
    }

    [Fact]
    public void StartClientRaisesOnStartClientOnce()
    {
        var calls = 0;
        EventHandler.Client handler = () => calls++;
        EventHandler.OnStartClient += handler;
        Program.Start();
        EventHandler.OnStartClient -= handler;
        Assert.Equal(1, calls);
    }

    [Fact]
    public void ASecondCheckerDestroysItselfAndAMissingOneLogs()
    {
        Program.Start();
        var first = Checker.Instance;
        var second = new GameObject("Checker").AddComponent<Checker>();
        Assert.DoesNotContain(second.gameObject, GameObject.scene);
        Assert.Same(first, Checker.Instance);
        GameObject.Destroy(first.gameObject);
        Assert.Contains("Checker is missing.", Run(() => Assert.Null(Checker.Instance)));
    }

    [Fact]
    public void ANullSlotInAvatarSpwanIsSkipped()
    {
        Assert.Contains("HookSetName", Run(() => Program.Start(new GameObject[] { null })));
    }
}
