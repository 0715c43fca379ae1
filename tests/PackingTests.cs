/*
 * Runs the packing, tidying and feeding scenes, dragging pieces onto tagged targets and spots and
 * then advancing time. The fruit test relies on all twelve ItemLv4 scripts sharing the same bag,
 * hint, customers and bin, so each drop builds on the count that the drops before it left. The
 * later tests chain one hint after another: trash, curtain and door, then food, two plates and the
 * juice.
 */
using UnityEngine;
using Xunit;
using static Scene;

public class PackingTests
{
    // J11: twelve fruits dropped into the bag star it; the last four bring customers; the twelfth tidies up.
    [Fact]
    public void TwelveFruitsFillTheBagAndEndWithTrashHint()
    {
        Begin();
        GameObject bag = Piece("Bag", 0f, 3f, "Tui");
        Tui tui = Add<Tui>(bag);
        tui.sao = new Sprite();
        // Thirteen stars hang under the bag. Fruit i fills stars[i + 1], so star 0 is not checked.
        GameObject[] stars = Many("Star", 13, bag);
        System.Array.ForEach(stars, star => Add<SpriteRenderer>(star));
        // One hint object serves every fruit, both as its Dragable hint and as its ItemLv4 hint.
        GameObject hint = Make("Hint", 0f, 0f, null, "Untagged", false);
        GameObject[] customers = Many("Customer", 4);
        GameObject cat = Make("Cat", -6f, 0f, null, "Untagged", false);
        GameObject bin = Make("Bin");
        Add<Animator>(bin).enabled = false;
        GameObject[] scattered = Many("Scattered", 8);
        GameObject trashHint = Make("TrashHint", 0f, 0f, null, "Untagged", false);
        GameObject nv = Make("Nv");
        GameObject[] fruits = new GameObject[12];
        for (int i = 0; i < 12; i++)
        {
            // The fruits lie along y -3 at x = i * 1.1 - 6, from -6 for the first to 6.1 for the
            // twelfth, and each is tagged Item.
            fruits[i] = Piece("Fruit", i * 1.1f - 6f, -3f, "Item");
            Add<Dragable>(fruits[i]).banTayNext = hint;
            ItemLv4 item = Add<ItemLv4>(fruits[i]);
            (item.banTayNext, item.effect, item.conMeo, item.thungRac, item.banTayChiRac) = (hint, Make("effect"), cat, bin, trashHint);
            (item.listNvChinh, item.listTui, item.listHoaQua, item.nvChinh) = (customers, new[] { bag }, scattered, nv);
        }
        Player.Step();

        for (int i = 0; i < 12; i++)
        {
            // Dragable.OnMouseUp sends an item back to startPosition and re-shows banTayNext while
            // check2 is true, so the next two checks hold only if the drop turned check2 off
            // first.
            Drag(fruits[i], 0f, 3f);
            Assert.False(hint.activeSelf);
            Assert.Equal("(0.00, 3.00, 0.00)", fruits[i].transform.position.ToString());
            // The first eight fruits get 2 seconds each and the last four get 6.5, the time for
            // the customers they bring.
            Player.Run(i < 8 ? 2f : 6.5f);
            Assert.Same(tui.sao, stars[i + 1].GetComponent<SpriteRenderer>().sprite);
            // The first eleven fruits are destroyed and the hint returns; the twelfth is left in
            // place.
            if (i < 11)
            {
                Assert.True(hint.activeSelf);
                Assert.False(fruits[i]);
            }
        }
        // By then all four customers stand at x 8 and the bag is scaled to 0.8. The trash hint
        // appears only after 14 more seconds, which move the bag to x 6, turn the last scattered
        // fruit to 720 degrees and bring nv to x 3.16.
        Assert.Equal(new[] { 8f, 8f, 8f, 8f }, System.Array.ConvertAll(customers, c => c.transform.position.x));
        Assert.Equal("(0.80, 0.80, 0.00)", bag.transform.localScale.ToString());
        Assert.False(trashHint.activeSelf);
        Player.Run(14f);
        Assert.Equal(6f, bag.transform.position.x);
        Assert.Equal(720f, scattered[7].transform.eulerAngles.z);
        Assert.Equal(3.16f, nv.transform.position.x);
        Assert.True(trashHint.activeSelf);
    }

