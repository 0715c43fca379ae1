/*
 * Plays two spa sequences with presses, drags and timed runs, checking where tools move, what
 * shows or is destroyed and how many triggers the face Animator gets. Scenes are built by hand:
 * pieces carry a sprite and circle collider so presses and touches land, and drag components get a
 * hidden hint child. Step scripts are wired by tuple assignment before one Player.Step and any
 * input. Steps depend on each other, since in the first test each finished tool brings the next on
 * screen.
 */
using UnityEngine;
using Xunit;
using static Scene;

public class SpaTests
{
    // A tool that slides in off screen with its hint hidden, to be dragged.
    static GameObject Tool<TDrag>(string name, float x, float y) where TDrag : Dragable, new()
    {
        GameObject tool = Piece(name, x, y);
        Add<TDrag>(tool).banTayNext = Make("Hint", x, y, tool, "Untagged", false);
        return tool;
    }

    /// <summary>
    /// Every copy shares the name and tag and sits on one point, so one drag there touches them
    /// all. GameObject.Find, which only returns active objects, then shows whether any is left.
    /// </summary>
    static GameObject[] Several(string tag, int count, float x, float y)
    {
        GameObject[] made = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            made[i] = Piece(tag, x, y, tag);
        }
        return made;
    }

    // J18: steam, the needle over the spots, the tweezers over the brows, cucumber on both eyes.
    [Fact]
    public void SteamAcneBrowsThenCucumbers()
    {
        Begin();
        Animator face = Add<Animator>(Make("NVChinh"));
        // The steam gets a Hint child and a disabled Animator that the click turns on.
        XongHoi steam = Add<XongHoi>(Piece("Steam", 5f, 3f));
        Make("Hint", 5f, 3f, steam.gameObject);
        Add<Animator>(steam.gameObject).enabled = false;
        GameObject needle = Tool<Dragable2>("Needle", 8f, 0f);
        GameObject tweezers = Tool<Dragable2>("Tweezers", -8f, 0f);
        GameObject cucumber = Tool<Dragable2>("Cucumber", -8f, -3f);
        (steam.kimNanMun, steam.effect) = (needle, Make("effect"));
        LayMun acne = Add<LayMun>(needle);
        (acne.listChiMun, acne.drag2, acne.kimNanMun, acne.tiaLongMay, acne.effect) = (Many("Pointer", 6, null, false), needle.GetComponent<Dragable2>(), needle, tweezers, steam.effect);
        LongMay brows = Add<LongMay>(tweezers);
        Add<Animator>(tweezers);
        (brows.nhipTiaLongMay, brows.longMayRung, brows.drag2, brows.duaChuot, brows.effect) = (tweezers, Make("Falling"), tweezers.GetComponent<Dragable2>(), cucumber, steam.effect);
        GameObject[] eyes = { Spot("Mat", -1f, -1f), Spot("Mat", 1f, -1f) };
        DuaChuot eyeMask = Add<DuaChuot>(cucumber);
        (eyeMask.matTrai, eyeMask.duaChuot, eyeMask.dongHo, eyeMask.duaChuotMat) = (eyes[1], cucumber, Make("Clock", 0f, 0f, null, "Untagged", false), Make("OnEyes"));
        (eyeMask.effect, eyeMask.finishJob) = (steam.effect, Make("Finish", 0f, 0f, null, "Untagged", false));
        // Seven Mun pieces at (-2, 2) and ten LongMay at (2, 2) are what the needle and tweezers
        // are dragged onto.
        Several("Mun", 7, -2f, 2f);
        Several("LongMay", 10, 2f, 2f);
        Player.Step();

        // The click turns the steam Animator on at once; by 10.1 s it is off again and the face
        // has had exactly one CuoiTuoi trigger.
        Click(steam.gameObject);
        Assert.True(steam.GetComponent<Animator>().enabled);
        Player.Run(1f);
        Click(steam.gameObject); // clicked again while steaming: the steam runs once
        Player.Run(9.1f);
        Assert.False(steam.GetComponent<Animator>().enabled);
        Assert.Equal(new[] { "CuoiTuoi" }, face.triggers);
        // Three more seconds add no trigger, and by then the needle has slid from (8, 0) to the
        // asserted point with its hint shown.
        Player.Run(3f);
        Assert.Single(face.triggers);
        Assert.Equal("(2.43, -0.42, 0.00)", needle.transform.position.ToString());
        Assert.True(needle.transform.GetChild(0).gameObject.activeSelf);

        // Held 1.2 s over the Mun pile: every Mun is gone and all six pointers show.
        Drag(needle, -2f, 2f, 1.2f);
        Assert.Null(GameObject.Find("Mun"));
        Assert.Equal(new[] { true, true, true, true, true, true }, Shown(acne.listChiMun));
        // 3.6 s later the needle has left to x 6 and the tweezers have slid from (-8, 0) to
        // (-2.66, 0.07) with their hint on.
        Player.Run(3.6f);
        Assert.Equal(6f, needle.transform.position.x);
        Assert.Equal("(-2.66, 0.07, 0.00)", tweezers.transform.position.ToString());
        Assert.True(tweezers.transform.GetChild(0).gameObject.activeSelf);

        // The tweezers touch the LongMay pile for the default 0.1 s and all are gone by the
        // release; 3.1 s on, the tweezers sit at x -6 and the cucumber has reached the point they
        // held.
        Drag(tweezers, 2f, 2f);
        Assert.Null(GameObject.Find("LongMay"));
        Player.Run(3.1f);
        Assert.Equal(-6f, tweezers.transform.position.x);
        Assert.Equal("(-2.66, 0.07, 0.00)", cucumber.transform.position.ToString());

        // Dropped on the eye at (-1, -1), the cucumber sets check2 and shows that spot's Placed
        // child, yet returns to its point instead of staying on the eye.
        Drag(cucumber, -1f, -1f);
        Drag(cucumber, -1f, -1f); // the same eye again counts once
        Assert.True(cucumber.GetComponent<Dragable2>().check2);
        Assert.True(eyes[0].transform.GetChild(1).gameObject.activeSelf);
        Assert.Equal("(-2.66, 0.07, 0.00)", cucumber.transform.position.ToString());
        // The second eye completes the mask: 1.1 s later the clock shows and that eye's hint is
        // hidden, and 10.5 s after that the clock is hidden, OnEyes is gone and Finish shows.
        Drag(cucumber, 1f, -1f);
        Player.Run(1.1f);
        Assert.True(eyeMask.dongHo.activeSelf);
        Assert.False(eyes[1].transform.GetChild(0).gameObject.activeSelf);
        Player.Run(10.5f);
        Assert.False(eyeMask.dongHo.activeSelf);
        // A destroyed Unity object converts to false, so this checks that OnEyes was destroyed,
        // not only hidden.
        Assert.False(eyeMask.duaChuotMat);
        Assert.True(eyeMask.finishJob.activeSelf);
    }

    static GameObject Hidden(string name) => Make(name, 0f, 0f, null, "Untagged", false);

    /// <summary>
    /// Active children with SpriteRenderers at the given alpha: gel and cream marks start at 0 and
    /// must reach 1, the lather starts at 1 and must reach 0.
    /// </summary>
    static GameObject[] Marks(string name, int count, float alpha, GameObject parent = null)
    {
        GameObject[] marks = Many(name, count, parent);
        System.Array.ForEach(marks, mark => Add<SpriteRenderer>(mark).color = new Color(1f, 1f, 1f, alpha));
        return marks;
    }

    static float Alpha(GameObject mark) => mark.GetComponent<SpriteRenderer>().color.a;

    // J19: gel, cream, sponge, scrub and shower, each ending with the effect, a smile and the next hint.
    // Let go, each tool goes back to its place, so its ending happens once (issue 11).
    [Fact]
    public void GelCreamSpongeScrubShower()
    {
        Begin();
        Animator face = Add<Animator>(Make("NVChinh"));
        GameObject effect = Make("effect");
        // Each target sits where a tool is later dragged: Body at (0, 2) for gel and cream, Scrub
        // spot at (-3, 2) for the scrub, 40 bubbles at (3, 2) for the sponge and 7 at (6, 2) for
        // the shower.
        Piece("Body", 0f, 2f, "SuaTam");
        Piece("Scrub spot", -3f, 2f, "CheckKeDuong");
        GameObject[] bubbles = Several("XaPhong", 40, 3f, 2f);
        GameObject[] showerBubbles = Several("XaPhong", 7, 6f, 2f);
        System.Array.ForEach(bubbles, b => Add<ParticleSystem>(b));
        System.Array.ForEach(showerBubbles, b => Add<ParticleSystem>(b));
        GameObject foam = Make("Foam"); // the gel marks lie under the foam that the shower clears
        GameObject gelTool = Tool<Dragable1>("Gel", -6f, -3f);
        SuaTam gel = Add<SuaTam>(gelTool);
        (gel.vetSuaTam, gel.banTayNext, gel.banTayChiTan, gel.drag1, gel.effect) = (Marks("Gel", 3, 0f, foam), Many("GelHint", 3), Hidden("Next1"), gelTool.GetComponent<Dragable1>(), effect);
        GameObject creamTool = Tool<Dragable1>("Cream", -3f, -3f);
        Animator rubbing = Add<Animator>(creamTool);
        KemDuong cream = Add<KemDuong>(creamTool);
        (cream.vetSuaTam, cream.banTayNext, cream.banTayChiTan, cream.drag1, cream.effect) = (Marks("Cream", 4, 0f), Many("CreamHint", 4), Hidden("Next2"), creamTool.GetComponent<Dragable1>(), effect);
        GameObject spongeTool = Tool<Dragable1>("Sponge", 0f, -3f);
        MiengBotBien sponge = Add<MiengBotBien>(spongeTool);
        (sponge.drag1, sponge.banTayChiTan, sponge.effect) = (spongeTool.GetComponent<Dragable1>(), Hidden("Next3"), effect);
        GameObject scrubTool = Tool<Dragable1>("Scrub", 3f, -3f);
        MiengTanMat scrub = Add<MiengTanMat>(scrubTool);
        (scrub.vetSuaTam, scrub.drag1, scrub.banTayChiTan, scrub.effect) = (Marks("Lather", 2, 1f), scrubTool.GetComponent<Dragable1>(), Hidden("Next4"), effect);
        GameObject showerTool = Tool<Dragable1>("Shower", 6f, -3f);
        VoiHS shower = Add<VoiHS>(showerTool);
        (shower.drag1, shower.banTayChiTan, shower.vetBan, shower.suaTam, shower.effect) = (showerTool.GetComponent<Dragable1>(), Hidden("Next5"), Make("Dirt"), foam, effect);
        Player.Step();

        // One second on the body fills every gel mark, leaves only the third hint shown, clears
        // check2 and puts the gel back at (-6, -3).
        Drag(gelTool, 0f, 2f, 1f);
        Assert.True(System.Array.TrueForAll(gel.vetSuaTam, mark => Alpha(mark) >= 1f));
        Assert.Equal(new[] { false, false, true }, Shown(gel.banTayNext));
        Assert.False(gel.drag1.check2);
        Assert.Equal("(-6.00, -3.00, 0.00)", gelTool.transform.position.ToString());
        // The trigger count is taken here so the next run can show that no second ending fires.
        int smiles = face.triggers.Count;
        Player.Run(2f); // nothing held: the gel, back in its place, does not repeat its ending
        Assert.Equal(smiles, face.triggers.Count);
        Assert.True(gel.banTayChiTan.activeSelf);
        Player.MouseDown(Screen(-6f, -3f)); // picked up again, the finished gel does not follow the mouse
        Player.MouseMove(Screen(0f, 2f));
        Player.Run(0.1f);
        Assert.Equal("(-6.00, -3.00, 0.00)", gelTool.transform.position.ToString());
        Player.MouseUp();

        // The cream is dragged by hand so its Animator can be checked while held: on after 0.3 s,
        // marks full once let go at 1 s, and off one frame after the release.
        Player.MouseDown(Screen(-3f, -3f));
        Player.MouseMove(Screen(0f, 2f));
        Player.Run(0.3f);
        Assert.True(rubbing.enabled);
        Player.Run(0.7f);
        Player.MouseUp();
        Assert.True(System.Array.TrueForAll(cream.vetSuaTam, mark => Alpha(mark) >= 1f));
        Player.Step();
        Assert.False(rubbing.enabled);
        Player.Run(2f);
        Assert.True(cream.banTayChiTan.activeSelf);

        // A 0.1 s touch on the bubble pile starts all 40 particle systems.
        Drag(spongeTool, 3f, 2f);
        Assert.True(System.Array.TrueForAll(bubbles, b => b.GetComponent<ParticleSystem>().isPlaying));
        Assert.False(sponge.drag1.check2);
        Assert.False(sponge.drag1.banTayNext.activeSelf); // let go after its job, the sponge does not show its hint again
        Player.Run(2f);
        Assert.True(sponge.banTayChiTan.activeSelf);

        // Held 3.5 s on the scrub spot, the first lather mark fades to alpha 0 or below.
        Drag(scrubTool, -3f, 2f, 3.5f);
        Assert.True(Alpha(scrub.vetSuaTam[0]) <= 0f);
        Assert.False(scrub.drag1.check2);
        Player.Run(2f);
        Assert.True(scrub.banTayChiTan.activeSelf);

        // The touch turns off each shower bubble's collider and loop and destroys Dirt and Foam,
        // so both convert to false; check2 is asserted clear only 5.1 s later.
        Drag(showerTool, 6f, 2f);
        Assert.True(System.Array.TrueForAll(showerBubbles, b => !b.GetComponent<CircleCollider2D>().enabled && !b.GetComponent<ParticleSystem>().loop));
        Assert.False(shower.vetBan || shower.suaTam);
        Player.Run(5.1f);
        Assert.False(shower.drag1.check2);
        Player.Run(2f);
        Assert.True(shower.banTayChiTan.activeSelf);
        Assert.Contains("CuoiTuoi", face.triggers);
        Assert.Equal(5, face.triggers.Count); // each ending once, also while a finished tool is still held on the body
        Assert.All(new[] { gelTool, creamTool, spongeTool, scrubTool, showerTool }, tool => Assert.Equal(-3f, tool.transform.position.y)); // every tool let go is back in its row
    }
}
