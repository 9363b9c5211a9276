// The host's part of the game: where Unity and the phone would, it starts the game, runs the frames,
// and turns the player's actions into taps, typing, slider moves and collisions.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

/// <summary>
/// Each instance is one run of the game; Do turns one line of text into an action and reaches the
/// scripts' members by reflection.
/// </summary>
public sealed class Game
{
    const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
    static readonly Assembly Scripts = typeof(GameStart).Assembly;

    /// <summary>Starts a new run of the game, with nothing saved, at scene "Loading".</summary>
    public Game(Action<string> screen = null)
    {
        // Reset has to come first, because it drops every Logged handler and every registered
        // scene that the next lines set up again.
        Engine.Reset();
        // Static fields of the scripts would otherwise keep their values from an earlier run in
        // the same process. Each mutable one goes back to its default: 0 or false for value types,
        // null for the rest. Const and readonly statics are left alone.
        foreach (var field in Scripts.GetTypes().SelectMany(t => t.GetFields(Any & ~BindingFlags.Instance)).Where(f => !f.IsLiteral && !f.IsInitOnly))
            field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
        if (screen != null)
            Engine.Logged += screen;
        Scenes.Register();
        // The load happens at once, so the first scene's active scripts are already awake when the
        // constructor returns.
        Engine.LoadScene("Loading");
    }

    public bool Over { get; private set; }

    /// <summary>Plays one action; returns what the host has to say about it, if anything.</summary>
    public string Do(string line)
    {
        var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return null;
        try
        {
            var reply = Act(words, line.Trim());
            // Over never goes back to false. It is set by "quit", or here once a script has asked
            // the engine to quit.
            Over |= Engine.QuitRequested;
            return reply;
        }
        catch (Exception e)
        {
            // Only the host's own failures come back as the reply, such as a missing word, a bad
            // number or an unknown script. Exceptions in methods run through Engine.Call are
            // logged by it instead.
            return "error: " + e.Message;
        }
    }

