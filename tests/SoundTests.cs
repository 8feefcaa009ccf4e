/*
 * Checks the settings screen's sound switches and volume slider, what each screen's music source
 * does, and the random order of the game music. It reads AudioListener.volume, the mute flags and
 * the clips each source recorded. A new player starts with all sound off.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SoundTests
{
    static MusicSettings Settings => Object.FindObjectOfType<MusicSettings>();
    /// <summary>
    /// This is the AudioSource on the first object found with that script.
    /// </summary>
    static AudioSource Music<T>() where T : MonoBehaviour => Object.FindObjectOfType<T>().GetComponent<AudioSource>();

    [Fact]
    public void TheSettingsAreSavedAndSwitchTheSound()
    {
        Game.NewPlayer();
        Game.Menu.OpenScene(1);
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal("MusicSettings.mute", Game.Sprite("MusicSettings.buttonAudio"));

        // Full sound on gives listener volume 1. It stays 1 while music alone is on and drops to 0
        // only once both are off, with the button back on the mute sprite.
        Settings.OnOffFullSounds();
        Screens.Get<Slider>("MusicSettings.slider").value = 0.3f;
        Screens.Wait(0.02f);
        Assert.Equal(1f, AudioListener.volume);
        Assert.True(Game.Save.SoundsOn && Game.Save.MusicOn);
        Assert.Equal("MusicSettings.dontMute", Game.Sprite("MusicSettings.buttonAudio"));

        Settings.OnOffSounds();
        Screens.Wait(0.02f);
        Assert.Equal(1f, AudioListener.volume);
        Settings.OnOffMusic();
        Screens.Wait(0.02f);
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal("MusicSettings.mute", Game.Sprite("MusicSettings.buttonAudio"));

        // The slider value and both flags are read back after the settings screen is reloaded.
        Game.Menu.OpenScene(0);
        Game.Menu.OpenScene(1);
        Assert.Equal(0.3f, Screens.Get<Slider>("MusicSettings.slider").value);
        Assert.False(Game.Save.SoundsOn || Game.Save.MusicOn);
    }

    [Fact]
    public void EachScreenHasItsMusicAndOneCopyIsKept()
    {
        Game.NewPlayer();
        Game.SoundOn();
        Assert.False(Music<PlayMusicInMenu>().mute);
        // Screens 1, 3 and 4 mute the menu music and play the settings music, while screen 2 plays
        // its own.
        foreach (int screen in new[] { 1, 3, 4 })
        {
            Game.Menu.OpenScene(screen);
            Assert.True(Music<PlayMusicInMenu>().mute);
            Assert.False(Music<PlayMusicInSettings>().mute);
        }
        Game.Menu.OpenScene(2);
        Assert.True(Music<PlayMusicInSettings>().mute);
        Assert.False(Music<PlayMusicInGame>().mute);

        Game.Menu.OpenScene(0);
        Assert.False(Music<PlayMusicInMenu>().mute);
        // Menu and settings music survive screen changes with a single copy each.
        Assert.Single(Object.FindObjectsOfType<PlayMusicInMenu>());
        Assert.Single(Object.FindObjectsOfType<PlayMusicInSettings>());
    }

    [Fact]
    public void GameMusicMovesOnWhenAClipEndsAndIsGoneOnTheMenu()
    {
        Game.NewPlayer();
        Game.Play(1, 1);
        AudioSource music = Music<PlayMusicInGame>();
        Assert.True(music.isPlaying);
        Assert.Single(music.played);

        // A stopped clip is followed within a frame by a new one, so 30 more stops make 32 clips
        // in all.
        music.Stop();
        Screens.Wait(0.1f);
        Assert.True(music.isPlaying);
        Assert.Equal(2, music.played.Count);

        // Never the same clip twice in a row, and any of the three can come first.
        for (int i = 0; i < 30; i++)
        {
            music.Stop();
            Screens.Wait(0.02f);
        }
        Assert.Equal(32, music.played.Count);
        Assert.DoesNotContain(Enumerable.Range(1, 31), i => music.played[i] == music.played[i - 1]);
        var firsts = new HashSet<string>();
        // Across forty reloads of the game screen, all three clips must come first at least once.
        for (int i = 0; i < 40; i++)
        {
            Game.Menu.OpenScene(0);
            Screens.Wait(0.02f);
            Game.Menu.OpenScene(2);
            firsts.Add(Music<PlayMusicInGame>().played[0].name);
        }
        Assert.Equal(3, firsts.Count);

        Game.Menu.OpenScene(2);
        Assert.Single(Object.FindObjectsOfType<PlayMusicInGame>());
        Game.Menu.OpenScene(0);
        Screens.Wait(0.02f);
        // After a frame on the menu, no game music object is left.
        Assert.Empty(Object.FindObjectsOfType<PlayMusicInGame>());
    }

    [Fact]
    public void TheMusicVolumeAndTheListenerFollowTheSettings()
    {
        Game.NewPlayer();
        Game.Menu.OpenScene(1);
        Settings.OnOffFullSounds();
        Screens.Get<Slider>("MusicSettings.slider").value = 0.5f;
        Screens.Wait(0.02f);
        // With sounds off and music on, the listener stays at 1 and the game music's volume is the
        // slider's 0.5.
        Settings.OnOffSounds();
        Game.Menu.OpenScene(2);
        Assert.Equal(1f, AudioListener.volume);
        Assert.Equal(0.5f, Music<PlayMusicInGame>().volume);
    }

    [Fact]
    public void ButtonsClickOnlyWhenSoundsAreOn()
    {
        Game.NewPlayer();
        Object.FindObjectOfType<ClickButtons>().ClickMusic();
        // With sounds off, a button click records nothing.
        Assert.Empty(Game.Played("ClickButtons.ClickClats"));

        Game.SoundOn();
        Object.FindObjectOfType<ClickButtons>().ClickMusic();
        Assert.Equal(new[] { "ClickButtons.Click" }, Game.Played("ClickButtons.ClickClats"));
    }
}
