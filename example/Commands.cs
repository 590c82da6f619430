/*
 * Runs one typed command per call to Run, playing the engine's part for the scene. Object names
 * are resolved by Find, contacts are checked by CanTouch before any message goes out, and show
 * prints state through reflection and Format. "frames N" runs its own frames. tap, drag, enter,
 * collide and click do their work outside a frame and then run exactly one frame, unless a name or
 * method is not found. show, failed lookups and unknown input run no frame.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

/// <summary>
/// The commands of the start: frames, input and contacts played as the engine would, and a look at
/// the scene.
/// </summary>
public static class Commands
{
    /// <summary>
    /// Real seconds given to each frame. Time.deltaTime scales this, so at timeScale 0.5 a frame
    /// advances the coroutine clock by 1/120 s.
    /// </summary>
    const float Step = 1f / 60f;

    public static void Run(string line)
    {
        // Empty entries are dropped, so a run of spaces separates words like one space does. A
        // blank line yields no words and runs no frame.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        GameObject a = null, b = null;
        switch (words[0])
        {
            // A count that is missing or not an integer falls through to default. A zero or
            // negative count runs no frame.
            case "frames" when words.Length == 2 && int.TryParse(words[1], out var frames):
                for (int i = 0; i < frames; i++) Engine.Frame(Step);
                return;
            // Fire1 counts as pressed only in the frame run at the end, because Engine.Frame
            // clears input when that frame finishes.
            case "tap" when words.Length == 1:
                Engine.SetInput(true, 0f);
                break;
            // DX is parsed with the invariant culture, so "0.5" works in any locale. OnMouseDrag
            // is sent before the frame, so both the drag handler and that frame's Updates see the
            // new Mouse X.
            case "drag" when words.Length == 3 && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out var dx):
                if ((a = Find(words[1])) == null) return;
                Engine.SetInput(false, dx);
                a.SendMessage("OnMouseDrag", null);
                break;
            case "enter" when words.Length == 3:
                if ((a = Find(words[1])) == null || (b = Find(words[2])) == null) return;
                Enter(a, b);
                break;
            case "collide" when words.Length == 3:
                if ((a = Find(words[1])) == null || (b = Find(words[2])) == null) return;
                // Each side is tested through its first 3D Collider. When CanTouch fails, nothing
                // is sent, but the frame below still runs.
                if (CanTouch(a, a.GetComponent<Collider>()) && CanTouch(b, b.GetComponent<Collider>())) Engine.Collide(a, b);
                break;
            case "click" when words.Length == 3:
                if ((a = Find(words[1])) == null) return;
                // Only public instance methods pass this check, even though SendMessage would also
                // reach private ones.
                if (!a.GetComponents<MonoBehaviour>().Any(s => s.GetType().GetMethod(words[2], BindingFlags.Instance | BindingFlags.Public) != null))
                {
                    Console.WriteLine("no public method " + words[2] + " on " + words[1]);
                    return;
                }
                a.SendMessage(words[2], null);
                break;
            case "show" when words.Length == 1:
                Console.WriteLine(FormattableString.Invariant($"scene {SceneManager.GetActiveScene().name}, timeScale {Time.timeScale}, fixedDeltaTime {Time.fixedDeltaTime}"));
                return;
            case "show" when words.Length == 2:
                if ((a = Find(words[1])) != null) Show(a);
                return;
            default:
                Console.WriteLine("unknown command: " + line);
                return;
        }
        // This single frame lets Awake, Start, Update and due coroutines react to the action. A
        // scene load asked for by a message sent above happens at once, since no frame is in
        // progress at that moment.
        Engine.Frame(Step);
    }

    /// <summary>
    /// NAME#N is the Nth object of that name, oldest first; NAME alone the newest active one, else
    /// the newest.
    /// </summary>
    public static GameObject Find(string name)
    {
        // For "Knife#2" the parts are "Knife" and "2". An index counts from 1 over active and
        // inactive objects alike. #0, a non-number or an index past the count gives null.
        var parts = name.Split('#');
        var named = Engine.SceneObjects.Where(o => o.name == parts[0]).ToList();
        GameObject found;
        // With no index: if the first of two objects named Ball is active and the second is not,
        // the first is returned.
        if (parts.Length == 1) found = named.LastOrDefault(o => o.activeInHierarchy) ?? named.LastOrDefault();
        else found = int.TryParse(parts[1], out var n) && n >= 1 && n <= named.Count ? named[n - 1] : null;
        if (found == null) Console.WriteLine("no object " + name);
        return found;
    }

    /// <summary>
    /// OnTriggerEnter2D on both where A has a 2D collider, else OnTriggerEnter; each is told the
    /// other's collider.
    /// </summary>
    static void Enter(GameObject a, GameObject b)
    {
        // Whether the contact is 2D depends on A alone. If A has a Collider2D, B's Collider2D is
        // used even when B has only a 3D collider, and CanTouch then reports that B has none.
        var a2D = a.GetComponent<Collider2D>();
        Component aCollider = a2D != null ? a2D : a.GetComponent<Collider>();
        Component bCollider = a2D != null ? b.GetComponent<Collider2D>() : b.GetComponent<Collider>();
        if (!CanTouch(a, aCollider) || !CanTouch(b, bCollider)) return;
        var message = a2D != null ? "OnTriggerEnter2D" : "OnTriggerEnter";
        a.SendMessage(message, bCollider);
        b.SendMessage(message, aCollider);
    }

    /// <summary>
    /// Whether the engine would give O a contact through COLLIDER: there, switched on, and O active
    /// in the hierarchy. If not, one line says why.
    /// </summary>
    static bool CanTouch(GameObject o, Component collider)
    {
        // The checks run in this order, so only the first failing reason is printed.
        var why = collider == null ? "has no such collider"
            : !o.activeInHierarchy ? "is inactive"
            : collider is Collider c && !c.enabled || collider is Collider2D c2D && !c2D.enabled ? "has its collider switched off"
            : null;
        if (why != null) Console.WriteLine("no contact: " + o.name + " " + why);
        return why == null;
    }

    static void Show(GameObject o)
    {
        Console.WriteLine($"{o.name}: {(o.activeInHierarchy ? "active" : "inactive")}, tag {o.tag}, position {o.transform.position}");
        foreach (var component in o.GetComponents<Component>())
        {
            var type = component.GetType();
            var fields = type.GetFields(BindingFlags.Instance | BindingFlags.Public).Select(f => f.Name + " " + Format(f.GetValue(component)));
            // Leaves out name, tag, gameObject and transform, which are declared on Object and
            // Component, and any indexers. Behaviour's enabled and isActiveAndEnabled still show.
            var properties = type.GetProperties(BindingFlags.Instance | BindingFlags.Public)
                .Where(p => p.DeclaringType != typeof(Object) && p.DeclaringType != typeof(Component) && p.GetIndexParameters().Length == 0)
                .Select(p => p.Name + " " + Format(p.GetValue(component)));
            Console.WriteLine($"  {type.Name}: {string.Join(", ", fields.Concat(properties))}");
        }
    }

    /// <summary>
    /// Arrays recurse, so a GameObject array prints as [Ammo0, Ammo1]. A float prints invariantly,
    /// so 0.5f gives 0.5. A Vector3 is not IFormattable and uses its own ToString, and a bool
    /// prints True.
    /// </summary>
    static string Format(object value) => value switch
    {
        null => "null",
        string text => "\"" + text + "\"",
        Object unityObject => unityObject.name,
        Array array => "[" + string.Join(", ", array.Cast<object>().Select(Format)) + "]",
        IFormattable number => number.ToString(null, CultureInfo.InvariantCulture),
        _ => value.ToString()
    };
}
