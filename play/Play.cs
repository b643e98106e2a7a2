// Play host: lays out scenes 0 and 1 as the editor set them up, and runs one frame a typed move.
using System.Reflection;
using BehaviorDesigner.Runtime;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// LoadScene calls layout with the index it loads, so the hook must be set before the first load.
SceneManager.layout = Layout;
SceneManager.LoadScene(0);
// One frame before the first print lets each script in scene 0 run Start and Update, so the
// printed fields show their state after setup.
Engine.Frame();
Console.WriteLine(Scene());
// Reads moves until input ends. The words of each line make one move, and the scene is printed
// after it.
for (string line; (line = Console.ReadLine()) != null;)
{
    Console.WriteLine(Move(line.Split(' ', StringSplitOptions.RemoveEmptyEntries)));
}

string Move(string[] words)
{
    var frames = 1;
    // These are the words after the first, read as numbers. A word that does not parse becomes
    // NaN, which the when-guards below reject, so "wait soon" falls to the default case.
    var numbers = words.Skip(1).Select(w => float.TryParse(w, out var n) ? n : float.NaN).ToArray();
    var player = Engine.live.Find(o => o.name == "Player");
    // This is the first live object whose tag equals the last word, so "touch nando" finds Nando.
    var tagged = Engine.live.Find(o => o.tag == words.LastOrDefault());
    switch (words.FirstOrDefault(), words.Length)
    {
        case ("click", 2):
            var menu = Engine.live.SelectMany(o => o.parts).OfType<click>().FirstOrDefault();
            // DeclaredOnly limits the lookup to public methods that click declares itself, so
            // inherited members such as InvokeRepeating cannot be named as buttons.
            var button = typeof(click).GetMethod(words[1], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (menu == null || button == null)
            {
                return "no button: " + words[1];
            }
            button.Invoke(menu, null);
            break;
        case ("wait", 2) when numbers[0] >= 0:
            // Seconds become frames at the fixed step: "wait 0.5" gives 0.5 / 0.1 = 5 frames, and
            // "wait 0" runs none and only prints the scene.
            frames = (int)MathF.Round(numbers[0] / Time.deltaTime);
            break;
        case ("down" or "up", 2):
            if (!Enum.TryParse(words[1], out KeyCode key) || !Enum.IsDefined(key))
            {
                return "no key: " + words[1];
            }
            // Frame clears the keys at its end, so the press is seen only during the one frame
            // this move runs.
            Input.keys.Add(words[0] + " " + key);
            break;
        // This takes two or three numbers: X, Y and an optional scroll, which ElementAtOrDefault
        // leaves at 0 when absent. Like the keys, the axes last one frame.
        case ("mouse", 3 or 4) when numbers.All(float.IsFinite):
            Input.axes["Mouse X"] = numbers[0];
            Input.axes["Mouse Y"] = numbers[1];
            Input.axes["Mouse ScrollWheel"] = numbers.ElementAtOrDefault(2);
            break;
        // This case must stay above touch and hit, so those cases can use tagged without a null
        // check.
        case ("touch" or "hit", 2) when tagged == null:
            return "nothing tagged: " + words[1];
        case ("touch", 2):
            // Each MonoBehaviour on the player gets the tagged object's Collider, or null if that
            // object has none.
            Engine.Send(player, "OnTriggerEnter", tagged.GetComponent<Collider>());
            break;
        case ("hit", 2):
            Engine.Send(player, "OnCollisionEnter", new Collision { gameObject = tagged });
            break;
        default:
            return "no move: " + string.Join(' ', words);
    }
    while (frames-- > 0)
    {
        Engine.Frame();
    }
    return Scene();
}

void Layout(int scene)
{
    // Scene 0 builds the menu and music, and scene 1 the play world. Any other index builds
    // nothing once LoadScene has dropped the objects that are not kept.
    if (scene == 0)
    {
        new GameObject("Menu").AddComponent<click>();
        var bgm = new GameObject("BGM");
        bgm.AddComponent<AudioSource>();
        bgm.AddComponent<DontDestroyMybgm>();
    }
    if (scene != 1)
    {
        return;
    }
    var player = new GameObject("Player");
    player.AddComponent<AudioSource>();
    player.AddComponent<dead>();
    // The script fields are wired here by hand: the player, the bar's Image and RectTransform, the
    // clock's Text and the camera target.
    player.AddComponent<facesweath>().player = player;
    var eater = player.AddComponent<killprey>();
    // The tags set here, human, nando and light, are the ones touch and hit can name.
    var prey = new GameObject("Prey", "human");
    prey.AddComponent<Collider>();
    prey.AddComponent<Animator>();
    prey.AddComponent<BehaviorTree>();
    prey.AddComponent<NavMeshAgent>();
    new GameObject("Nando", "nando").AddComponent<Collider>();
    new GameObject("Light", "light").AddComponent<Collider>();
    new GameObject("Camera").AddComponent<ThirdCameraFollow>().target = player.transform;
    var bar = new GameObject("Bar");
    var rect = bar.AddComponent<RectTransform>();
    rect.sizeDelta = new Vector2(100, 10);
    eater.blood = bar.AddComponent<Image>();
    bar.AddComponent<blood>().HealthBar = rect;
    var clock = new GameObject("Time");
    clock.AddComponent<time>().time_text = clock.AddComponent<Text>();
}

// Lists every component of every live object in list order, with its public fields read by
// reflection. This is the text each move answers with.
string Scene() => $"scene {SceneManager.buildIndex}\n" + string.Concat(Engine.live.SelectMany(o => o.parts).Select(part =>
    $"{part.gameObject.name} {part.GetType().Name} {string.Join(' ', part.GetType().GetFields().Select(f => f.Name + "=" + Value(f.GetValue(part))))}\n"));

// References print as the name of their object, and other values use ToString.
string Value(object value) => value switch
{
    null => "null",
    GameObject o => o.name,
    Component c => c.gameObject.name,
    _ => value.ToString(),
};
