// The host's commands: each typed line does what a player's button, field, click or key would do,
// through the same public handlers, then the engine runs one frame.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Commands turns one typed line into one player action and then advances the engine, reaching the
/// game only through public members, fields and widgets found by reflection.
/// </summary>
public static class Commands
{
    /// <summary>
    /// Script names are searched in these two assemblies in this order, and the first Component
    /// type with a matching simple name wins, so a game script shadows an engine type of the same
    /// name.
    /// </summary>
    static readonly Assembly[] Assemblies = { typeof(GameStart).Assembly, typeof(GameObject).Assembly };

    /// <summary>Starts the engine at a scene, with PlayerPrefs in a file or (null) in memory.</summary>
    public static void Start(int scene, string prefsFile)
    {
        // The order matters: Scenes.Install hands the engine its scene builder and names before
        // LoadNow needs them, and the prefs file is attached before the first scene loads, so
        // prefs read while loading come from it; the last Frame lets the new scene run once.
        EngineLoop.Reset();
        Scenes.Install();
        if (prefsFile != null) PlayerPrefs.UseFile(prefsFile);
        EngineLoop.LoadNow(scene);
        EngineLoop.Frame();
    }

    /// <summary>Runs one command and returns what it prints; an error in it is printed and the run goes on.</summary>
    public static string Run(string line)
    {
        StringWriter output = new StringWriter();
        line = line.Trim();
        // Blank lines and lines starting with "#" do nothing and print nothing, so a command
        // script can hold its own comments.
        if (line.Length == 0 || line.StartsWith("#")) return "";
        try { Execute(line, output); }
        catch (Exception ex) { output.WriteLine("error: " + EngineLoop.Describe(ex is TargetInvocationException t ? t.InnerException : ex)); }
        // Prefs are saved after every line, failed or not, so a file given to Start holds the
        // state as of the last command.
        PlayerPrefs.Save();
        return output.ToString();
    }

