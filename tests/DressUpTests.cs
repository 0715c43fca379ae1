/*
 * Checks the dress-up scenes, where four character scripts share one manager object and a
 * ManagerUIClick6 picks which of them acts. Items fly from the bar as clones of the prefab lists,
 * and the tests read their mid-flight positions, what is shown after landing and the swap between
 * the item bar and the UI bar. One test drives AnimationNV's gesture cycle, and another follows
 * the score boards and the gold cup through their timed moves and sounds.
 */
using UnityEngine;
using Xunit;
using static Scene;

public class DressUpTests
{
    /// <summary>
    /// Creates the buttons and then a ManagerUIClick6 with four characters, pointed at the manager
    /// that holds the character scripts.
    /// </summary>
    static ManagerUIClick6 Ui(GameObject manager)
    {
        Buttons();
        ManagerUIClick6 ui = Add<ManagerUIClick6>(Make("UI"));
        ui.listNv = Many("Nv", 4);
        ui.managerItemClick = manager;
        return ui;
    }

    // J4: a swimsuit flies from the bar onto the chosen character; one-piece and two-piece exclude each other.
    [Fact]
    public void SwimwearFliesOnAndOnePieceHidesTwoPiece()
    {
        Begin();
        GameObject manager = Make("Manager");
        // All four character scripts sit on the manager object; after a character is chosen, the
        // nv2 check expects the scripts of the others to be disabled.
        ClickItemNv1_6 nv1 = Add<ClickItemNv1_6>(manager);
        ClickItemNv2_6 nv2 = Add<ClickItemNv2_6>(manager);
        Add<ClickItemNv3_6>(manager);
        Add<ClickItemNv4_6>(manager);
        nv1.listAoTam1Manh = Many("One", 2);
        nv1.listAoTam2Manh = Many("Two", 2);
        // Both prefab lists share the same two Flying objects, so any clone in flight is named
        // Flying(Clone).
        nv1.listAoTam1Manh_Prefab = nv1.listAoTam2Manh_Prefab = new[] { Make("Flying"), Make("Flying") };
        // The second one-piece is moved to (1, 1), apart from the rest.
        nv1.listAoTam1Manh[1].transform.position = new Vector3(1f, 1f);
        nv1.effect = Make("effect");
        nv1.barItem = Make("barItem");
        nv1.barUI = Make("barUI", 0f, 0f, null, "Untagged", false);
        ManagerUIClick6 ui = Ui(manager);
        ui.bar = nv1.barItem;
        ui.barNgang = nv1.barUI;
        ui.listUI = Many("Category", 2);
        ui.listSoundLv6 = new[] { Clip("a"), Clip("b") };

        ui.ChangeNv(0);
        ui.ChangItem(1);
        Assert.Equal(new[] { true, false, false, false }, Shown(ui.listNv));
        Assert.False(nv2.enabled);
        nv1.OnClickAoTam2Manh(0);
        // The 1.5 seconds separate the two flights. The clone found half a second into the second
        // flight is the one-piece in mid air at (-0.70, 0.25), and 0.6 seconds later it has landed
        // and been destroyed.
        Player.Run(1.5f);
        nv1.OnClickAoTam1Manh(1);
        Player.Run(0.5f);
        Assert.Equal("(-0.70, 0.25, 0.00)", GameObject.Find("Flying(Clone)").transform.position.ToString());
        Player.Run(0.6f);
        Assert.Null(GameObject.Find("Flying(Clone)"));
        // Choosing the one-piece after the two-piece leaves only that one-piece shown and every
        // two-piece hidden.
        Assert.Equal(new[] { false, true }, Shown(nv1.listAoTam1Manh));
        Assert.Equal(new[] { false, false }, Shown(nv1.listAoTam2Manh));
        // Half a second after the landing the item bar is hidden and the UI bar is shown.
        Player.Run(0.5f);
        Assert.False(nv1.barItem.activeSelf);
        Assert.True(nv1.barUI.activeSelf);
        // The shoes use a single array both as the worn list and as the prefabs.
        nv1.listDep = nv1.listDep_Prefab = Many("Shoe", 2);
        nv1.OnClickAoTam2Manh(1);
        Player.Run(0.5f);
        nv1.OnClickDep(0); // another category within the second: the two-piece still hides the one-piece
        Player.Run(0.6f);
        Assert.Equal(new[] { false, false }, Shown(nv1.listAoTam1Manh));
    }

    // J4: AnimationNV cycles its three gestures while its object is active.
    [Fact]
    public void AnimationNvCyclesGesturesWhileActive()
    {
        Begin();
        GameObject character = Make("Nv");
        Animator animator = Add<Animator>(character);
        Add<AnimationNV>(character);
        // 28 seconds are enough for the first three triggers, in the order Votay, VayTay, Finish;
        // after the object is deactivated, 20 more seconds add none.
        Player.Run(28f);
        Assert.Equal(new[] { "Votay", "VayTay", "Finish" }, animator.triggers.GetRange(0, 3));
        character.SetActive(false);
        int count = animator.triggers.Count;
        Player.Run(20f);
        Assert.Equal(count, animator.triggers.Count);
    }

