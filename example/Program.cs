// Example host: plays the part of Unity's player for the scripts in src/ on the engine stand-in.
// It reads commands, one a line (# starts a comment), from the file named on the command line or
// else from standard input; README.md lists them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

// Parsing and printing use the invariant culture, so "0.5" and "1.5,0,2" read the same on any
// machine and numbers print with a dot.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
// Objects and prefabs are kept under the name given at creation. A later "object" or "prefab" with
// the same name replaces the entry, but a replaced scene object stays in Engine.objects.
var named = new Dictionary<string, GameObject>();
// Textures and GUI styles made by Value are kept here by name, so every use of one name in "set"
// gets the same instance.
var assets = new Dictionary<string, object>();
// Maps each short command word to the message it sends. All but the three trigger words take a
// single object name.
var messages = new Dictionary<string, string>
{
    ["enter"] = "OnTriggerEnter", ["stay"] = "OnTriggerStay", ["exit"] = "OnTriggerExit",
    ["click"] = "OnMouseDown", ["hover"] = "OnMouseEnter", ["leave"] = "OnMouseExit",
    ["seen"] = "OnBecameVisible", ["unseen"] = "OnBecameInvisible",
};
// With no file argument, commands are read from standard input until it ends.
var input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
for (string line; (line = input.ReadLine()) != null;)
{
    // Everything from the first '#' on is dropped, so "wait 1 # settle" runs "wait 1".
    var text = line.Split('#')[0].Trim();
    if (text == "")
        continue;
    var command = text.Split(' ', 2)[0];
    // rest keeps its inner spaces and is passed on whole by key, press, release and show, while
    // arg splits it into words.
    var rest = text.Substring(command.Length).Trim();
    var arg = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    try
    {
        // The three trigger messages go both ways. Each of the two named objects gets the message
        // with the other's Collider, which every object made here has from its creation.
        if (messages.TryGetValue(command, out var message) && command is "enter" or "stay" or "exit")
        {
            Engine.Send(Find(arg[0]), message, Find(arg[1]).GetComponent(typeof(Collider)));
            Engine.Send(Find(arg[1]), message, Find(arg[0]).GetComponent(typeof(Collider)));
        }
        else if (message != null)
            Engine.Send(Find(rest), message);
        else
            switch (command)
            {
                // An "object" goes into the scene at once, so its scripts get Awake now and Start
                // in the next frame. A "prefab" stays outside Engine.objects, so no frame calls
                // its scripts.
                case "object":
                case "prefab":
                    var created = new GameObject(arg[0], command == "object");
                    created.AddComponent(typeof(Collider));
                    // Each further word names a component type. It is looked up first in the
                    // scripts' assembly (the one holding Start) and then as a UnityEngine type of
                    // the stub assembly, so "object Door AudioSource" gets the stub's AudioSource.
                    foreach (var type in arg.Skip(1))
                        created.AddComponent(typeof(Start).Assembly.GetType(type) ?? typeof(GameObject).Assembly.GetType("UnityEngine." + type)
                            ?? throw new Exception("no component " + type));
                    named[arg[0]] = created;
                    break;
                case "set":
                    // The first word is a dotted path, object.Component.member[.member...].
                    // Everything after it, spaces included, is the value.
                    Set(arg[0].Split('.'), rest.Substring(arg[0].Length).Trim());
                    break;
                case "tag":
                    Find(arg[0]).tag = arg[1];
                    break;
                case "key":
                    Engine.Key(rest);
                    break;
                case "press":
                    Engine.Press(rest);
                    break;
                case "release":
                    Engine.Release(rest);
                    break;
                case "axis":
                    // Sets a fixed axis value. GetAxis still reads 1 for the same name while it is
                    // held as a button.
                    Engine.axes[arg[0]] = float.Parse(arg[1]);
                    break;
                case "wait":
                    // Seconds become rounded 0.02-second frames, so "wait 1" runs 50 frames. Each
                    // frame advances game time by 0.02 times Time.timeScale.
                    for (var frames = Math.Round(double.Parse(rest) / 0.02); frames > 0; frames--)
                        Engine.Frame(0.02);
                    break;
                case "show":
                    Show(Find(rest));
                    break;
                case "gui":
                    // Prints what OnGUI drew in the last frame.
                    Engine.screen.ForEach(Console.WriteLine);
                    break;
                default:
                    throw new Exception("unknown command");
            }
    }
    catch (Exception e)
    {
        // An error does not stop the run: the line is echoed after a question mark. Calls made
        // through reflection wrap what the member threw, so the inner exception's message is the
        // one shown.
        Console.WriteLine($"? {text}: {(e.InnerException ?? e).Message}");
    }
}

