/*
 * Walks the makeup flow: a ManagerUIClick chooses a character and a category, then the lipstick
 * clicks on two character scripts show which of them is live. The asserts cover buttons, bars, the
 * face trigger, the music and the lifetime of the effect clone.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;

public class MakeupTests
{
    // J2 and J3: pick a character and a category, then apply a lipstick.
    [Fact]
    public void ChosenCharacterAppliesItemAndBarsSwap()
    {
        AudioManager audio = Begin();
        Animator face = Add<Animator>(Make("NVChinh"));
        GameObject[] characters = Many("Nv", 4);
        // Buttons() returns one button per character; choosing the second leaves every button but
        // its own interactable.
        Button[] buttons = Buttons();
        GameObject barItem = Make("barItem", 0f, -6f, null, "Untagged", false);
        GameObject barUI = Make("barUI");
        GameObject manager = Make("Manager");
        ManagerClickItemLv2 nv1 = Add<ManagerClickItemLv2>(manager);
        ClickItemNv2 nv2 = Add<ClickItemNv2>(manager);
        Add<ClickItemNv3>(manager);
        Add<ClickItemNv4>(manager);
        nv1.listSonMoi = Many("A", 3);
        nv2.listSonMoi = Many("B", 3);
        nv2.barItem = barItem;
        nv2.barUI = barUI;
        nv2.effect = Make("effect");
        nv2.audioClip1 = Clip("smile");
        ManagerUIClick ui = Add<ManagerUIClick>(Make("UI"));
        ui.listNv = characters;
        ui.listUI = Many("Category", 3);
        ui.bar = barItem;
        ui.barNgang = barUI;
        ui.managerItemClick = manager;

        ui.ChangeNv(1);
        ui.ChangItem(2);
        Player.Run(1f);
        Assert.Equal(new[] { false, true, false, false }, Shown(characters));
        Assert.Equal(new[] { true, false, true, true }, System.Array.ConvertAll(buttons, b => b.interactable));
        Assert.False(nv1.enabled);
        Assert.Equal(new[] { false, false, true }, Shown(ui.listUI));
        Assert.Equal("(0.00, -1.80, 0.00)", barItem.transform.position.ToString());
        Assert.False(barUI.activeSelf);

        // The first character's script was disabled by the choice, so its click leaves all three
        // of its lipsticks shown; only the second script's click takes effect.
        nv1.OnClickChangeSonMoi(0);
        nv2.OnClickChangeSonMoi(1);
        Player.Run(1f);
        Assert.True(System.Array.TrueForAll(nv1.listSonMoi, s => s.activeSelf));
        Assert.Equal(new[] { false, true, false }, Shown(nv2.listSonMoi));
        Assert.Equal(new[] { "CuoiTuoi" }, face.triggers);
        Assert.Equal("smile", audio.musicSource.clip.name);
        Assert.True(audio.musicSource.isPlaying);
        Assert.NotNull(GameObject.Find("effect(Clone)"));
        Assert.False(barItem.activeSelf);
        Assert.True(barUI.activeSelf);
        // Four more seconds pass before the effect clone is gone.
        Player.Run(4f);
        Assert.Null(GameObject.Find("effect(Clone)"));
    }
}