    // J12: trash into the bin, the curtain drawn, the door opened.
    [Fact]
    public void TrashCurtainAndDoorEndTheTidyUp()
    {
        Begin();
        GameObject bin = Spot("ThungRac", 3f, 0f);
        GameObject trash = Piece("Trash", -3f, 0f);
        Add<Dragable2>(trash);
        Rac rac = Add<Rac>(trash);
        rac.banTayNext = Make("Next", 0f, 0f, null, "Untagged", false);
        rac.effect = Make("effect");
        Rem curtain = Add<Rem>(Piece("Curtain", 0f, 3f));
        Make("Hint", 0f, 3f, curtain.gameObject);
        (curtain.rem, curtain.actionNext) = (Make("Drawn", 0f, 0f, null, "Untagged", false), Make("Action", 0f, 0f, null, "Untagged", false));
        (curtain.effect, curtain.nvChinh) = (Make("effect"), Make("Nv"));
        CanhCua door = Add<CanhCua>(Piece("Door", 0f, -3f));
        GameObject[] parts = Many("Part", 3, door.gameObject);
        parts[2].SetActive(false);
        door.finishJob = Make("Finish", 0f, 0f, null, "Untagged", false);
        Player.Step();

        // Dropping the trash on the bin hides the bin's first child; 2.1 seconds later the next
        // hint shows and no object named Trash is left.
        Drag(trash, 3f, 0f);
        Assert.False(bin.transform.GetChild(0).gameObject.activeSelf);
        Player.Run(2.1f);
        Assert.True(rac.banTayNext.activeSelf);
        Assert.Null(GameObject.Find("Trash"));

        // Clicking the curtain shows it drawn, and 3.5 seconds later the next action shows with
        // nvChinh moved past x 4.
        Click(curtain.gameObject);
        Assert.True(curtain.rem.activeSelf);
        Player.Run(3.5f);
        Assert.True(curtain.actionNext.activeSelf);
        Assert.True(curtain.nvChinh.transform.position.x > 4f);

        // Clicking the door hides the first two parts and shows the third; 1.1 seconds later the
        // finish object shows.
        Click(door.gameObject);
        Assert.Equal(new[] { false, false, true }, Shown(parts));
        Player.Run(1.1f);
        Assert.True(door.finishJob.activeSelf);
    }

    // J13: food into the mouth, plates onto their places, then the juice is drunk.
    [Fact]
    public void FeedPlaceThenDrinkJuice()
    {
        AudioManager audio = Begin();
        // The mouth target is a piece tagged Mom at the origin, where the food is dropped.
        Piece("Mom", 0f, 0f, "Mom");
        GameObject food = Piece("Food", -3f, 0f);
        Add<Dragable2>(food);
        DoAn5 eat = Add<DoAn5>(food);
        (eat.banTayNext, eat.audioClip, eat.audioClip1) = (Make("Next", 0f, 0f, null, "Untagged", false), Clip("chew"), Clip("yum"));
        GameObject[] places = { Spot("Item", 3f, 3f), Spot("Item", -3f, 3f) };
        GameObject character = Make("NvChinh");
        ItemLv5[] plates = new ItemLv5[2];
        for (int i = 0; i < 2; i++)
        {
            GameObject plate = Piece("Plate" + i, i * 2f, -3f);
            Add<Dragable2>(plate);
            plates[i] = Add<ItemLv5>(plate);
            (plates[i].effect, plates[i].bar, plates[i].cap, plates[i].listItem) = (Make("effect"), Make("Bar"), Make("Cap"), new[] { Make("Up") });
        }
        // Only the first plate gets a next-plate hint and only the second a juice hint, matching
        // the order in which they are dropped.
        plates[0].banTayNext = Make("NextPlate", 0f, 0f, null, "Untagged", false);
        plates[1].banTayChiDA = Make("Juice hint", 0f, 0f, null, "Untagged", false);
        Player.Step();

        // The chewing clip plays right after the drop; two seconds later the food is scaled to
        // zero, yum is on the effects source and the next hint shows.
        Drag(food, 0f, 0f);
        Assert.Contains(audio.sources, s => s.clip == eat.audioClip && s.isPlaying);
        Player.Run(2f);
        Assert.Equal("(0.00, 0.00, 0.00)", food.transform.localScale.ToString());
        Assert.Equal(eat.audioClip1, audio.efxSource.clip);
        Assert.True(eat.banTayNext.activeSelf);

        // The first plate dropped on its spot shows the spot's second child, and its next-plate
        // hint follows 1.1 seconds later.
        Drag(plates[0].gameObject, 3f, 3f);
        Assert.True(places[0].transform.GetChild(1).gameObject.activeSelf);
        Player.Run(1.1f);
        Assert.True(plates[0].banTayNext.activeSelf);
        Drag(plates[1].gameObject, -3f, 3f);
        // 3.5 seconds after the second plate the cap is down at y -6, the bar at -1.76, the raised
        // item at 1.8 and the character at (0.18, 0.35).
        Player.Run(3.5f);
        Assert.Equal(-6f, plates[1].cap.transform.position.y);
        Assert.Equal(-1.76f, plates[1].bar.transform.position.y);
        Assert.Equal(1.8f, plates[1].listItem[0].transform.position.y);
        Assert.Equal("(0.18, 0.35, 0.00)", character.transform.position.ToString());
        Assert.True(plates[1].banTayChiDA.activeSelf);

        GameObject juice = Piece("Juice", 5f, 0f);
        Make("Hint", 5f, 0f, juice);
        NuocCam5 drink = Add<NuocCam5>(juice);
        (drink.nuocCam, drink.bar, drink.finishJob) = (Make("Drinking", 0f, 0f, null, "Untagged", false), Make("Bar5"), Make("Finish", 0f, 0f, null, "Untagged", false));
        // The juice is built after the scene's first step, so another step is taken before it is
        // clicked.
        Player.Step();
        Click(juice);
        Assert.True(drink.nuocCam.activeSelf);
        // 6.1 seconds after the click no object named Drinking is found; three more seconds move
        // the juice bar down to y -6 and show the finish object.
        Player.Run(6.1f);
        Assert.Null(GameObject.Find("Drinking"));
        Player.Run(3f);
        Assert.Equal(-6f, drink.bar.transform.position.y);
        Assert.True(drink.finishJob.activeSelf);
    }
}
