/*
 * Builds a scene in code and drives it frame by frame: four characters with four SonMoi children
 * each, an item bar holding six categories, a category bar, an effect and the audio manager, all
 * wired into four click scripts and a ManagerUIClick. After one frame it picks character 1 and
 * category 4, then calls OnClickChangeSonMoi(2) on the second script. It prints which objects are
 * active, which clip plays, and whether an effect copy exists 2 s and 5 s later.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// The host's part for one scene, the level 2 makeup scene, built as its scene file would hold it
// and played as a player would, on the engine stand-in in stubs/.
class Program
{
    /// <summary>
    /// Makes count children named name plus index. For example, Items("SonMoi", characters[0], 4)
    /// gives SonMoi0 to SonMoi3 under Nv0, each kept at the world origin by SetParent.
    /// </summary>
    static GameObject[] Items(string name, GameObject parent, int count)
    {
        GameObject[] items = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            items[i] = new GameObject(name + i);
            items[i].transform.SetParent(parent.transform);
        }
        return items;
    }

    static void Main()
    {
        new GameObject("AudioManager").AddComponent<AudioManager>();
        Animator face = new GameObject("NVChinh").AddComponent<Animator>();
        GameObject[] characters = Items("Nv", new GameObject("Characters"), 4);
        for (int i = 0; i < 4; i++)
        {
            new GameObject(i.ToString()).AddComponent<Button>();
        }
        GameObject barItem = new GameObject("barItem");
        barItem.transform.position = new Vector3(0f, -6f);
        GameObject barUI = new GameObject("barUI");
        GameObject effect = new GameObject("effect");
        // Here a clip lasts samples over frequency, so 88200 / 44100 gives 2 s, and the click clip
        // below gives 4410 / 44100 = 0.1 s.
        AudioClip smile = AudioClip.Create("smile", 88200, 1, 44100, false);

        GameObject manager = new GameObject("ManagerItemClick");
        ManagerClickItemLv2 nv1 = manager.AddComponent<ManagerClickItemLv2>();
        nv1.listSonMoi = Items("SonMoi", characters[0], 4);
        ClickItemNv2 nv2 = manager.AddComponent<ClickItemNv2>();
        nv2.listSonMoi = Items("SonMoi", characters[1], 4);
        nv2.barItem = barItem;
        nv2.barUI = barUI;
        nv2.effect = effect;
        nv2.audioClip1 = smile;
        manager.AddComponent<ClickItemNv3>().listSonMoi = Items("SonMoi", characters[2], 4);
        manager.AddComponent<ClickItemNv4>().listSonMoi = Items("SonMoi", characters[3], 4);

        ManagerUIClick ui = new GameObject("ManagerUIClick").AddComponent<ManagerUIClick>();
        ui.listNv = characters;
        ui.listUI = Items("Category", barItem, 6);
        ui.bar = barItem;
        ui.barNgang = barUI;
        ui.managerItemClick = manager;
        ui.audioClip = ui.audioClip1 = AudioClip.Create("click", 4410, 1, 44100, false);
        // AddComponent ran no messages, so this first frame sends Awake, OnEnable and Start. That
        // sets AudioManager.audioManager and its two sources, which the printout of the playing
        // clip reads.
        Player.Step();

        ui.ChangeNv(1);
        ui.ChangItem(4);
        Player.Run(1f);
        Console.WriteLine("Character shown: " + Array.Find(characters, c => c.activeSelf).name + ", item bar at " + barItem.transform.position);
        Console.WriteLine("Category shown: " + Array.Find(ui.listUI, c => c.activeSelf).name + ", category bar shown: " + barUI.activeSelf);
        nv2.OnClickChangeSonMoi(2);
        Player.Run(2f);
        Console.WriteLine("Lipstick shown: " + Array.Find(nv2.listSonMoi, s => s.activeSelf).name + ", NVChinh's trigger: " + string.Join(", ", face.triggers));
        Console.WriteLine("Playing: " + AudioManager.audioManager.musicSource.clip.name + ", item bar shown: " + barItem.activeSelf + ", category bar shown: " + barUI.activeSelf);
        // Instantiate names a copy after its original plus (Clone), and Find sees only active,
        // undestroyed objects, so this shows whether an effect copy still exists.
        Console.WriteLine("Effect there after 2 s: " + (GameObject.Find("effect(Clone)") != null));
        Player.Run(3f);
        Console.WriteLine("Effect there after 5 s: " + (GameObject.Find("effect(Clone)") != null));
    }
}
