using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// A loaded scene and the engine's part around it: frames between commands, input, and the
    /// printed UI on `show`.
    /// </summary>
    public sealed class Session
    {
        public const float Step = 0.02f;
        const int FramesAfterCommand = 10;
        readonly TextWriter output;

        public Session(string scene, TextWriter output = null)
        {
            this.output = output ?? Console.Out;
            Engine.Reset();
            Scenes.Load(scene);
            Frames(1);
        }

        public void Frames(int count)
        {
            for (int i = 0; i < count && !Engine.HasQuit; i++) Engine.Frame(Step);
        }

        /// <summary>One command line; a bad command or an unknown name prints why.</summary>
        public void Run(string line)
        {
            line = line.TrimEnd('\r', '\n').TrimStart();
            if (line.Length == 0) return;
            int space = line.IndexOf(' ');
            string verb = space < 0 ? line : line.Substring(0, space);
            string rest = space < 0 ? "" : line.Substring(space + 1);
            if (verb != "type") rest = rest.Trim();
            try
            {
                Execute(verb, rest);
            }
            catch (CommandException e)
            {
                output.WriteLine(e.Message);
            }
        }

        void Execute(string verb, string rest)
        {
            switch (verb)
            {
                case "click":
                    var button = Find<Button>(rest);
                    Input.Press(mouseButton: 0);
                    EventSystem.current?.SetSelectedGameObject(button.gameObject);
                    button.onClick.Invoke();
                    break;
                case "type":
                    foreach (char c in rest)
                    {
                        Input.Press(c.ToString());
                        Frames(1);
                    }
                    break;
                case "key":
                    if (!Enum.TryParse(rest, out KeyCode key)) throw new CommandException("No key " + rest);
                    Input.Press(key: key);
                    break;
                case "toggle":
                    var (toggleName, state) = SplitLast(rest);
                    if (state != "on" && state != "off") throw new CommandException("toggle <name> on|off");
                    Find<Toggle>(toggleName).isOn = state == "on";
                    break;
                case "input":
                    var (fieldName, text) = SplitFirst(rest);
                    Find<InputField>(fieldName).EnterText(text);
                    break;
                case "dropdown":
                    var (dropdownName, value) = SplitLast(rest);
                    if (!int.TryParse(value, out int index)) throw new CommandException("dropdown <name> <n>");
                    Find<TMP_Dropdown>(dropdownName).value = index;
                    break;
                case "select":
                    EventSystem.current.SetSelectedGameObject(Find<Selectable>(rest).gameObject);
                    break;
                case "hover":
                case "leave":
                    var data = new PointerEventData(EventSystem.current);
                    foreach (var c in FindObject(rest, g => g.GetComponent<IEventSystemHandler>() != null).GetComponents<Component>())
                    {
                        if (verb == "hover" && c is IPointerEnterHandler enter) enter.OnPointerEnter(data);
                        if (verb == "leave" && c is IPointerExitHandler exit) exit.OnPointerExit(data);
                    }
                    break;
                case "call":
                    Call(rest);
                    break;
                case "wait":
                    if (!float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
                        throw new CommandException("wait <seconds>");
                    Frames((int)Math.Ceiling(seconds / Step));
                    return;
                case "show":
                    output.Write(Show());
                    return;
                case "quit":
                    Application.Quit();
                    break;
                default:
                    throw new CommandException("Unknown command " + verb + "; the commands are click, type, key, toggle, "
                                               + "input, dropdown, select, hover, leave, call, wait, show and quit");
            }
            Frames(FramesAfterCommand);
        }

        static (string, string) SplitLast(string s)
        {
            int i = s.LastIndexOf(' ');
            return i < 0 ? (s, "") : (s.Substring(0, i), s.Substring(i + 1));
        }

        static (string, string) SplitFirst(string s)
        {
            int i = s.IndexOf(' ');
            return i < 0 ? (s, "") : (s.Substring(0, i), s.Substring(i + 1));
        }

        /// <summary>A public method of a component on that object, with its arguments converted.</summary>
        void Call(string rest)
        {
            var words = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length < 2) throw new CommandException("call <object> <method> [args]");
            var args = words.Skip(2).ToArray();
            var target = FindObject(words[0], g => true);
            foreach (var component in target.GetComponents<Component>())
            {
                var method = component.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                    .FirstOrDefault(m => m.Name == words[1] && m.GetParameters().Length == args.Length);
                if (method == null) continue;
                var values = method.GetParameters()
                    .Select((p, i) => Argument(args[i], p.ParameterType)).ToArray();
                try
                {
                    var result = method.Invoke(component, values);
                    if (result is System.Collections.IEnumerator routine && component is MonoBehaviour mb) mb.StartCoroutine(routine);
                }
                catch (TargetInvocationException e)
                {
                    output.WriteLine(e.InnerException);
                }
                return;
            }
            throw new CommandException($"No public method {words[1]} with {args.Length} arguments on {words[0]}");
        }

        /// <summary>An argument converted to the parameter's type; one that can't be is a bad command.</summary>
        static object Argument(string arg, Type type)
        {
            try
            {
                return Convert.ChangeType(arg, type, CultureInfo.InvariantCulture);
            }
            catch (Exception e) when (e is InvalidCastException || e is FormatException || e is OverflowException)
            {
                throw new CommandException($"The argument {arg} is not a {type.Name}");
            }
        }

        /// <summary>Every active object, in hierarchy order.</summary>
        public static IEnumerable<GameObject> ActiveObjects()
        {
            IEnumerable<GameObject> Walk(GameObject go) =>
                go.activeInHierarchy
                    ? new[] { go }.Concat(go.transform.Cast<Transform>().SelectMany(t => Walk(t.gameObject)))
                    : Enumerable.Empty<GameObject>();
            return Engine.AllComponents().OfType<Transform>().Where(t => t.parent == null).SelectMany(t => Walk(t.gameObject));
        }

        /// <summary>The text an object shows: its own Text, else its first child's.</summary>
        static string Label(GameObject go) => go.GetComponentInChildren<Text>()?.text;

        public T Find<T>(string name) where T : Component => FindObject(name, g => g.GetComponent<T>() != null).GetComponent<T>();

        /// <summary>The first active object with that name or label.</summary>
        GameObject FindObject(string name, Func<GameObject, bool> filter)
        {
            return ActiveObjects().FirstOrDefault(g => filter(g) && (g.name == name || Label(g) == name))
                   ?? throw new CommandException("Nothing active is named " + name);
        }

        /// <summary>Every active element in hierarchy order, with its text, state or value.</summary>
        public string Show()
        {
            var text = new System.Text.StringBuilder();
            foreach (var go in ActiveObjects())
            {
                int depth = 0;
                for (var t = go.transform.parent; t != null; t = t.parent) depth++;
                var parent = go.transform.parent;
                if (parent != null && (parent.name.EndsWith("_sliced")
                                       || go.name == "Label" && (parent.GetComponent<Button>() || parent.GetComponent<Toggle>())))
                {
                    continue;
                }

                text.Append(new string(' ', depth * 2)).Append(go.name).Append(Describe(go)).AppendLine();
            }
            return text.ToString();
        }

        static string Describe(GameObject go)
        {
            var parts = new List<string>();
            foreach (var c in go.GetComponents<Component>())
            {
                switch (c)
                {
                    case Text t: parts.Add($"\"{t.text}\"{ColourName(t.color)}"); break;
                    case TMP_Text t: parts.Add($"\"{t.text}\"{ColourName(t.color)}"); break;
                    case Button _: parts.Add(LabelText(go) == null ? "[button]" : $"[button \"{LabelText(go)}\"]"); break;
                    case Toggle t: parts.Add($"[{(t.isOn ? "x" : " ")}] \"{LabelText(go)}\""); break;
                    case InputField f: parts.Add($"[field \"{f.text}\"{(f.isFocused ? " focused" : "")}]"); break;
                    case Scrollbar s: parts.Add($"[value {s.value:0.00}]"); break;
                    case Slider s: parts.Add($"[value {s.value:0.00}]"); break;
                    case Image i: parts.Add($"[fill {i.fillAmount:0.00}]"); break;
                    case TMP_Dropdown d: parts.Add($"[dropdown {d.value}]"); break;
                    case Animator a: parts.Add(a.enabled ? "[animator on]" : "[animator off]"); break;
                    case EventSystem e when e.currentSelectedGameObject != null: parts.Add($"[selected {e.currentSelectedGameObject.name}]"); break;
                }
            }
            if (go.name.EndsWith("_sliced"))
            {
                var slices = go.GetComponentsInChildren<Text>().Where(t => t.gameObject != go).ToList();
                var shown = string.Concat(slices.Where(t => t.color.a > 0).Select(t => t.text));
                parts.Add($"[revealed {shown.Length} of {slices.Count}: \"{shown}\"]");
            }
            var tr = go.transform;
            if (tr.localPosition.x != 0 || tr.localPosition.y != 0 || tr.localPosition.z != 0) parts.Add("position " + tr.localPosition);
            if (tr.localEulerAngles.x != 0 || tr.localEulerAngles.y != 0 || tr.localEulerAngles.z != 0) parts.Add("rotation " + tr.localEulerAngles);
            if (tr.localScale.x != 1 || tr.localScale.y != 1 || tr.localScale.z != 1) parts.Add("scale " + tr.localScale);
            return parts.Count == 0 ? "" : " " + string.Join(" ", parts);
        }

        static string LabelText(GameObject go) => go.transform.Cast<Transform>().FirstOrDefault(t => t.name == "Label")?.GetComponent<Text>().text;

        static string ColourName(Color c)
        {
            if (c == Color.white) return "";
            if (c == Color.yellow) return " (yellow)";
            if (c == Color.cyan) return " (cyan)";
            if (c == Color.gray) return " (gray)";
            if (c == Color.clear) return " (hidden)";
            return $" ({c})";
        }
    }

    public sealed class CommandException : Exception
    {
        public CommandException(string message) : base(message) { }
    }
}
