/*
 * Drives three beach scenes through the shared Scene helpers. Each test calls Begin first, builds
 * its objects with Make, Many, Piece and Spot, wires the script fields by tuple assignment, then
 * acts with Click, Drag or raw mouse events and moves game time on with Player.Run or Player.Step.
 * The asserts read active flags, positions printed with two decimals, animation names and the
 * audio sources of the manager that Begin returns. Step order matters: timed moves have settled
 * only after enough Player.Run, and each action expects the state the one before it left.
 */
using UnityEngine;
using Xunit;
using static Scene;

public class BeachTests
{
    // J14: a category opens the bar; a choice shows that decoration alone.
    [Fact]
    public void ChosenDecorationShowsAlone()
    {
        Begin();
        // ChangItem(1) is expected to show only the second of five categories, so the list is
        // built with five.
        ManagerClickUI_7 ui = Add<ManagerClickUI_7>(Make("UI"));
        (ui.listUI, ui.bar, ui.barNgang) = (Many("Category", 5), Make("Bar", 0f, -6f, null, "Untagged", false), Make("BarNgang"));
        // items.barItem is the same object as ui.bar, so the last check shows that clicking an
        // umbrella hides the category bar while it shows the item bar.
        ManagerClickItem7 items = Add<ManagerClickItem7>(Make("Items"));
        (items.listOdu, items.effect, items.bar, items.barItem) = (Many("ODu", 3), Make("effect"), Make("Bar7", 0f, 0f, null, "Untagged", false), ui.bar);
        // Moving the third umbrella gives it a position of its own, so the effect clone found
        // after the click can be matched to the umbrella that was clicked.
        items.listOdu[2].transform.position = new Vector3(2f, 1f);

        ui.ChangItem(1);
        Player.Run(1f);
        Assert.Equal(new[] { false, true, false, false, false }, Shown(ui.listUI));
        Assert.Equal("(2.33, -0.70, 0.00)", ui.bar.transform.position.ToString());
        Assert.False(ui.barNgang.activeSelf);
        // Clicking index 2 leaves only that umbrella shown, rather than adding it to the ones
        // already visible.
        items.ClickODu(2);
        Assert.Equal(new[] { false, false, true }, Shown(items.listOdu));
        Assert.Equal("(2.00, 1.00, 0.00)", GameObject.Find("effect(Clone)").transform.position.ToString());
        Assert.True(items.bar.activeSelf);
        Assert.False(ui.bar.activeSelf);
    }

    /// <summary>
    /// Builds one sliding decoration. It is a piece at (-8, -8) with a hidden Hint child, a
    /// disabled Animator and a Dragable2, and it is set active or not before the script T is added.
    /// </summary>
    static T Slider<T>(string name, bool active) where T : MonoBehaviour, new()
    {
        GameObject item = Piece(name, -8f, -8f);
        // The hint is the item's first child, which the test later reads back through GetChild(0).
        Make("Hint", 0f, 0f, item, "Untagged", false);
        Add<Animator>(item).enabled = false;
        Add<Dragable2>(item);
        item.SetActive(active);
        T script = Add<T>(item);
        // The field named effect is set through reflection, so one helper serves every decoration
        // type; GetField returns null when T has no public field of that name, and SetValue then
        // throws.
        typeof(T).GetField("effect").SetValue(script, Make("effect"));
        return script;
    }