    string Act(string[] words, string line)
    {
        switch (words[0])
        {
            case "click":
                var (script, name) = Split(words[1]);
                var target = Find(script);
                // Overloads with this name make GetMethod throw AmbiguousMatchException, which
                // also ends up as an error reply.
                var method = target.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance) ?? throw new ArgumentException(script + " has no button method " + name);
                // The words after the member fill the parameters in order, converted with the
                // invariant culture. For Go(int n, bool b = true), "click S.Go 3" passes 3 and
                // true, and any extra words are ignored.
                var args = method.GetParameters().Select((p, i) => words.Length > 2 + i ? Convert.ChangeType(words[2 + i], p.ParameterType, CultureInfo.InvariantCulture)
                    : p.HasDefaultValue ? p.DefaultValue : throw new ArgumentException(name + " takes " + p.Name)).ToArray();
                Engine.Call(target, method, args);
                return null;
            case "type":
                // Splitting into at most three parts keeps the rest of the line whole, so "type
                // S.name Ann Lee" sets "Ann Lee". With no text, the field is emptied.
                Field<InputField>(words[1]).text = line.Split(' ', 3).ElementAtOrDefault(2) ?? "";
                return null;
            case "slide":
                Field<Slider>(words[1]).value = float.Parse(words[2], CultureInfo.InvariantCulture);
                return null;
            case "enter":
            case "stay":
            case "exit":
                var trigger = Find(words[1]);
                var other = Tagged(words[2]).GetComponent<Collider>() ?? throw new ArgumentException(words[2] + " has no collider");
                var message = "OnTrigger" + char.ToUpper(words[0][0]) + words[0].Substring(1);
                // The message goes to the scripts on the first active object that has the named
                // script, and the tagged object's collider is the other party.
                return Engine.Trigger(message, trigger, other) ? null : "the trigger of " + words[1] + " is off";
            case "move":
                // Only the position changes: nothing is sent, so crossing a point needs its own
                // "enter".
                Tagged(words[1]).transform.position = new Vector3(Number(words[2]), Number(words[3]), Number(words[4]));
                return null;
            case "wait":
                // At 60 frames a second, "wait 0.5" runs 30 frames, and "wait 0.001" rounds to
                // none.
                Engine.Run(Number(words[1]));
                return null;
            case "online":
                Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
                return null;
            case "offline":
                Application.internetReachability = NetworkReachability.NotReachable;
                return null;
            case "install":
                Engine.InstalledPackages.Add(words[1]);
                return null;
            case "ad":
                Advertisement.NextResult = words[1] switch
                {
                    "finish" => ShowResult.Finished,
                    "skip" => ShowResult.Skipped,
                    "fail" => ShowResult.Failed,
                    _ => throw new ArgumentException("ad takes finish, skip or fail"),
                };
                return null;
            case "show":
                return words[1] + " = " + Format(Show(words[1]));
            case "prefs":
                return string.Join(Environment.NewLine, PlayerPrefs.Entries.Select(p => p.Key + " = " + Format(p.Value)));
            case "quit":
                Over = true;
                return null;
            default:
                throw new ArgumentException("no action " + words[0]);
        }
    }

    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    static (string, string) Split(string spec)
    {
        int dot = spec.IndexOf('.');
        if (dot < 0)
            throw new ArgumentException("say Script.member: " + spec);
        return (spec.Substring(0, dot), spec.Substring(dot + 1));
    }

    static Type ScriptType(string name) => Scripts.GetType(name) ?? throw new ArgumentException("no script " + name);

    /// <summary>The first script of that name on an active object.</summary>
    static MonoBehaviour Find(string script)
    {
        return (MonoBehaviour)UnityEngine.Object.FindObjectOfType(ScriptType(script)) ?? throw new ArgumentException("no active " + script + " in the scene");
    }

    static GameObject Tagged(string tag) =>
        GameObject.FindGameObjectWithTag(tag) ?? throw new ArgumentException("no active object tagged " + tag);

    static T Field<T>(string spec)
    {
        var (script, name) = Split(spec);
        var field = ScriptType(script).GetField(name, Any) ?? throw new ArgumentException(script + " has no field " + name);
        // The script's own reference is returned, so setting text or value on it changes what the
        // script sees. A field of another type fails the cast.
        return (T)field.GetValue(Find(script));
    }

    /// <summary>Reads Script.field, then a member or an index at each further dot.</summary>
    static object Show(string path)
    {
        var parts = path.Split('.');
        var type = ScriptType(parts[0]);
        object value = null;
        for (int i = 1; i < parts.Length; i++)
        {
            // Numbers index only after the first member, since the part after the script name must
            // be a field or property. "S.list.2" gives the third element of list.
            if (i > 1 && int.TryParse(parts[i], out int index))
            {
                value = ((IList)value)[index];
                continue;
            }
            // Later members are looked up on the runtime type of the value so far, so members of a
            // subclass can be reached.
            var owner = i == 1 ? type : value?.GetType() ?? throw new ArgumentException(string.Join(".", parts.Take(i)) + " is null");
            var member = owner.GetField(parts[i], Any) ?? (MemberInfo)owner.GetProperty(parts[i], Any) ?? throw new ArgumentException(owner.Name + " has no member " + parts[i]);
            bool isStatic = member is FieldInfo f ? f.IsStatic : ((PropertyInfo)member).GetMethod.IsStatic;
            // Find is needed only for an instance member at the first step. A static member reads
            // with a null target, so it works even when no such script is active.
            var from = isStatic ? null : i == 1 ? Find(parts[0]) : value;
            value = member is FieldInfo field ? field.GetValue(from) : ((PropertyInfo)member).GetValue(from);
        }
        return value;
    }

    /// <summary>
    /// The order of the cases matters: a destroyed Unity object prints null before its type is
    /// tested, and string is matched before IEnumerable so text is not listed as characters.
    /// Numbers print with the invariant culture, as 2.5 rather than 2,5.
    /// </summary>
    static string Format(object value) => value switch
    {
        null => "null",
        UnityEngine.Object o when !o => "null",
        GameObject go => go.name + (go.activeSelf ? " (on)" : " (off)"),
        Text text => "\"" + text.text + "\"",
        Behaviour b => b.name + (b.enabled ? " (enabled)" : " (disabled)"),
        string s => "\"" + s + "\"",
        IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
        IEnumerable e => "[" + string.Join(", ", e.Cast<object>().Select(Format)) + "]",
        _ => value.ToString(),
    };
}
