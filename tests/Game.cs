using System;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

// The player's side of the tests, on the example's screens: a new player, the menu's clicks, goals.
static class Game
{
    public static XMLFile Save => LoadSaveManager.SaveMg.activeSave;
    public static MainMenu Menu => Object.FindObjectOfType<MainMenu>();

    public static string NewPlayer()
    {
        // Each test gets a new temp folder, so no earlier save is loaded.
        string folder = Directory.CreateTempSubdirectory("pong").FullName;
        Screens.Start(folder);
        return folder;
    }

    // What an earlier session left in the save.
    public static void Saved(Action<XMLFile> change)
    {
        change(Save);
        // The change is written right away, so it is kept across the new LoadSaveManager that each
        // scene load brings.
        LoadSaveManager.SaveMg.Save();
    }

    // All sound on, through the settings screen, then back to the menu.
    public static void SoundOn()
    {
        Menu.OpenScene(1);
        Object.FindObjectOfType<MusicSettings>().OnOffFullSounds();
        Menu.OpenScene(0);
    }

    // From the menu to a match in that mode and difficulty.
    public static void Play(int mode, int complexity)
    {
        // Mode and difficulty are chosen on the menu, so the menu is opened first, even when it is
        // already showing.
        Menu.OpenScene(0);
        Menu.ChooseMode(mode);
        Menu.ChooseComplexity(complexity);
        Menu.OpenScene(2);
    }

    // Goals in that gate, each followed by the second the ball is away.
    public static void Goals(string gate, int count)
    {
        for (int i = 0; i < count; i++)
        {
            Screens.Hit(GameObject.Find("Ball"), GameObject.Find(gate));
            // 1.1 s is just past the 1 s before ReStart shows the ball again.
            Screens.Wait(1.1f);
        }
    }

    /// <summary>
    /// This throws on an image with no sprite, unlike the example's Sprite.
    /// </summary>
    public static string Sprite(string name) => Screens.Get<Image>(name).sprite.name;
    public static string Text(string name) => Screens.Get<TMP_Text>(name).text;
    public static string[] Played(string source) => Screens.Get<AudioSource>(source).played.Select(clip => clip.name).ToArray();
    public static int LampsOn(string side) => Enumerable.Range(0, 10).Count(i => Screens.Get<Image>($"WinsManager.{side}Lamps[{i}]").enabled);
}