    static void Execute(string line, TextWriter output)
    {
        // Only the first space splits, so in "X.y = a b" the keyword is "X.y" and rest keeps "= a
        // b" whole.
        string[] words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        string rest = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0])
        {
            case "quit": Application.Quit(); return;
            case "wait":
                // Seconds become whole frames: with a frame step of 0.25, "wait 1" runs 4 frames
                // and "wait 0.1" rounds to 0 and runs none; the loop also stops as soon as the
                // game starts quitting.
                int frames = (int)Math.Round(Parse<float>(rest) / Time.frameStep);
                for (int i = 0; i < frames && !Application.isQuitting; i++) EngineLoop.Frame();
                return;
            case "key":
                // The name must be a KeyCode member, as in "key Escape"; Enum.Parse throws
                // otherwise and Run prints the error.
                Input.Press((KeyCode)Enum.Parse(typeof(KeyCode), rest));
                EngineLoop.Frame();
                return;
            case "click":
                // Only an active object can be clicked; a false result from EngineLoop.Click
                // becomes an error, and then no frame runs.
                GameObject target = GameObject.Find(rest) ?? throw new Exception("no active object named " + rest);
                if (!EngineLoop.Click(target)) throw new Exception(rest + " takes no clicks now");
                EngineLoop.Frame();
                return;
            case "screen":
                // Prints one line per enabled Text or TextMeshProUGUI with visible text, on active
                // objects only, in the engine's object order.
                foreach (GameObject go in EngineLoop.Objects.Where(o => o.activeInHierarchy))
                    foreach (Component c in go.Components)
                    {
                        string text = c is Text t && t.enabled ? t.text : c is TextMeshProUGUI p && p.enabled ? p.text : null;
                        if (!string.IsNullOrWhiteSpace(text)) output.WriteLine(go.name + ": " + text);
                    }
                return;
        }
        // An assignment needs " = " with spaces, or a trailing " =": for "A.b =" eq is 3, eq + 3
        // is past the end, Math.Min clamps it to 5 and the value is the empty string.
        int eq = line.EndsWith(" =") ? line.Length - 2 : line.IndexOf(" = ", StringComparison.Ordinal);
        if (eq > 0)
        {
            (Component c, string member) = Target(line.Substring(0, eq).Trim());
            Set(c, member, line.Substring(Math.Min(eq + 3, line.Length)).Trim());
            EngineLoop.Frame();
            return;
        }
        // A bare "Type.member" is a call when the type has a public method of that name, otherwise
        // a field read printed through Show, with no frame run.
        if (rest.Length == 0)
        {
            (Component c, string member) = Target(words[0]);
            MethodInfo handler = c.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(m => m.Name == member);
            if (handler == null)
            {
                output.WriteLine(Show(Field(c, member).GetValue(c)));
                return;
            }
        }
        // Anything else is a call, with rest split into one argument per word, so no argument can
        // hold a space.
        Press(words[0], rest.Length == 0 ? new string[0] : rest.Split(' ', StringSplitOptions.RemoveEmptyEntries));
    }

    static void Press(string target, string[] args)
    {
        (Component c, string method) = Target(target);
        // Overloads are told apart only by argument count; among overloads with the same count the
        // first one reflection returns is used.
        MethodInfo m = c.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
            .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length)
            ?? throw new Exception(c.GetType().Name + " has no public " + method + " taking " + args.Length + " arguments");
        ParameterInfo[] ps = m.GetParameters();
        // Each word goes through Convert for its parameter's type, so a GameObject parameter takes
        // an object's name and an enum parameter a member name.
        object[] values = ps.Select((p, i) => Convert(args[i], p.ParameterType)).ToArray();
        m.Invoke(c, values);
        EngineLoop.Frame();
    }

    /// <summary>"Type.member" or "Name/Type.member": the active component of that type (on that object).</summary>
    static (Component, string) Target(string text)
    {
        // A name before the last "/" limits the search to objects with exactly that name; a "/" at
        // position 0 is not taken as a separator.
        string objectName = null;
        int slash = text.LastIndexOf('/');
        if (slash > 0) { objectName = text.Substring(0, slash); text = text.Substring(slash + 1); }
        int dot = text.LastIndexOf('.');
        // A word with no dot, or one starting with a dot, is not "Type.member"; this is also the
        // error a mistyped keyword ends in.
        if (dot <= 0) throw new Exception("unknown command: " + text);
        string typeName = text.Substring(0, dot);
        Type type = Assemblies.SelectMany(a => a.GetTypes()).FirstOrDefault(t => t.Name == typeName && typeof(Component).IsAssignableFrom(t))
            ?? throw new Exception("no script named " + typeName);
        // Only active objects count; enabled components sort first because false orders before
        // true, yet a disabled one is still used when no enabled one exists.
        Component c = EngineLoop.Objects
            .Where(o => o.activeInHierarchy && (objectName == null || o.name == objectName))
            .Select(o => o.GetComponent(type)).Where(x => x != null).OrderBy(x => x is Behaviour b && !b.enabled).FirstOrDefault()
            ?? throw new Exception("no active " + typeName + (objectName == null ? "" : " on " + objectName));
        return (c, text.Substring(dot + 1));
    }

    static FieldInfo Field(Component c, string name)
    {
        // Private fields are found too, so reads and writes reach state no widget shows; private
        // fields declared in a base class are not returned by GetField here.
        return c.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
            ?? throw new Exception(c.GetType().Name + " has no field " + name);
    }

    /// <summary>The player types or chooses: an InputField's text, a Toggle, a Slider or Dropdown value, or a plain
    /// field; "field[i]" is an element of an array field.</summary>
    static void Set(Component c, string member, string value)
    {
        int bracket = member.IndexOf('[');
        FieldInfo f = Field(c, bracket < 0 ? member : member.Substring(0, bracket));
        object current = f.GetValue(c);
        Array array = bracket < 0 ? null : (Array)current;
        // "Items[3]" gives field "Items" and index 3: the text after "[" has "]" trimmed before
        // int.Parse, and an index out of range throws from Array.GetValue.
        int index = bracket < 0 ? 0 : int.Parse(member.Substring(bracket + 1).TrimEnd(']'));
        if (array != null) current = array.GetValue(index);
        // A widget is changed on the widget itself, as a player would change it, and the field
        // keeps its reference; only other values are converted and stored in the field or array
        // slot.
        switch (current)
        {
            case InputField input: input.text = value; break;
            case Toggle toggle: toggle.isOn = Parse<bool>(value); break;
            case Slider slider: slider.value = Parse<float>(value); break;
            case Dropdown dropdown: dropdown.value = Parse<int>(value); break;
            case Text text: text.text = value; break;
            default:
                if (array != null) array.SetValue(Convert(value, array.GetType().GetElementType()), index);
                else f.SetValue(c, Convert(value, f.FieldType));
                break;
        }
    }

    static string Show(object v)
    {
        // Case order matters: numbers go through IFormattable with invariant culture, and strings
        // are caught before IEnumerable, which would list their characters; a dropdown prints its
        // index plus, when in range, its option text, such as "1 (Hard)".
        switch (v)
        {
            case null: return "null";
            case Text t: return t.text;
            case TextMeshProUGUI p: return p.text;
            case InputField i: return i.text;
            case Toggle t: return t.isOn.ToString();
            case Slider s: return s.value.ToString(CultureInfo.InvariantCulture);
            case Dropdown d: return d.value + (d.options.Count > d.value ? " (" + d.options[d.value].text + ")" : "");
            case Image i: return i.fillAmount.ToString(CultureInfo.InvariantCulture);
            case GameObject g: return g.name + (g.activeInHierarchy ? " (active)" : " (inactive)");
            case IFormattable f: return f.ToString(null, CultureInfo.InvariantCulture);
            case string s: return s;
            case IEnumerable e: return "[" + string.Join(", ", e.Cast<object>().Select(Show)) + "]";
            default: return v.ToString();
        }
    }

    /// <summary>
    /// Command arguments, waits and widget values all share Convert's text rules through this cast.
    /// </summary>
    static T Parse<T>(string s) { return (T)Convert(s, typeof(T)); }

    static object Convert(string s, Type t)
    {
        if (t == typeof(string)) return s;
        // Unlike click, this matches any object the engine holds by that name, active or not,
        // taking the first.
        if (t == typeof(GameObject))
            return EngineLoop.Objects.FirstOrDefault(o => o.name == s) ?? throw new Exception("no object named " + s);
        // bool.Parse takes "true" or "false" in any letter case, Enum.Parse a member name or
        // number, and everything else is read with invariant culture, so "0.5" always uses a
        // point.
        if (t == typeof(bool)) return bool.Parse(s);
        if (t.IsEnum) return Enum.Parse(t, s);
        return System.Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
    }
}
