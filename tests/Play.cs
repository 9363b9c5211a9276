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

    /// <summary>The value that "show" prints for a path.</summary>
    public static string Value(this Game game, string path) => game.Do("show " + path).Split(" = ", 2)[1];

    /// <summary>The log lines written since a mark taken with Mark().</summary>
    public static string[] Since(int mark) => Engine.Log.Skip(mark).ToArray();

    public static int Mark() => Engine.Log.Count;
}
