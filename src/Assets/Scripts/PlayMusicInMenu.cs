/*
 * Persistent menu music player, kept single by the MusicMenu tag, that is heard only while build
 * index 0 is active and MusicOn is true, and is muted everywhere else.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayMusicInMenu : MonoBehaviour
{
    [SerializeField] private AudioSource music;

    private void Awake()
    {
        GameObject[] objs = GameObject.FindGameObjectsWithTag("MusicMenu");

        if(objs.Length > 1)
        {
            Destroy(this.gameObject);
        }

        DontDestroyOnLoad(this.gameObject);
    }

    private void Update()
    {
        PlayMusic();
    }

    private void PlayMusic()
    {
        if(SceneManager.GetActiveScene().buildIndex == 0 && LoadSaveManager.SaveMg.activeSave.MusicOn == true)
        {
            music.mute = false;
        }
        else
        {
            music.mute = true;
        }
    }
}
