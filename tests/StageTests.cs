/*
 * Runs the stage scene: four characters walk in from x -8, the bar appears, menu and backdrop
 * choices show one at a time, and the ball plays. The smoke prefab is spawned only when no earlier
 * copy remains.
 */
using UnityEngine;
using Xunit;
using static Scene;

public class StageTests
{
    // J17: the four walk in and the bar comes; choices show alone; the ball plays; smoke only once at a time.
    [Fact]
    public void StageShowChoicesAndSmokeOnceAtATime()
    {
        Begin();
        Nv1_9 walk = Add<Nv1_9>(Make("Nv1", -8f, 1f));
        (walk.nv2, walk.nv3, walk.nv4, walk.bar) = (Make("Nv2", -8f, 1f), Make("Nv3", -8f, 1f), Make("Nv4", -8f, 1f), Make("Bar", 0f, 0f, null, "Untagged", false));
        ManagerUIClick_9 ui = Add<ManagerUIClick_9>(Make("UI"));
        (ui.listUI, ui.barItem, ui.quaCau, ui.effect) = (Many("Category", 4), Make("BarItem", 0f, 0f, null, "Untagged", false), Make("Ball"), Make("effect"));
        (ui.khoiPrefab, ui.audioClip) = (Make("Smoke"), Clip("smoke"));
        SkeletonAnimation ball = Add<SkeletonAnimation>(ui.quaCau);
        ManagerItemClick items = Add<ManagerItemClick>(Make("Items"));
        (items.listPhongNen, items.effect, items.barItem) = (Many("Backdrop", 3), ui.effect, ui.barItem);

        // After 6 s the four stand at the asserted x values with the bar still hidden; 0.6 s later
        // it shows.
        Player.Run(6f);
        Assert.Equal(new[] { -2.29f, -0.75f, 0.9f, 2.51f }, new[] { walk.transform.position.x, walk.nv2.transform.position.x, walk.nv3.transform.position.x, walk.nv4.transform.position.x });
        Assert.False(walk.bar.activeSelf);
        Player.Run(0.6f);
        Assert.True(walk.bar.activeSelf);

        ui.ChangItem(3);
        Assert.Equal(new[] { false, false, false, true }, Shown(ui.listUI));
        Assert.True(ui.barItem.activeSelf);
        items.ClickPhongNen(1);
        Assert.Equal(new[] { false, true, false }, Shown(items.listPhongNen));
        // Unity names instantiated copies with a (Clone) suffix, so this finds the spawned effect.
        Assert.NotNull(GameObject.Find("effect(Clone)"));
        Assert.False(ui.barItem.activeSelf);
        ui.ClickQuaCauAmNhac();
        Assert.Equal("animation", ball.AnimationName);

        // A second click at 10 s keeps the first smoke; by 20 s it is gone, and only then does a
        // click spawn a new one.
        ui.ClickKhoi();
        GameObject smoke = ui.khoi;
        Player.Run(10f);
        ui.ClickKhoi();
        Assert.Same(smoke, ui.khoi);
        Player.Run(10f);
        Assert.Null(GameObject.Find("Smoke(Clone)"));
        ui.ClickKhoi();
        Assert.NotSame(smoke, ui.khoi);
        Assert.NotNull(GameObject.Find("Smoke(Clone)"));
    }
}
