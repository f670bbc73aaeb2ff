/*
 * The start: plays the Unity player's part. It loads the PlayerPrefs (from the file the setting
 * PLAYER_PREFS names, if any: it saves them there when the game ends), hands the scene rosters to
 * the engine, loads the loading scene and runs frames, then reads one command a line from stdin
 * (end of input = quit):
 *   call Script.Method [args]  a button's onClick, an animation or physics event, a native message
 *   type Name text             enters text in the input field named Name, true/false in a toggle,
 *                              or picks the dropdown option with that text
 *   wait seconds               runs the game for that long on its clock
 *   key Name                   presses the key (Escape: the device's back button)
 *   show [Name]                active objects and their texts; with a Name, that object's subtree
 *                              ("(off)": inactive, "(disabled)": a button not interactable)
 *   prefs                      the stored PlayerPrefs
 *   scene                      the active scene's name
 *   quit
 * Script#N and Name#N (N from 1) take the N-th active one, counted in the order show lists them.
 * A few frames run after each command.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Example
{
    public static class Program
    {
        public static void Main()
        {
            PlayerPrefs.Load();
            Engine.SceneRoster = Roster.Build;
            SceneManager.LoadScene("01_Loading_Scene");
            Engine.Run(1f);
            string line;
            while (!Engine.QuitRequested && (line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                string answer = Execute(line);
                if (answer != null) Console.WriteLine(answer);
            }
            PlayerPrefs.Save();
        }

        // Runs one command line and a few frames after it; gives the line to print, if any.
        public static string Execute(string line)
        {
            string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) return null;
            try
            {
                string answer = Command(words, line.Trim());
                for (int i = 0; i < 5; i++) Engine.Frame();
                return answer;
            }
            catch (Exception e)
            {
                if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                return e.GetType().Name + ": " + e.Message;
            }
        }

        static string Command(string[] words, string line)
        {
            string rest = words.Length > 1 ? line.Substring(words[0].Length).Trim() : null;
            switch (words[0])
            {
                case "call": return words.Length > 1 ? Call(words[1], words.Skip(2).ToArray()) : "usage: call Script.Method [args]";
                case "type":
                    string[] parts = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
                    GameObject target = parts.Length > 1 ? Find(parts[1]) : null;
                    string value = parts.Length > 2 ? parts[2] : string.Empty;
                    if (target != null && target.GetComponent<InputField>() != null) target.GetComponent<InputField>().text = value;
                    else if (target != null && target.GetComponent<Toggle>() != null) target.GetComponent<Toggle>().isOn = value == "true";
                    else if (target != null && target.GetComponent<Dropdown>() != null)
                    {
                        Dropdown dropdown = target.GetComponent<Dropdown>();
                        int index = dropdown.options.FindIndex(o => o.text == value);
                        if (index < 0) return "no option " + value + " in " + parts[1];
                        dropdown.value = index;
                    }
                    else return "no input field, toggle or dropdown named " + (parts.Length > 1 ? parts[1] : "(none)");
                    return null;
                case "wait":
                    float seconds;
                    if (rest == null || !float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) return "usage: wait seconds";
                    Engine.Run(seconds);
                    return null;
                case "key":
                    KeyCode key;
                    if (rest == null || !Enum.TryParse(rest, true, out key)) return "usage: key Name";
                    Input.PressKey(key);
                    return null;
                case "show": return Show(rest);
                case "prefs": return Prefs();
                case "scene": return SceneManager.GetActiveScene().name;
                default: return "unknown command " + words[0] + " (call, type, wait, key, show, prefs, scene, quit)";
            }
        }

        // Finds the first (or N-th) live active component of the named script and calls the method on
        // it, as a button, an animation event, a trigger or a native message would.
        static string Call(string target, string[] args)
        {
            int dot = target.LastIndexOf('.');
            if (dot < 1) return "usage: call Script.Method [args]";
            string typeName = Counted(target.Substring(0, dot), out int n), name = target.Substring(dot + 1);
            Type type = typeof(APIManager).Assembly.GetTypes().FirstOrDefault(t => t.Name == typeName && typeof(Component).IsAssignableFrom(t));
            if (type == null) return "no script named " + typeName;
            Component component = Engine.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent(type))
                .Where(c => c != null && (!(c is Behaviour) || ((Behaviour)c).enabled)).Skip(n - 1).FirstOrDefault();
            if (component == null) return "no active " + typeName + (n > 0 ? " #" + n : string.Empty) + " in the scene";
            MethodInfo method = null;
            for (Type t = type; t != null && method == null; t = t.BaseType)
                method = t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && Fits(m.GetParameters(), args.Length));
            if (method == null) return typeName + " has no method " + name + " taking " + args.Length + " argument(s)";
            ParameterInfo[] parameters = method.GetParameters();
            object[] values = new object[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
            {
                string text = i == parameters.Length - 1 ? string.Join(" ", args.Skip(i)) : args[i];
                values[i] = Convert(text, parameters[i].ParameterType);
            }
            object result = method.Invoke(method.IsStatic ? null : component, values);
            if (result is IEnumerator && component is MonoBehaviour) ((MonoBehaviour)component).StartCoroutine((IEnumerator)result);
            else if (method.ReturnType != typeof(void) && !(result is IEnumerator)) return "= " + result;
            return null;
        }

        // The last string parameter takes the rest of the line.
        static bool Fits(ParameterInfo[] parameters, int count)
        {
            return parameters.Length == count || (parameters.Length > 0 && count > parameters.Length && parameters[parameters.Length - 1].ParameterType == typeof(string));
        }

        static object Convert(string text, Type type)
        {
            if (type == typeof(string)) return text;
            if (type.IsEnum) return Enum.Parse(type, text, true);
            if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                GameObject go = Find(text);
                object value = go == null ? null : type == typeof(GameObject) ? (object)go : go.GetComponent(type);
                if (value == null) throw new ArgumentException("no object named " + text + " holding a " + type.Name);
                return value;
            }
            return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        // The live object of that name, an active one first; Name#N: the N-th active one.
        public static GameObject Find(string name)
        {
            string plain = Counted(name, out int n);
            if (n > 0) return Engine.Objects.Where(o => o.name == plain && o.activeInHierarchy).Skip(n - 1).FirstOrDefault();
            return Engine.Objects.Where(o => o.name == name).OrderBy(o => o.activeInHierarchy ? 0 : 1).FirstOrDefault();
        }

        // "Name#N" gives Name and N; a name without #N gives itself and 0.
        static string Counted(string name, out int n)
        {
            int hash = name.LastIndexOf('#');
            if (hash > 0 && int.TryParse(name.Substring(hash + 1), out n) && n > 0) return name.Substring(0, hash);
            n = 0;
            return name;
        }

        static string Show(string name)
        {
            if (name == null)
            {
                foreach (GameObject o in Engine.Objects)
                {
                    string text = TextOf(o);
                    if (o.activeInHierarchy && (o.transform.parent == null || text != null)) Console.WriteLine(PathOf(o) + (text != null ? ": " + text : string.Empty));
                }
                return null;
            }
            GameObject go = Find(name);
            if (go == null) return "no object named " + name;
            Tree(go, string.Empty);
            return null;
        }

        static void Tree(GameObject go, string indent)
        {
            string text = TextOf(go);
            Button button = go.GetComponent<Button>();
            Console.WriteLine(indent + go.name + (go.activeSelf ? string.Empty : " (off)") + (button != null && !button.interactable ? " (disabled)" : string.Empty)
                + (text != null ? ": " + text : string.Empty));
            for (int i = 0; i < go.transform.childCount; i++) Tree(go.transform.GetChild(i).gameObject, indent + "  ");
        }

        static string PathOf(GameObject go)
        {
            return go.transform.parent == null ? go.name : PathOf(go.transform.parent.gameObject) + "/" + go.name;
        }

        static string TextOf(GameObject go)
        {
            Text text = go.GetComponent<Text>();
            if (text != null) return text.text;
            InputField field = go.GetComponent<InputField>();
            if (field != null) return field.text;
            TextMesh mesh = go.GetComponent<TextMesh>();
            return mesh != null ? mesh.text : null;
        }

        static string Prefs()
        {
            return string.Join(Environment.NewLine, PlayerPrefs.All.Select(p => p.Key + " = " + System.Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
        }
    }
}