    // J15: each decoration slides in, is dropped on its spot and brings the next; the lantern lights up.
    [Fact]
    public void DecorationsArePlacedInTurnThenLanternLights()
    {
        Begin();
        // Only the counter and the speaker start active. Each of the other decorations is reached
        // through a field of the one before it, tied in the next lines.
        QuayBar counter = Slider<QuayBar>("QuayBar", true);
        PhaoBoi ring = Slider<PhaoBoi>("PhaoBoi", false);
        Ghe chair = Slider<Ghe>("Ghe", false);
        ODu umbrella = Slider<ODu>("ODu", false);
        LongDen lantern = Slider<LongDen>("LongDen", false);
        Loa1 speaker = Slider<Loa1>("Loa1", true);
        (counter.phaoBoi, ring.ghe, chair.oDu, umbrella.longDen) = (ring.gameObject, chair.gameObject, umbrella.gameObject, lantern.gameObject);
        (chair.nv, speaker.loaPhai, speaker.x, speaker.y) = (Make("Nv"), Make("LoaPhai", 0f, 0f, null, "Untagged", false), 4f, -3f);
        (lantern.longDenAnimation, lantern.longDenTrang, lantern.bar) = (Make("Lighting"), Make("Lit", 0f, 0f, null, "Untagged", false), Make("Bar"));
        lantern.longDenAnimation.SetActive(false);
        // The spots line up with the drag targets below. The loop's x of -5 + 2i gives -5, -3, -1
        // and 1 for the first four spots, and the speaker goes to the fifth at (5, 4).
        GameObject[] spots = { Spot("QuayBar", -5f, 4f), Spot("PhaoBoi", -3f, 4f), Spot("Ghe", -1f, 4f), Spot("ODu", 1f, 4f), Spot("Loa", 5f, 4f) };

        // After 2.1 seconds the counter has slid to the origin with its hint shown, and the
        // speaker has reached the x and y set on it.
        Player.Run(2.1f);
        Assert.Equal("(0.00, 0.00, 0.00)", counter.transform.position.ToString());
        Assert.True(counter.transform.GetChild(0).gameObject.activeSelf);
        Assert.Equal("(4.00, -3.00, 0.00)", speaker.transform.position.ToString());
        Drag(speaker.gameObject, 5f, 4f);
        Assert.True(speaker.loaPhai.activeSelf);
        MonoBehaviour[] chain = { counter, ring, chair, umbrella };
        for (int i = 0; i < 4; i++)
        {
            Drag(chain[i].gameObject, -5f + 2f * i, 4f);
            Assert.True(spots[i].transform.GetChild(1).gameObject.activeSelf);
            // A placed decoration hides its own sprite, while the spot's second child now shows it
            // in place.
            Assert.False(chain[i].GetComponent<SpriteRenderer>().enabled);
            // Three seconds let the next decoration in the chain slide in before it is dragged.
            Player.Run(3f);
        }
        Assert.Equal("(2.20, -0.14, 0.00)", chair.nv.transform.position.ToString());
        Assert.Equal("(0.00, 0.31, 0.00)", lantern.transform.position.ToString());

        // The lantern is clicked only after the whole chain, once it has come to rest at (0.00,
        // 0.31).
        Click(lantern.gameObject);
        Assert.True(lantern.longDenAnimation.activeSelf);
        // 2.6 seconds after the click the lit lantern shows, the bar stands at (3.40, -0.70) and
        // no object named LongDen is left.
        Player.Run(2.6f);
        Assert.True(lantern.longDenTrang.activeSelf);
        Assert.Equal("(3.40, -0.70, 0.00)", lantern.bar.transform.position.ToString());
        Assert.Null(GameObject.Find("LongDen"));
    }

    /// <summary>
    /// Gives a piece a Hint child at the piece's own position and returns the piece, so the call
    /// can wrap the argument of Add.
    /// </summary>
    static GameObject WithHint(GameObject target)
    {
        Make("Hint", target.transform.position.x, target.transform.position.y, target);
        return target;
    }

