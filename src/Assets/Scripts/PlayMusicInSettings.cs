/*
 * Persistent music player kept single by the MusicSettings tag. It stays in memory across scenes
 * but is heard only in build indexes 1, 3 and 4 while MusicOn is true.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayMusicInSettings : MonoBehaviour
{
    [SerializeField] private AudioSource music;

    private void Awake()
    {
        GameObject[] objs = GameObject.FindGameObjectsWithTag("MusicSettings");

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
        // Every other scene, and every scene when MusicOn is false, mutes it.
        if((SceneManager.GetActiveScene().buildIndex == 1 && LoadSaveManager.SaveMg.activeSave.MusicOn == true) ||
        (SceneManager.GetActiveScene().buildIndex == 4 && LoadSaveManager.SaveMg.activeSave.MusicOn == true) ||
        (SceneManager.GetActiveScene().buildIndex == 3 && LoadSaveManager.SaveMg.activeSave.MusicOn == true))
        {
            music.mute = false;
        }
        else
        {
            music.mute = true;
        }
    }
}
