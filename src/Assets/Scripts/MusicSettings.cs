/*
 * Drives the settings screen's volume slider and mute button from the saved audio flags. Start
 * puts the saved slider value on the slider and picks the button sprite. Update saves the slider
 * whenever it moves and keeps AudioListener.volume and the sprite in line with SoundsOn and
 * MusicOn. The three OnOff methods are button handlers that flip the flags and save.
 */
using UnityEngine;
using UnityEngine.UI;

public class MusicSettings : MonoBehaviour
{
    [SerializeField] private Sprite mute, dontMute;
    [SerializeField] private Slider slider;
    [SerializeField] private GameObject buttonAudio;
    private float sliderFloat;
    public static int MusicOnOffSettings;

    private void Start()
    {
        // The slider's scene value is stored before it is overwritten, so if the saved value
        // differs, the first Update sees a change and saves it back once.
        sliderFloat = slider.value;

        slider.value = LoadSaveManager.SaveMg.activeSave.MusicSlider;

        if(LoadSaveManager.SaveMg.activeSave.MusicOn == true)
        {
            buttonAudio.GetComponent<Image>().sprite = dontMute;
        }

        else
        {
            buttonAudio.GetComponent<Image>().sprite = mute;
        }
    }

    public void Update()
    {
        if(sliderFloat != slider.value)
        {     
            LoadSaveManager.SaveMg.activeSave.MusicSlider = slider.value;
            LoadSaveManager.SaveMg.Save();
            sliderFloat = slider.value;
        }
        
        // The listener is silenced only when both flags are off; either one on restores full
        // volume, so the two branches cover every case.
        if(LoadSaveManager.SaveMg.activeSave.SoundsOn == true || LoadSaveManager.SaveMg.activeSave.MusicOn == true)
        {
            AudioListener.volume = 1;
            buttonAudio.GetComponent<Image>().sprite = dontMute;
        }

        else if(LoadSaveManager.SaveMg.activeSave.SoundsOn == false && LoadSaveManager.SaveMg.activeSave.MusicOn == false)
        {
            AudioListener.volume = 0;
            buttonAudio.GetComponent<Image>().sprite = mute;
        }
    }

    public void OnOffFullSounds()
    {
        // Toggles on the current listener volume rather than the flags, and sets both flags
        // together, so a mixed state (sounds on, music off) becomes all off.
        if (AudioListener.volume == 0)
        {
            AudioListener.volume = 1;
            buttonAudio.GetComponent<Image>().sprite = dontMute;
            LoadSaveManager.SaveMg.activeSave.SoundsOn = true;
            LoadSaveManager.SaveMg.activeSave.MusicOn = true;
        }
        else
        {
            AudioListener.volume = 0;
            buttonAudio.GetComponent<Image>().sprite = mute;
            LoadSaveManager.SaveMg.activeSave.SoundsOn = false;
            LoadSaveManager.SaveMg.activeSave.MusicOn = false;
        }
        LoadSaveManager.SaveMg.Save();
    }

    public void OnOffSounds()
    {
        if(LoadSaveManager.SaveMg.activeSave.SoundsOn == true)
        {
            LoadSaveManager.SaveMg.activeSave.SoundsOn = false;
        }
        else
        {
            LoadSaveManager.SaveMg.activeSave.SoundsOn = true;
        }
        LoadSaveManager.SaveMg.Save();
    }

    public void OnOffMusic()
    {
        if(LoadSaveManager.SaveMg.activeSave.MusicOn == true)
        {
            LoadSaveManager.SaveMg.activeSave.MusicOn = false;
        }
        else
        {
            LoadSaveManager.SaveMg.activeSave.MusicOn = true;
        }
        LoadSaveManager.SaveMg.Save();
    }
}
