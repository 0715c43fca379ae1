using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in's scene is one for the process: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Builds the few objects that a scene file would hold for a test, and plays a player's drag.
static class Scene
{
    // A new scene with the AudioManager that every scene of the game holds, awake.
    public static AudioManager Begin()
    {
        // Cleared first so nothing from an earlier test is left in the scene.
        Player.Clear();
        new GameObject("AudioManager").AddComponent<AudioManager>();
        // One step wakes the manager, so AudioManager.audioManager is set before it is returned.
        Player.Step();
        return AudioManager.audioManager;
    }

    public static GameObject Make(string name, float x = 0f, float y = 0f, GameObject parent = null, string tag = "Untagged", bool active = true)
    {
        GameObject made = new GameObject(name) { tag = tag };
        // A null parent leaves the object at the root; the position set next is in world space
        // either way.
        made.transform.SetParent(parent?.transform);
        made.transform.position = new Vector3(x, y);
        made.SetActive(active);
        return made;
    }

    public static GameObject[] Many(string name, int count, GameObject parent = null, bool active = true)
    {
        GameObject[] made = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            // Names get their index: Many("Nv", 4) gives Nv0 to Nv3.
            made[i] = Make(name + i, 0f, 0f, parent, "Untagged", active);
        }
        return made;
    }

    // The character buttons "0" to "3" that the dress-up managers find by name.
    public static Button[] Buttons()
    {
        Button[] buttons = new Button[4];
        for (int i = 0; i < 4; i++)
        {
            buttons[i] = Add<Button>(Make(i.ToString()));
        }
        return buttons;
    }

    public static bool[] Shown(GameObject[] items) => System.Array.ConvertAll(items, item => item.activeSelf);

    // A piece that can be pressed or dragged, and touches others: a sprite with a circle collider.
    public static GameObject Piece(string name, float x, float y, string tag = "Untagged")
    {
        GameObject piece = Make(name, x, y, null, tag);
        Add<SpriteRenderer>(piece);
        Add<CircleCollider2D>(piece);
        return piece;
    }

    // A place where a piece is dropped: its first child is the hint shown, its second what shows once placed.
    public static GameObject Spot(string tag, float x, float y)
    {
        GameObject spot = Piece(tag, x, y, tag);
        Make("Hint", x, y, spot);
        Make("Placed", x, y, spot, "Untagged", false);
        return spot;
    }

    // What the scripts print while the action runs.
    public static string Output(System.Action action)
    {
        System.IO.TextWriter console = System.Console.Out;
        System.IO.StringWriter output = new System.IO.StringWriter();
        System.Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            // Restored in finally, so a failing action leaves the console as it was for later
            // tests.
            System.Console.SetOut(console);
        }
        return output.ToString();
    }

    /// <summary>
    /// 441000 samples at 44100 Hz on one channel make a 10 s clip, still playing when the tests
    /// check it.
    /// </summary>
    public static AudioClip Clip(string name) => AudioClip.Create(name, 441000, 1, 44100, false);

    public static T Add<T>(GameObject target) where T : Component, new() => target.AddComponent<T>();

    /// <summary>
    /// 100 screen units per world unit: world (2, 1) is screen (200, 100).
    /// </summary>
    public static Vector3 Screen(float x, float y) => new Vector3(x * 100f, y * 100f);

    // Presses the item, moves the mouse to (x, y) in the world, holds it there for the given time and lets go.
    public static void Drag(GameObject item, float x, float y, float seconds = 0.1f)
    {
        // The press lands where the item stands when this is called.
        Player.MouseDown(Screen(item.transform.position.x, item.transform.position.y));
        Player.MouseMove(Screen(x, y));
        Player.Run(seconds);
        Player.MouseUp();
    }

    public static void Click(GameObject target)
    {
        Player.MouseDown(Screen(target.transform.position.x, target.transform.position.y));
        // No time passes between press and release.
        Player.MouseUp();
    }
}
