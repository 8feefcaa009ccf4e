/*
 * Applies the saved audio settings to a scene: Start mutes the listener when both flags are off,
 * and Update copies the saved MusicSlider value onto the music source every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SettingsInSlider : MonoBehaviour
{
    [SerializeField] private AudioSource music;

    public void Start()
    {
        if(LoadSaveManager.SaveMg.activeSave.SoundsOn == false && LoadSaveManager.SaveMg.activeSave.MusicOn == false)
        {
            AudioListener.volume = 0;
        }
        else
        {
            AudioListener.volume = 1;
        }

        if(!PlayerPrefs.HasKey("MusicSlider"))
        {
            music.volume = 1f;
        }
    }

    public void Update()
    {
        music.volume = LoadSaveManager.SaveMg.activeSave.MusicSlider;
    }
}
