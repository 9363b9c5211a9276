// Helpers for the tests: a new run of the game through the example's scenes and actions.
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
    /// <summary>A new run of the game with these actions played; each must be taken without a host error.</summary>
    public static Game Start(params string[] actions) => new Game().Then(actions);

    public static Game Then(this Game game, params string[] actions)
    {
        foreach (var action in actions)
        {
            var reply = game.Do(action);
            Assert.False(reply != null && reply.StartsWith("error"), action + ": " + reply);
        }
        return game;
    }

    /// <summary>From the menu or a race: NextCode's first button reloads level 2, and the player wins it.</summary>
    public static Game WinLevel2(this Game game) =>
        game.Then("click NextCode.N1", "wait 0.4", "enter StartPoint Player", "wait 1.1", "enter FinishPoint Player");

    /// <summary>Level 2, reached from the menu by NextCode, on the frame its scripts start.</summary>
    public static Game Race(params string[] actions) => Start("wait 0.2", "click NextCode.N1", "wait 0.1", "wait 0.034").Then(actions);

    /// <summary>From the level select, once RestartCode is done: a level picked and started, until its root is shown.</summary>
    public static Game Level(this Game game, int level) =>
        game.Then("wait 2.2", "click SelectLevel.Level" + level, "click SelectLevel.StartRace", "wait 1.6");

    /// <summary>The menu, then the garage.</summary>
    public static Game Garage(this Game game) => game.Then("wait 0.2", "click GameQuit.Garage", "wait 0.2");

    /// <summary>Waits out a delay and checks that the scene loads at its end and not a frame before.</summary>
    public static void LoadsAfter(this Game game, string scene, float seconds)
    {
        int loads = Engine.Log.Count(l => l == "scene " + scene + " loaded");
        game.Then("wait " + (seconds - 0.02f).ToString(System.Globalization.CultureInfo.InvariantCulture));
        Assert.Equal(loads, Engine.Log.Count(l => l == "scene " + scene + " loaded"));
        game.Then("wait 0.04");
        Assert.Equal(loads + 1, Engine.Log.Count(l => l == "scene " + scene + " loaded"));
    }

    /// <summary>The value that "show" prints for a path.</summary>
    public static string Value(this Game game, string path) => game.Do("show " + path).Split(" = ", 2)[1];

    /// <summary>The first script of that type on an active object, as the example's actions find it.</summary>
    public static T Active<T>() where T : Component => (T)Object.FindObjectOfType(typeof(T)) ?? throw new System.InvalidOperationException("no active " + typeof(T).Name);

    /// <summary>Whether the first object of that name in the scene is switched on.</summary>
    public static bool On(string name) => Engine.Objects.First(o => o.name == name).activeSelf;

    /// <summary>The log lines written since a mark taken with Mark().</summary>
    public static string[] Since(int mark) => Engine.Log.Skip(mark).ToArray();

    public static int Mark() => Engine.Log.Count;
}
