/*
 * Drives the tailor steps across four tests: measuring, choosing a style, colouring it with a pen,
 * sewing it on, then the perfume. The static selections idKieuVay, idDem and idListKieuVay carry a
 * choice from one step to the next, so a test that needs one sets it first. Input is clicks, pen
 * drags and timed runs. Each test checks what is shown, which Animators are on and what was
 * spawned.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;

public class TailorTests
{
    // The tailor's clickables glow with an Animator; their Update keeps the collider on while it runs.
    static T Clickable<T>(string name, float x) where T : MonoBehaviour, new()
    {
        GameObject made = Make(name, x);
        Add<Animator>(made);
        Add<CircleCollider2D>(made);
        return Add<T>(made);
    }

    // J7: the tape measures four times, the three-ring result shows, then the style UI starts.
    [Fact]
    public void MeasureShowsFourMeasurementsThenStyleUi()
    {
        Begin();
        ThuocDay tape = Clickable<ThuocDay>("ThuocDay", 0f);
        tape.thuocDay = Make("Tape", 0f, 0f, null, "Untagged", false);
        GameObject[] marks = Many("Mark", 4, null, false);
        (tape.thuoc1, tape.thuoc2, tape.thuoc3, tape.thuoc4) = (marks[0], marks[1], marks[2], marks[3]);
        tape.effect = Make("effect");
        tape.do3Vong = Make("Rings", 0f, 0f, null, "Untagged", false);
        tape.uiKieuVay = Make("StyleUI");
        Add<Animator>(tape.uiKieuVay).enabled = false;
        Player.Step();

        // The tape shows 0.1 s after the click and the first mark by 3.1 s. By 15.1 s all four
        // marks are hidden again, the effect is spawned and the rings show while the style UI
        // Animator is still off.
        Click(tape.gameObject);
        Player.Run(0.1f);
        Assert.True(tape.thuocDay.activeSelf);
        Player.Run(3f);
        Assert.Equal(new[] { true, false, false, false }, Shown(marks));
        Player.Run(12f);
        Assert.Equal(new[] { false, false, false, false }, Shown(marks));
        Assert.NotNull(GameObject.Find("effect(Clone)"));
        Assert.True(tape.do3Vong.activeSelf);
        Assert.False(tape.uiKieuVay.GetComponent<Animator>().enabled);
        // Four seconds later the rings hide and the style UI Animator turns on.
        Player.Run(4f);
        Assert.False(tape.do3Vong.activeSelf);
        Assert.True(tape.uiKieuVay.GetComponent<Animator>().enabled);
    }

    // J8: the chosen style shows in the list and on the body; its canvas opens and closes into the colour UI.
    [Fact]
    public void ChosenStyleShowsAndItsCanvasLeadsToColours()
    {
        Begin();
        ManagerUIClick_3 ui = Add<ManagerUIClick_3>(Make("UI"));
        ui.listUI = Many("UI", 3);
        ui.listKieuVay = Many("Style", 3);
        ui.listKieuVayTrenNguoi = Many("OnBody", 3);
        ui.button = Make("Button", 0f, 0f, null, "Untagged", false);
        ui.effect = Make("effect");
        ui.listItemTrai = Make("Left", -3f);
        ui.uiMauVay = Make("ColourUI");
        Add<Animator>(ui.uiMauVay).enabled = false;
        KieuVay style = Clickable<KieuVay>("KieuVay", 2f);
        style.canvas = ui.canvas = Make("Canvas", 0f, 0f, null, "Untagged", false);
        Player.Step();

        // ChangItem(1) stores 1 in the static idKieuVay and shows index 1 in both style lists
        // along with the button.
        ui.ChangItem(1);
        Assert.Equal(1, ManagerUIClick_3.idKieuVay);
        Assert.Equal(new[] { false, true, false }, Shown(ui.listKieuVay));
        Assert.Equal(new[] { false, true, false }, Shown(ui.listKieuVayTrenNguoi));
        Assert.True(ui.button.activeSelf);
        // The style and the manager share one canvas object, so the click that opens it and
        // ExitCanvas that closes it act on the same object; closing it starts the colour UI
        // Animator.
        Click(style.gameObject);
        Assert.True(ui.canvas.activeSelf);
        ui.ExitCanvas();
        Assert.False(ui.canvas.activeSelf);
        Assert.True(ui.uiMauVay.GetComponent<Animator>().enabled);
    }

    // J9: the chosen colour, held over the dress, fills it until Yes shows and the old colour clears.
    [Fact]
    public void PenHeldOverDressFillsChosenColour()
    {
        Begin();
        // Static selections outlive a test, so they are set here: style 2 picks the third sheet
        // shown on the click below.
        ManagerUIClick_3.idKieuVay = 2;
        But_3.idDem = 0;
        MauVay sheet = Clickable<MauVay>("MauVay", 5f);
        sheet.canvas = Make("Canvas", 0f, 0f, null, "Untagged", false);
        sheet.listKieuVay = Many("Sheet", 3, null, false);
        GameObject layers = Make("Layers");
        GameObject pen = Make("Pen", 0f, 3f, null, "Untagged", false);
        Add<CircleCollider2D>(pen);
        But_3 but = Add<But_3>(pen);
        but.listAo2 = new[] { Add<Image>(Make("Ao0")).gameObject, Add<Image>(Make("Ao1")).gameObject };
        but.listAo2[0].GetComponent<Image>().fillAmount = 1f;
        but.listAo2[1].GetComponent<Image>().fillAmount = 0f;
        but.btnYes = Make("Yes", 0f, 0f, null, "Untagged", false);
        but.banTayHuongDan = Make("Hand");
        Add<CircleCollider2D>(Make("Dress", 0f, 0f, null, "Ao"));
        BangMau colour = Clickable<BangMau>("Colour", 3f);
        colour.butVe = pen;
        colour.idMauVe = 1;
        colour.listMauAo2 = Many("Layer", 3, layers);
        colour.banHuongDan = Make("Hint", 0f, 0f, null, "Untagged", false);
        ManagerUIClick_3 ui = Add<ManagerUIClick_3>(Make("UI"));
        ui.canvasMau = sheet.canvas;
        ui.uiMayKhau = Make("SewingUI");
        Add<Animator>(ui.uiMayKhau).enabled = false;
        Player.Step();

        Click(sheet.gameObject);
        Assert.True(sheet.canvas.activeSelf);
        Assert.Equal(new[] { false, false, true }, Shown(sheet.listKieuVay));
        // Pressing on the colour at (3, 0) shows the pen, gives it colour 1 from idMauVe and moves
        // layer 1 to the last child of Layers.
        Player.MouseDown(Screen(3f, 0f));
        Assert.True(pen.activeSelf);
        Assert.Equal(1, but.idMau);
        Assert.Equal(colour.listMauAo2[1].transform, layers.transform.GetChild(2));
        // With the pen held over the Ao-tagged dress at the origin, Yes is still hidden at 16 s
        // and shown by 17.5 s. By then idListKieuVay is 1 and the old colour's fill has dropped
        // from 1 to 0.
        Player.MouseMove(Screen(0f, 0f));
        Player.Run(16f);
        Assert.False(but.btnYes.activeSelf);
        Player.Run(1.5f);
        Assert.True(but.btnYes.activeSelf);
        Assert.Equal(1, MayKhau.idListKieuVay);
        Assert.Equal(0f, but.listAo2[0].GetComponent<Image>().fillAmount);
        // Letting go hides the pen, and ExitCanvasMau closes the sheet and starts the sewing UI
        // Animator.
        Player.MouseUp();
        Assert.False(pen.activeSelf);
        ui.ExitCanvasMau();
        Assert.False(sheet.canvas.activeSelf);
        Assert.True(ui.uiMayKhau.GetComponent<Animator>().enabled);
    }

    // J10: the machine sews the dress in the chosen colour onto the body; the perfume sprays and leaves.
    [Fact]
    public void SewingMachineDressesCharacterThenPerfumeSprays()
    {
        Begin();
        Animator face = Add<Animator>(Make("NVChinh"));
        // With idListKieuVay 1, the machine works on index 1 of each list: Style1 with its two
        // colour children, Body1 whose second Place sits at (0, 1.5), and Bikini1 with its two
        // dresses.
        MayKhau.idListKieuVay = 1;
        MayKhau machine = Clickable<MayKhau>("MayKhau", 4f);
        machine.mayKhau = Make("Machine");
        Add<Animator>(machine.mayKhau).enabled = false;
        machine.listKieuVay = new[] { Make("Style0", 0f, 0f, null, "Untagged", false), Make("Style1", 0f, -3f) };
        GameObject[] colours = Many("Colour", 2, machine.listKieuVay[1], false);
        System.Array.ForEach(colours, c => Add<Animator>(c).enabled = true);
        machine.listAoTrenNguoi = new[] { Make("Body0"), Make("Body1") };
        Many("Place", 2, machine.listAoTrenNguoi[1])[1].transform.position = new Vector3(0f, 1.5f);
        machine.listBikini = new[] { Make("Bikini0"), Make("Bikini1") };
        GameObject[] dresses = Many("Dress", 2, machine.listBikini[1], false);
        machine.listQuanAo = Make("Clothes");
        machine.effect = Make("effect");
        machine.finishJob = Make("Finish", 0f, 0f, null, "Untagged", false);
        machine.audioClip1 = Clip("motor");
        Player.Step();

        // The motor clip plays and the machine Animator is on at 5 s; by 11 s both have stopped
        // and colour 1's Animator is off.
        Click(machine.gameObject);
        Player.Run(5f);
        Assert.True(machine.mayKhau.GetComponent<Animator>().enabled);
        Assert.Contains(AudioManager.audioManager.sources, s => s.clip == machine.audioClip1 && s.isPlaying);
        Player.Run(6f);
        Assert.DoesNotContain(AudioManager.audioManager.sources, s => s.clip == machine.audioClip1 && s.isPlaying);
        Assert.False(machine.mayKhau.GetComponent<Animator>().enabled);
        Assert.False(colours[1].GetComponent<Animator>().enabled);
        // By 12.1 s colour 1 has moved onto the second Place and is hidden, dress 1 shows and the
        // clothes are hidden; Finish shows 2 s later.
        Player.Run(1.1f);
        Assert.Equal("(0.00, 1.50, 0.00)", colours[1].transform.position.ToString());
        Assert.False(colours[1].activeSelf);
        Assert.Equal(new[] { false, true }, Shown(dresses));
        Assert.False(machine.listQuanAo.activeSelf);
        Player.Run(2f);
        Assert.True(machine.finishJob.activeSelf);

        // The perfume is added after the sewing; 1.1 s later it has slid from (8, 0) to (2.72,
        // -0.04).
        NuocHa perfume = Add<NuocHa>(Make("NuocHa", 8f, 0f));
        Make("Hint", 0f, 0f, perfume.gameObject, "Untagged", false);
        Add<CircleCollider2D>(perfume.gameObject);
        Add<Animator>(perfume.gameObject).enabled = false;
        perfume.effect = Make("effect");
        perfume.moveManager = Make("Next", 0f, 0f, null, "Untagged", false);
        Player.Run(1.1f);
        Assert.Equal("(2.72, -0.04, 0.00)", perfume.transform.position.ToString());
        Click(perfume.gameObject);
        Player.Run(1f);
        Click(perfume.gameObject); // clicked again while spraying: the spray runs once
        // After 10.1 s of spray the face has one CuoiTuoi trigger. moveManager shows 2.5 s later,
        // and no active object named NuocHa remains.
        Player.Run(9.1f);
        Assert.Equal(new[] { "CuoiTuoi" }, face.triggers);
        Assert.False(perfume.moveManager.activeSelf);
        Player.Run(2.5f);
        Assert.True(perfume.moveManager.activeSelf);
        Assert.Single(face.triggers);
        Assert.Null(GameObject.Find("NuocHa"));
    }
}
