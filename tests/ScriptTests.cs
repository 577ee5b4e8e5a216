/*
 * Checks the scripts against the stub engine. The constructor empties the static scene before each
 * test. Each test then builds the objects a script looks for, advances simulated time with RunTo
 * or single Frame calls, and asserts on positions, sprites and which overlays Find still sees.
 * Find returns only active objects, so a null result stands for a hidden overlay.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One class, so that the tests, which share the engine's scene, never run at the same time.
public class ScriptTests
{
    private static readonly string[] Overlays = { "HOW_100M", "HOW_LONGJUMP", "HOW_SWIMMING", "HOW_CANOEING", "HOW_WEIGHTLIFTING", "HOW_JAVELINTHROW", "HOW_HAMMERTHROW", "HOW_HIGHJUMP" };

    public ScriptTests() => Engine.Clear();

    private static void RunTo(double seconds)
    {
        // The 0.001 slack absorbs rounding in the summed 0.05f steps, so the loop stops at the
        // target rather than one frame past it. Each Frame handles coroutines at the time it
        // began, then adds the step.
        while (Engine.time < seconds - 0.001)
            Engine.Frame(0.05f);
    }

    // A phone only under the overlays that slide one.
    private static guides MakeGuides()
    {
        GameObject canvas = new GameObject("Canvas", null, true);
        foreach (string name in Overlays)
        {
            GameObject overlay = new GameObject(name, canvas.transform, true);
            if (name is "HOW_100M" or "HOW_LONGJUMP" or "HOW_JAVELINTHROW" or "HOW_HIGHJUMP")
                new GameObject("TOUCH", new GameObject("SMARTPHONE", overlay.transform, true).transform, true).AddComponent<SwapPos>();
        }
        return canvas.AddComponent<guides>();
    }

    [Fact]
    public void GuidesStartHidesAllEightOverlays()
    {
        MakeGuides();
        // One frame is enough for the Start of every new component to run.
        Engine.Frame(0.05f);
        Assert.All(Overlays, name => Assert.Null(GameObject.Find(name)));
    }

    [Theory]
    [InlineData("info_100m", "HOW_100M")]
    [InlineData("info_longjump", "HOW_LONGJUMP")]
    [InlineData("info_swimming", "HOW_SWIMMING")]
    [InlineData("info_canoeing", "HOW_CANOEING")]
    [InlineData("info_weightlifting", "HOW_WEIGHTLIFTING")]
    [InlineData("info_javelinthrow", "HOW_JAVELINTHROW")]
    [InlineData("info_hammerthrow", "HOW_HAMMERTHROW")]
    [InlineData("info_highjump", "HOW_HIGHJUMP")]
    public void InfoShowsItsOverlayForTwoSeconds(string button, string overlay)
    {
        guides how = MakeGuides();
        // Looked up before any frame runs, while the overlays are still active and Find can see
        // them. For the four overlays with no phone it is null, and the ?? defaults below then
        // make the x checks pass trivially.
        RectTransform touch = GameObject.Find(overlay + "/SMARTPHONE/TOUCH")?.GetComponent<RectTransform>();
        RunTo(1);
        // As a UI button's OnClick calls it.
        typeof(guides).GetMethod(button).Invoke(how, null);

        RunTo(1.1);
        Assert.Equal(new[] { overlay }, Overlays.Where(name => GameObject.Find(name) != null));
        Assert.Equal(-150, touch?.anchoredPosition.x ?? -150);
        RunTo(2.9);
        Assert.NotNull(GameObject.Find(overlay));
        Assert.Equal(60, touch?.anchoredPosition.x ?? 60);
        // Pressed at t=1, the overlay is still seen at 2.9 and gone by 3.1, so it shows for about
        // two seconds.
        RunTo(3.1);
        Assert.Null(GameObject.Find(overlay));
    }

    [Fact]
    public void SwapSlidesTheTouchFiveTimesAndKeepsY()
    {
        GameObject touch = new GameObject("TOUCH", null, true);
        RectTransform rect = touch.GetComponent<RectTransform>();
        rect.anchoredPosition = new Vector2(5, 7);
        SwapPos swap = touch.AddComponent<SwapPos>();
        swap.StartCoroutine(swap.swap());

        for (int step = 0; step < 12; step++)
        {
            // Samples at 0.1, 0.3, … 2.3 s. Even steps up to 8 expect -150 and odd ones 60. From
            // step 10 (t=2.1) the value stays at 60, which makes five slides in all.
            RunTo(0.1 + 0.2 * step);
            Assert.Equal(step % 2 == 0 && step < 10 ? -150 : 60, rect.anchoredPosition.x);
            Assert.Equal(7, rect.anchoredPosition.y);
        }
    }

    [Fact]
    public void AnimationKeepsTheSceneSpriteHalfASecondThenCycles()
    {
        GameObject field = new GameObject("pole");
        SpriteRenderer renderer = field.AddComponent<SpriteRenderer>();
        Sprite scene = renderer.sprite = new Sprite();
        animacjapola animation = field.AddComponent<animacjapola>();
        animation.obraz1 = new Sprite();
        animation.obraz2 = new Sprite();

        // Sampled midway through each half second, at 0.25, 0.75 and so on. Assert.Same compares
        // the Sprite references, since Sprite defines no equality.
        Sprite[] expected = { scene, animation.obraz1, animation.obraz2, animation.obraz1, animation.obraz2 };
        for (int step = 0; step < expected.Length; step++)
        {
            RunTo(0.25 + 0.5 * step);
            Assert.Same(expected[step], renderer.sprite);
        }
    }

    [Fact]
    public void PoleFollowsThePlayerUntilX39ThenIsReleasedOnce()
    {
        GameObject player = new GameObject("Gracz");
        GameObject pole = new GameObject("tyczka", player.transform);
        pole.transform.position = new Vector3(1, 2, 3);
        pole.AddComponent<tyczka>();

        player.transform.position = new Vector3(38.9f, 0, 6);
        Engine.Frame(0.05f);
        // Only x and z follow the player. y keeps the pole's own height, and the expected value is
        // not the player's position plus the first offset of (1, 2, 3).
        Assert.Equal(new Vector3(38.9f, 2, 6), pole.transform.position);
        Assert.Same(player.transform, pole.transform.parent);

        player.transform.position = new Vector3(39, 0, 7);
        // Captured while the pole is still parented, so the check below shows that release keeps
        // the world position.
        Vector3 held = pole.transform.position;
        Engine.Frame(0.05f);
        Assert.Null(pole.transform.parent);
        Assert.Equal(held, pole.transform.position);

        player.transform.position = new Vector3(20, 0, 9);
        Engine.Frame(0.05f);
        // Two frames far from x=39 show that the pole neither re-attaches nor moves.
        Engine.Frame(0.05f);
        Assert.Equal(held, pole.transform.position);
        // Turned 90 degrees about z, once.
        Quaternion turned = pole.transform.rotation;
        // Rounding to four places absorbs float error in the sine and cosine of 45 degrees.
        Assert.Equal(new[] { 0, 0, 0.7071f, 0.7071f }, new[] { turned.x, turned.y, turned.z, turned.w }.Select(v => System.MathF.Round(v, 4)));
    }
}
