/*
 * Builds one of two scenes in code, setting script fields by reflection as the inspector would,
 * then drives it frame by frame from text commands. The constructor empties the static scene and
 * resets the time scale and quit flag. It then builds the round or runner objects, sends Start to
 * each and runs one zero-length frame so that Show already has a drawn GUI. Run turns a command
 * into frames, a click point, a direct OnMouseUp or a touch held across frames, and returns Show's
 * text of what the last OnGUI drew.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Does the engine's part for one scene: builds it in code as the inspector would have wired it,
/// runs the frame loop and turns typed commands into a player's input.
/// </summary>
public class Game {
    public const float FrameTime = 0.02f;
    // Round scene: the jeleRandom and its targets, Targets[1] to Targets[28].
    public jeleRandom Round;
    /// <summary>
    /// Index 0 is never filled, so targets are numbered 1 to 28 like the name1 to name28 fields,
    /// and Shown never returns 0.
    /// </summary>
    public GameObject[] Targets = new GameObject[29];
    // Runner scene.
    public random Spawner;
    public TouchLiftMover Mover;

    public Game(string scene) {
        // The scene list is static, so without this the objects of an earlier Game would keep
        // getting Update and OnGUI.
        GameObject.scene.Clear();
        Time.timeScale = 1f;
        Application.quitRequested = false;
        // Any scene name other than runner builds the round.
        if (scene == "runner") BuildRunner(); else BuildRound();
        // ToArray takes a snapshot, because a script that calls Instantiate adds to the scene
        // list, and adding during a foreach over the live list would throw.
        foreach (var o in GameObject.scene.ToArray()) o.SendMessage("Start");
        // A zero-length frame runs Update and OnGUI without letting time pass, so Show has labels
        // and buttons at once.
        Frame(0);
    }

    static GameObject Add(string name) {
        var o = new GameObject(name);
        GameObject.scene.Add(o);
        return o;
    }

    // Targets 1 to 22 carry score2, 23 to 25 scoretime, 26 to 28 time12.
    void BuildRound() {
        Round = Add("jeleRandom").AddComponent<jeleRandom>();
        foreach (var texture in new[] { "newgame", "pause", "rusume", "exit", "back" }) {
            // The texture name is what GUI.Button records, so press NAME finds buttons by exactly
            // these strings.
            typeof(jeleRandom).GetField(texture).SetValue(Round, new Texture2D { name = texture });
        }
        Round.font = new Font { name = "font" };
        Round.myGUIStyle = new GUIStyle();
        Round.myGUIStyle2 = new GUIStyle();
        for (int i = 1; i <= 28; i++) {
            var target = Targets[i] = Add("target");
            MonoBehaviour click = i <= 22 ? target.AddComponent<score2>() : i <= 25 ? target.AddComponent<scoretime>() : target.AddComponent<time12>();
            // Every field of type jeleRandom on the click script gets Round, whatever that field
            // is called.
            foreach (var field in click.GetType().GetFields().Where(field => field.FieldType == typeof(jeleRandom))) {
                field.SetValue(click, Round);
            }
            // The name ends in the script's name in parentheses, for example "23 (scoretime)",
            // which the tests' WaitFor matches.
            target.name = i + " (" + click.GetType().Name + ")";
            typeof(jeleRandom).GetField("name" + i).SetValue(Round, target);
        }
    }

    void BuildRunner() {
        Spawner = Add("random").AddComponent<random>();
        Spawner.pxplus = 2f;
        for (int i = 1; i <= 5; i++) {
            // These pieces are not added to the scene, so they get no messages and Show does not
            // list them; only their clones enter the scene.
            typeof(random).GetField("name" + i).SetValue(Spawner, new GameObject("piece" + i));
        }
        Mover = Add("lift").AddComponent<TouchLiftMover>();
        Mover.speed = 0.1f;
        Mover.jampplus = 0.01f;
        Mover.MovedObject = Mover.gameObject;
        // The rectangle spans x 1080 to 1280 and y 520 to 720, the lower right corner of the 1280
        // by 720 screen, so a touch at 1100, 600 falls inside it.
        Mover.BoostButton = new GUITexture { pixelInset = new Rect(1080, 520, 200, 200) };
    }

    // One frame: Update on every script of every active object, then OnGUI twice, as Unity does
    // for the input event and then for the repaint that the player sees.
    void Frame(float seconds) {
        Time.unscaledDeltaTime = seconds;
        foreach (var o in GameObject.scene.ToArray()) if (o.active) o.SendMessage("Update");
        for (int call = 0; call < 2; call++) {
            // Clearing before each call leaves only the second call's drawing for Show.
            GUI.labels.Clear();
            GUI.buttons.Clear();
            foreach (var o in GameObject.scene.ToArray()) if (o.active) o.SendMessage("OnGUI");
            // The click lives through the first call only, so a press is delivered at most once
            // even if no button takes it.
            GUI.click = null;
        }
    }

    void Wait(string seconds) {
        // Seconds are rounded to whole frames: wait 4.9 runs 245 frames of 0.02 s.
        for (int i = (int)Math.Round(Number(seconds) / FrameTime); i > 0; i--) Frame(FrameTime);
    }

    /// <summary>
    /// The invariant culture makes 0.1 parse with a decimal point whatever the machine's locale.
    /// </summary>
    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    // The target that is shown, or -1.
    public int Shown => Array.FindIndex(Targets, target => target != null && target.active);

    public string Run(string command) {
        // An empty line yields no words, so FirstOrDefault gives null and falls to the usage note.
        var words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string note = "";
        switch (words.FirstOrDefault()) {
            case "wait":
                Wait(words[1]);
                break;
            case "press":
                // With no match FirstOrDefault returns the default tuple, whose name is null,
                // which the next line tests; only buttons drawn in the last OnGUI can match.
                var button = GUI.buttons.FirstOrDefault(b => b.name == words[1]);
                if (button.name == null) {
                    note = "no button " + words[1] + " on screen\n";
                } else {
                    // The click lands at the button's centre and is taken during the first OnGUI
                    // call of the frame.
                    GUI.click = button.rect.center;
                    Frame(0);
                }
                break;
            case "tap":
                int n = int.Parse(words[1]);
                // Out of range or at index 0 this gives null, and != true treats null the same as
                // an inactive target.
                if (Targets.ElementAtOrDefault(n)?.active != true) {
                    note = "target " + n + " is not shown\n";
                } else {
                    // OnMouseUp goes straight to the target's scripts, with no position check.
                    Targets[n].SendMessage("OnMouseUp");
                    Frame(0);
                }
                break;
            case "touch":
                // The touch stays in Input.touches for every frame of the wait and is then
                // removed.
                Input.touches = new[] { new Touch { position = new Vector2(Number(words[1]), Number(words[2])) } };
                Wait(words[3]);
                Input.touches = new Touch[0];
                break;
            default:
                note = "commands: wait SECONDS | press NAME | tap N | touch X Y SECONDS\n";
                break;
        }
        return note + Show();
    }

    // What a player would see.
    public string Show() {
        string text;
        if (Round != null) {
            text = "labels:" + string.Concat(GUI.labels.Select(label => " [" + label + "]"))
                + "\nbuttons:" + string.Concat(GUI.buttons.Select(button => " " + button.name))
                + "\ntarget: " + (Shown < 0 ? "none" : Targets[Shown].name) + "\n";
        } else {
            // Only clones are listed, found by their name suffix, each with its x position.
            text = "pieces:" + string.Concat(GameObject.scene.Where(o => o.name.EndsWith("(Clone)")).Select(o => " " + o.name + " x " + o.transform.position.x))
                + "\nlift: x " + Mover.transform.position.x + " y " + Mover.transform.position.y + " jamp " + Mover.jamp + "\n";
        }
        return text + (Application.quitRequested ? "quit\n" : "");
    }
}
