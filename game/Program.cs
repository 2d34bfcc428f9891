// The host: it does the engine player's part on the stand-in in stubs/. It builds each scene's
// objects, runs frames, takes the player's typed commands and prints what is on screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Each scene's name and the behaviour classes that it holds; a class that no LoadScene
    /// reaches is found under its own name.
    /// </summary>
    static readonly Dictionary<string, Type[]> Scenes = new Dictionary<string, Type[]>
    {
        ["OneControler"] = new[] { typeof(OneControler) },
        ["LittleFish"] = new[] { typeof(LittleControler) },
        ["FeedLittleFish"] = new[] { typeof(FeedLittleControner) },
        ["MiddleFish"] = new[] { typeof(SmallFish) },
        ["NewLittleFish"] = new[] { typeof(NewLittleFish) },
        ["RealMiddleFish"] = new[] { typeof(MiddleFishControler) },
        ["BigFish"] = new[] { typeof(BigFishControler) },
        ["HugeFish"] = new[] { typeof(HugeFishControler), typeof(EnddingControler) },
        ["HugeFishdie"] = new[] { typeof(HugeFishDieControler) },
        ["EatLittleFish"] = new[] { typeof(EatLittleControler) },
        ["EatSmallFish 1"] = new[] { typeof(EatSmallControl) },
        ["EatMiddleFish"] = new[] { typeof(EatMiddleControler) },
        ["EatBigFish"] = new[] { typeof(EatBigFish) },
        ["Start little"] = new[] { typeof(GameControler) },
        ["StartSmall"] = new[] { typeof(GameControler) },
        ["StartMiddle"] = new[] { typeof(GameControler) },
        ["StartBig"] = new[] { typeof(GameControler) },
        ["BackLittleFish"] = new[] { typeof(BackLittle) },
        ["BackSmallFish"] = new[] { typeof(BackSmall) },
        ["BackMiddleFish"] = new[] { typeof(BackMiddle) },
        ["BackBigFish"] = new[] { typeof(BackBigControler) },
        ["EnddingStart"] = new[] { typeof(EnddingStartControler) },
        ["DropdownSample"] = new[] { typeof(DropdownSample) },
    };

    static TextWriter output;
    /// <summary>The loaded scene's object, named as the scene, that holds its classes.</summary>
    static GameObject stage;

    public static void Main(string[] args)
    {
        Run(Console.In, Console.Out, args.Length > 0 ? args[0] : "OneControler");
    }

    /// <summary>
    /// Plays firstScene from the commands in input, one a line, and prints the screen to screen
    /// after each of them. The run ends with the input, or when Application.Quit is called.
    /// </summary>
    public static void Run(TextReader input, TextWriter screen, string firstScene)
    {
        output = screen;
        Engine.Reset(screen);
        Build(firstScene);
        // The text field that TMP_PhoneNumberValidator checks, and its caret.
        string field = "";
        int caret = 0;
        var validator = new TMP_PhoneNumberValidator();
        string line;
        while (!Engine.QuitCalled && (line = input.ReadLine()) != null)
        {
            string[] words = line.Trim().Split(' ', 2);
            string argument = words.Length > 1 ? words[1] : "";
            switch (words[0])
            {
                case "click":
                    // A button's OnClick comes in a frame, after Start and before Update.
                    Step(() => stage.SendMessage(argument));
                    break;
                case "wait":
                    for (int n = (int)Math.Round(double.Parse(argument, CultureInfo.InvariantCulture) / Time.deltaTime); n > 0; n--)
                        Step(null);
                    break;
                case "select":
                    int space = argument.LastIndexOf(' ');
                    GameObject.Find(argument.Substring(0, space)).GetComponent<TMP_Dropdown>().value = int.Parse(argument.Substring(space + 1));
                    break;
                case "type":
                    // As an input field with a custom validator does: the validator edits the
                    // text itself and refuses a character by returning 0.
                    foreach (char ch in argument) validator.Validate(ref field, ref caret, ch);
                    output.WriteLine("field: " + field);
                    break;
                case "":
                    continue;
                default:
                    output.WriteLine("commands: click METHOD, wait SECONDS, select OBJECT N, type CHARS");
                    continue;
            }
            if (!Engine.QuitCalled) PrintScreen();
        }
    }

    static void Step(Action input)
    {
        string next = Engine.Frame(input);
        if (next != null) Build(next);
    }

    /// <summary>
    /// Builds a scene as its scene file would: a panel (CanvasGroup, Alpha and Text) for each
    /// name that its classes need, then the classes together on one object added last, and each
    /// public or [SerializeField] field wired to the panel of its name.
    /// </summary>
    static void Build(string name)
    {
        output.WriteLine("== scene " + name + " ==");
        Type[] classes = Scenes[name];
        List<FieldInfo> fields = classes
            .SelectMany(c => c.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            .Where(f => (f.IsPublic || f.IsDefined(typeof(SerializeField)))
                && (f.FieldType == typeof(GameObject) || typeof(Component).IsAssignableFrom(f.FieldType)))
            .ToList();
        var panels = new Dictionary<string, GameObject>();
        foreach (string panel in fields.Select(f => f.Name).Concat(classes.SelectMany(FoundNames)).Distinct())
        {
            var go = new GameObject(panel);
            go.AddComponent<CanvasGroup>();
            go.AddComponent<Alpha>();
            go.AddComponent<Text>();
            panels[panel] = go;
        }
        foreach (FieldInfo f in fields)
            if (f.FieldType != typeof(GameObject) && panels[f.Name].GetComponent(f.FieldType) == null)
                panels[f.Name].AddComponent(f.FieldType);
        stage = new GameObject(name);
        List<Component> behaviours = classes.Select(stage.AddComponent).ToList();
        foreach (FieldInfo f in fields)
        {
            GameObject go = panels[f.Name];
            f.SetValue(behaviours.First(f.DeclaringType.IsInstanceOfType),
                f.FieldType == typeof(GameObject) ? go : go.GetComponent(f.FieldType));
        }
    }

    /// <summary>
    /// The names that a class passes to GameObject.Find, read from its compiled code: each ldstr
    /// (0x72) of a string token (0x70...) that a call (0x28) of Find follows at once.
    /// </summary>
    static IEnumerable<string> FoundNames(Type type)
    {
        int find = typeof(GameObject).GetMethod(nameof(GameObject.Find)).MetadataToken;
        foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
        {
            byte[] il = method.GetMethodBody().GetILAsByteArray();
            for (int i = 0; i + 10 <= il.Length; i++)
                if (il[i] == 0x72 && il[i + 4] == 0x70 && il[i + 5] == 0x28 && BitConverter.ToInt32(il, i + 6) == find)
                    yield return type.Module.ResolveString(BitConverter.ToInt32(il, i + 1));
        }
    }

    /// <summary>Prints each panel shown (alpha above one half) with its text, and each sound playing.</summary>
    static void PrintScreen()
    {
        output.WriteLine("[" + stage.name + "]");
        foreach (GameObject go in Engine.objects)
        {
            CanvasGroup group = go.GetComponent<CanvasGroup>();
            if (group != null && group.alpha > 0.5f)
            {
                string text = go.GetComponent<TextMeshProUGUI>()?.text ?? go.GetComponent<Text>().text;
                output.WriteLine("  " + go.name + (text == "" ? "" : ": " + text.Replace("\n", "\n    ")));
            }
            if (go.GetComponent<AudioSource>()?.isPlaying == true) output.WriteLine("  playing " + go.name);
        }
    }
}
