// Does the engine's part for the scripts in src/: makes the objects they look for, presses the
// buttons named on the command line 2.5 s apart, and runs frames of 0.1 s, printing a line a frame.
using System.Linq;
using UnityEngine;

// Serves both to build the overlays and, in the same order, to choose which one a printed line
// names: the first one still found active.
string[] overlays = { "HOW_100M", "HOW_LONGJUMP", "HOW_SWIMMING", "HOW_CANOEING", "HOW_WEIGHTLIFTING", "HOW_JAVELINTHROW", "HOW_HAMMERTHROW", "HOW_HIGHJUMP" };
GameObject canvas = new GameObject("Canvas", null, true);
guides how = canvas.AddComponent<guides>();
foreach (string name in overlays)
{
    GameObject overlay = new GameObject(name, canvas.transform, true);
    // Only these four overlays get a SMARTPHONE/TOUCH pair, so for the other four the printed
    // touch.x is "-".
    if (name is "HOW_100M" or "HOW_LONGJUMP" or "HOW_JAVELINTHROW" or "HOW_HIGHJUMP")
        new GameObject("TOUCH", new GameObject("SMARTPHONE", overlay.transform, true).transform, true).AddComponent<SwapPos>();
}

GameObject field = new GameObject("pole");
SpriteRenderer renderer = field.AddComponent<SpriteRenderer>();
// Named so that sprite= in the output shows whether the renderer still holds this sprite or one of
// the two set below.
renderer.sprite = new Sprite { name = "scene" };
animacjapola animation = field.AddComponent<animacjapola>();
animation.obraz1 = new Sprite { name = "obraz1" };
animation.obraz2 = new Sprite { name = "obraz2" };

GameObject player = new GameObject("Gracz");
player.transform.position = new Vector3(30, 0, 0);
GameObject pole = new GameObject("tyczka", player.transform);
// Set after parenting, so the pole ends up one unit above the player.
pole.transform.position = new Vector3(30, 1, 0);
pole.AddComponent<tyczka>();

// Each button adds 2.5 s. With two names the loop runs 80 frames (8 s) and presses them on frames
// 5 and 30, at t=0.5 and t=3.0.
for (int frame = 0; frame < 30 + 25 * args.Length; frame++)
{
    double now = Engine.time;
    if (frame % 25 == 5 && frame / 25 < args.Length)
        typeof(guides).GetMethod(args[frame / 25]).Invoke(how, null);
    Engine.Frame(0.1f);
    string shown = overlays.FirstOrDefault(name => GameObject.Find(name) != null);
    GameObject touch = shown == null ? null : GameObject.Find(shown + "/SMARTPHONE/TOUCH");
    System.Console.WriteLine($"t={now:F1} overlay={shown ?? "-"} touch.x={touch?.GetComponent<RectTransform>().anchoredPosition.x.ToString() ?? "-"}"
        + $" sprite={renderer.sprite.name} Gracz={player.transform.position} tyczka={pole.transform.position} parent={pole.transform.parent?.gameObject.name ?? "-"}");
    // Moved after printing, 0.5 a frame from x=30, so the player nears x=39 about 18 frames in.
    player.transform.position += new Vector3(0.5f, 0, 0.1f);
}
