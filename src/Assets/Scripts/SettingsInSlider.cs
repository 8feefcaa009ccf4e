using UnityEngine;
using UnityEngine.SceneManagement;

public class SettingsInSlider : MonoBehaviour
{
    [SerializeField] private AudioSource music;

    public void Start()
    {
        if(PlayerPrefs.GetInt("buttonMusicStatus") == 0)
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
        music.volume = PlayerPrefs.GetFloat("MusicSlider");
    }
}