    // J5: only the character chosen with ChangeNv_10 dresses; Animation10 waves on Start.
    [Fact]
    public void ChristmasItemGoesOnOnlyForChosenCharacter()
    {
        Begin();
        GameObject manager = Make("Manager");
        ClickItemNv1_10 nv1 = Add<ClickItemNv1_10>(manager);
        Add<ClickItemNv2_10>(manager);
        ClickItemNv3_10 nv3 = Add<ClickItemNv3_10>(manager);
        Add<ClickItemNv4_10>(manager);
        nv1.listVuongMien = Many("Crown", 2);
        nv3.listVuongMien = Many("Crown", 2);
        nv3.listVuongMien_Prefab = new[] { Make("Flying"), Make("Flying") };
        nv3.effect = Make("effect");
        nv3.barItem = Make("barItem");
        nv3.barUI = Make("barUI", 0f, 0f, null, "Untagged", false);
        ManagerUIClick6 ui = Ui(manager);
        Animator wave = Add<Animator>(ui.listNv[2]);
        Add<Animation10>(ui.listNv[2]);

        // Only the third character is chosen, so the click on the first character's crown changes
        // nothing and both of its crowns stay shown.
        ui.ChangeNv_10(2);
        nv1.OnClickVuongMien(0);
        nv3.OnClickVuongMien(1);
        Player.Run(1.1f);
        Assert.Null(GameObject.Find("Flying(Clone)"));
        Assert.Equal(new[] { true, true }, Shown(nv1.listVuongMien));
        Assert.Equal(new[] { false, true }, Shown(nv3.listVuongMien));
        // The item bar stands at (8.00, -0.50) 1.1 seconds after the click, and half a second
        // later it is hidden while the UI bar shows.
        Assert.Equal("(8.00, -0.50, 0.00)", nv3.barItem.transform.position.ToString());
        Player.Run(0.5f);
        Assert.False(nv3.barItem.activeSelf);
        Assert.True(nv3.barUI.activeSelf);
        // Animation10 on the chosen character has fired VayTay exactly once.
        Assert.Equal(new[] { "VayTay" }, wave.triggers);
    }

    // J6: the boards rise and fall, the cup comes to the centre; clicked, it flies to the corner with fireworks.
    [Fact]
    public void ScoreBoardsThenGoldCup()
    {
        AudioManager audio = Begin();
        GroupChamDiem group = Add<GroupChamDiem>(Make("Group"));
        // Two boards are enough to see one at posY while the other is still low.
        group.listRate = Many("Board", 2);
        group.posY = 3f;
        group.cupVang = Make("Cup", 5f, 5f);
        Add<CircleCollider2D>(group.cupVang);
        GameObject hint = Make("Hint", 0f, 0f, group.cupVang, "Untagged", false);
        RateNv rate = Add<RateNv>(Make("Rate"));
        rate.listRate = Many("Rating", 4, null, false);
        // The corner's renderer starts disabled, so the later check shows that the cup's arrival
        // turned it on.
        GameObject corner = Make("CupVang");
        Add<SpriteRenderer>(corner).enabled = false;
        CupVang cup = Add<CupVang>(group.cupVang);
        cup.effect = Make("effect");
        cup.phaoHoa = Make("Fireworks", 0f, 0f, null, "Untagged", false);
        cup.audioClip = Clip("fanfare");
        cup.audioClip1 = Clip("finish");

        // After 1.1 seconds the first board is up at posY while the second is still below 1. 5.1
        // seconds later both are back at 0, and the cup is at the origin with its hint shown.
        Player.Run(1.1f);
        Assert.Equal(3f, group.listRate[0].transform.position.y);
        Assert.True(group.listRate[1].transform.position.y < 1f);
        Player.Run(5.1f);
        Assert.Equal(new[] { 0f, 0f }, new[] { group.listRate[0].transform.position.y, group.listRate[1].transform.position.y });
        Assert.Equal("(0.00, 0.00, 0.00)", group.cupVang.transform.position.ToString());
        Assert.True(hint.activeSelf);
        // Exactly one of the four ratings is shown, and it is not the fourth.
        Assert.Single(System.Array.FindAll(Shown(rate.listRate), shown => shown));
        Assert.False(rate.listRate[3].activeSelf);

        Click(group.cupVang);
        Assert.False(hint.activeSelf);
        // 2.6 seconds after the click the cup sits at (-0.77, 0.80), the corner sprite shows, the
        // fireworks are on and the fanfare loops. Six seconds later the fanfare has stopped and
        // the finish clip is on the effects source.
        Player.Run(2.6f);
        Assert.Equal("(-0.77, 0.80, 0.00)", group.cupVang.transform.position.ToString());
        Assert.True(corner.GetComponent<SpriteRenderer>().enabled);
        Assert.True(cup.phaoHoa.activeSelf);
        Assert.Contains(audio.sources, s => s.clip == cup.audioClip && s.isPlaying && s.loop);
        Player.Run(6f);
        Assert.DoesNotContain(audio.sources, s => s.clip == cup.audioClip && s.isPlaying);
        Assert.Equal(cup.audioClip1, audio.efxSource.clip);
    }
}