    // J16: sit, switch the music, cream the face, rub the belly, play ball and drink the coconut.
    [Fact]
    public void RelaxOnTheBeach()
    {
        AudioManager audio = Begin();
        Bar bar = Add<Bar>(Make("Bar8", 0f, -6f));
        bar.audioClip = Clip("beach");
        GameObject nv = Make("Nv8", 8f, 0.59f);
        // seatHint is a child of nv and also the body's drag hint; it is shown once the bar has
        // arrived, 2.1 seconds in.
        GameObject seatHint = Make("Hint", 0f, 0f, nv, "Untagged", false);
        GameObject body = Piece("Body", 8f, 0.59f);
        body.transform.SetParent(nv.transform);
        MoveNhanVat_8 sit = Add<MoveNhanVat_8>(body);
        (sit.drag2, sit.effect) = (Add<Dragable2>(body), Make("effect"));
        (sit.drag2.banTayNext, sit.objectSetActive, sit.actionNext) = (seatHint, Make("Sitting", 0f, 0f, null, "Untagged", false), Make("Next", 0f, 0f, null, "Untagged", false));
        Loa_8 speaker = Add<Loa_8>(WithHint(Piece("Speaker", 2f, -3f)));
        Add<Animator>(speaker.gameObject).enabled = false;
        (speaker.bgMusic1, speaker.bgMusic2, speaker.notNhac, speaker.actionNext) = (Make("Music1"), Make("Music2", 0f, 0f, null, "Untagged", false), Make("Notes", 0f, 0f, null, "Untagged", false), Make("Lotion hint", 0f, 0f, null, "Untagged", false));
        KemDuongDa_8 lotion = Add<KemDuongDa_8>(WithHint(Piece("Lotion", 4f, -3f)));
        (lotion.barBoiKem, lotion.bar) = (Make("CreamBar", 0f, 0f, null, "Untagged", false), bar.gameObject);
        GameObject mask = Piece("MatNa", 0f, 3f, "MatNa");
        // The mask starts fully transparent, so the later alpha check shows that the cream drag
        // filled it in.
        mask.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
        GameObject cream = Piece("Cream", -4f, -3f);
        BoiKem rub = Add<BoiKem>(cream);
        (rub.drag3, rub.chaiDau, rub.effect, rub.banTayHuongDan) = (Add<Dragable3>(cream), Make("Bottle"), Make("effect"), Make("Belly hint"));
        Add<Animator>(rub.chaiDau).enabled = false;
        XoaBung belly = Add<XoaBung>(WithHint(Piece("Belly", 6f, -3f)));
        (belly.effect, belly.finishJob, belly.barBoiKem) = (Make("effect"), Make("Finish", 0f, 0f, null, "Untagged", false), lotion.barBoiKem);

        // A single step is enough for the bar's clip to reach the music source.
        Player.Step();
        Assert.Equal(bar.audioClip, audio.musicSource.clip);
        Player.Run(2.1f);
        Assert.Equal("(0.00, -1.80, 0.00)", bar.transform.position.ToString());
        Assert.True(seatHint.activeSelf);
        // The chair is a piece tagged Ghe at the point where the body is dropped. After the drop
        // the body is destroyed, and a destroyed Unity object tests false.
        Piece("Ghe", -3f, 3f, "Ghe");
        Drag(body, -3f, 3f);
        Assert.False(body);
        Assert.True(sit.objectSetActive.activeSelf && sit.actionNext.activeSelf);

        Click(speaker.gameObject);
        Assert.True(speaker.bgMusic2.activeSelf && speaker.notNhac.activeSelf && !speaker.bgMusic1.activeSelf);
        Player.Run(2f);
        Assert.True(speaker.actionNext.activeSelf);
        Click(lotion.gameObject);
        Assert.True(lotion.barBoiKem.activeSelf);

        Drag(cream, 0f, 3f, 3.5f);
        Assert.True(mask.GetComponent<SpriteRenderer>().color.a >= 1f);
        Assert.False(rub.chaiDau.activeSelf || rub.banTayHuongDan.activeSelf);
        Player.Run(2.1f);
        Assert.True(rub.banTayHuongDan.activeSelf);

        // Pressing at the belly's screen point, holding for 3.5 seconds and then releasing leaves
        // the belly sprite fully transparent.
        Player.MouseDown(Screen(6f, -3f));
        Player.Run(3.5f);
        Player.MouseUp();
        Assert.True(belly.GetComponent<SpriteRenderer>().color.a <= 0f);
        Player.Run(1.1f);
        Assert.True(belly.finishJob.activeSelf);
        // belly.barBoiKem is lotion.barBoiKem, so this checks that finishing the belly destroyed
        // the cream bar.
        Assert.False(lotion.barBoiKem);

        Piece("Nuoc", 3f, 3f, "Nuoc");
        GameObject ballPiece = Piece("Ball", -2f, -3f);
        QuaBong ball = Add<QuaBong>(ballPiece);
        Add<Dragable2>(ballPiece).banTayNext = Make("Ball hint");
        (ball.nv2, ball.nv3, ball.choiBong, ball.banTayNext, ball.effect) = (Make("Nv2"), Make("Nv3"), Make("Game", 0f, 0f, null, "Untagged", false), Make("Coconut hint", 0f, 0f, null, "Untagged", false), Make("effect"));
        Add<ChoiBong>(ball.choiBong);
        SkeletonAnimation[] players = { Add<SkeletonAnimation>(Make("NvChoiBong1")), Add<SkeletonAnimation>(Make("NvChoiBong2")) };
        // Nuoc is tagged and sits at the drop point (3, 3); the drop hides both nv2 and nv3.
        Drag(ballPiece, 3f, 3f);
        Assert.False(ball.nv2.activeSelf || ball.nv3.activeSelf);
        Player.Run(1.1f);
        // 1.1 seconds after the drop the two players run dung2 and choibong, in that order, and
        // two seconds later the coconut hint shows.
        Assert.Equal(new[] { "dung2", "choibong" }, System.Array.ConvertAll(players, p => p.AnimationName));
        Player.Run(2f);
        Assert.True(ball.banTayNext.activeSelf);

        Piece("Mom", 5f, 3f, "Mom");
        GameObject coconutPiece = Piece("Coconut", 0f, -3f);
        QuaDua coconut = Add<QuaDua>(coconutPiece);
        // The coconut's drag hint is the same object that the ball shows at its end.
        Add<Dragable2>(coconutPiece).banTayNext = ball.banTayNext;
        (coconut.quaDua, coconut.banTayNext, coconut.effect, coconut.audioClip) = (Make("Drinking", 0f, 0f, null, "Untagged", false), Make("Next hint", 0f, 0f, null, "Untagged", false), Make("effect"), Clip("slurp"));
        Drag(coconutPiece, 5f, 3f);
        Assert.True(coconut.quaDua.activeSelf);
        // The slurp clip must be playing on one of the manager's sources right after the drop.
        Assert.Contains(audio.sources, s => s.clip == coconut.audioClip && s.isPlaying);
        // Six seconds later the drinking object is hidden again and the next hint is shown.
        Player.Run(6f);
        Assert.False(coconut.quaDua.activeSelf);
        Assert.True(coconut.banTayNext.activeSelf);
    }
}