// Looks up only names given by the commands, not GameObject.name, so a clone made by Instantiate
// can't be found here.
GameObject Find(string name) => named.TryGetValue(name, out var found) ? found : throw new Exception("no object " + name);

void Set(string[] path, string value)
{
    // Components are matched by simple class name, taking the first on the object. Member names
    // start at path[2], as in "Player.Transform.position".
    object target = Find(path[0]).GetComponent(path[1]) ?? throw new Exception("no component " + path[1]);
    for (var i = 2; i < path.Length; i++)
    {
        var field = target.GetType().GetField(path[i]);
        var property = target.GetType().GetProperty(path[i]);
        if (field == null && property == null)
            throw new Exception("no member " + path[i]);
        // Every member but the last is read to reach the next target. The last one is written
        // after its text is converted to the member's type.
        if (i < path.Length - 1)
            target = field != null ? field.GetValue(target) : property.GetValue(target);
        else if (field != null)
            field.SetValue(target, Value(field.FieldType, value));
        else
            property.SetValue(target, Value(property.PropertyType, value));
    }
}

object Value(Type type, string value)
{
    // Vector3 text is "x,y,z". Spaces after the commas are allowed, because float.Parse accepts
    // surrounding white space.
    if (type == typeof(Vector3))
    {
        var xyz = value.Split(',').Select(float.Parse).ToArray();
        return new Vector3(xyz[0], xyz[1], xyz[2]);
    }
    if (type == typeof(GameObject))
        return Find(value);
    // A component-typed member takes an object name and gets that object's first component of the
    // member's type, or null if it has none.
    if (typeof(Component).IsAssignableFrom(type))
        return Find(value).GetComponent(type);
    // Texture and style assets here carry only a name. The first mention of a name creates one
    // through the parameterless constructor and caches it.
    if (typeof(Texture).IsAssignableFrom(type) || type == typeof(GUIStyle))
    {
        if (!assets.TryGetValue(value, out var asset))
        {
            assets[value] = asset = Activator.CreateInstance(type);
            type.GetProperty("name").SetValue(asset, value);
        }
        return asset;
    }
    // Any other type goes through Convert, so "2.5" fits a float member and "true" a bool.
    return Convert.ChangeType(value, type);
}

void Show(GameObject shown)
{
    Console.WriteLine($"{shown.name}: active {shown.active}, tag {shown.tag}");
    foreach (var c in shown.components)
    {
        var flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
        // Lists public fields and properties, static ones included, with null printed as "none".
        // Properties declared on MonoBehaviour or any of its base classes (name, tag, transform,
        // collider and the like) are dropped, so a Transform lists its position and rotation
        // fields and only its own forward property. The gameObject field is filtered out below.
        var members = c.GetType().GetFields(flags).Select(f => $"{f.Name} {f.GetValue(c) ?? "none"}")
            .Concat(c.GetType().GetProperties(flags).Where(p => p.GetIndexParameters().Length == 0)
                .Where(p => !p.DeclaringType.IsAssignableFrom(typeof(MonoBehaviour))).Select(p => $"{p.Name} {p.GetValue(c) ?? "none"}"))
            .Where(m => !m.StartsWith("gameObject "));
        // Behaviours show their enabled state; plain components such as Collider and Transform
        // show none.
        var enabled = c is Behaviour b ? (b.enabled ? " (enabled)" : " (disabled)") : "";
        Console.WriteLine($"  {c.GetType().Name}{enabled}: {string.Join(", ", members)}");
    }
}
