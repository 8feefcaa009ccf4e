/*
 * Keeps one in-game music player alive across scene loads and plays three clips in random order,
 * never the same clip twice in a row. Update first starts a new clip when nothing is playing, then
 * sets mute: the music is heard only in build index 2 with MusicOn true. The object destroys
 * itself once scene 0 becomes active.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayMusicInGame : MonoBehaviour
{
    [SerializeField] private AudioSource music;
    [SerializeField] private AudioClip Clip1;
    [SerializeField] private AudioClip Clip2;
    [SerializeField] private AudioClip Clip3;
    private bool firstTrack = true;
    private int RandomMusic = 1;

    private void Awake()
    {
        // A second copy carrying the MusicGame tag is destroyed, so scenes that also hold this
        // object do not stack players.
        GameObject[] objs = GameObject.FindGameObjectsWithTag("MusicGame");

        if(objs.Length > 1)
        {
            Destroy(this.gameObject);
        }

        DontDestroyOnLoad(this.gameObject);
    }

    private void Update()
    {
        CheckWorkMusic();
        PlayMusic();
    }

    private void PlayMusic()
    {
        // Muting only silences the source; clips keep being picked and played underneath while
        // other scenes are active.
        if(SceneManager.GetActiveScene().buildIndex == 2 && LoadSaveManager.SaveMg.activeSave.MusicOn == true)
        {
            music.mute = false;
        }
        else
        {
            music.mute = true;
        }
            
        if(SceneManager.GetActiveScene().buildIndex == 0)
        {
            Destroy(this.gameObject);
        }
    }

    private void CheckWorkMusic()
    {
        if(music.isPlaying == false && firstTrack == true)
        {
            // Random.Range with int arguments excludes the upper bound, so (1, 4) gives 1, 2 or 3.
            RandomMusic = Random.Range(1, 4);

            if(RandomMusic == 1)
            {
                music.PlayOneShot(Clip1);
            }
            else if(RandomMusic == 2)
            {
                music.PlayOneShot(Clip2);
            }
            else if(RandomMusic == 3)
            {
                music.PlayOneShot(Clip3);
            }
            firstTrack = false;
        }

        if(music.isPlaying == false && firstTrack == false)
        {
            if(RandomMusic == 1)
            {
                RandomMusic = Random.Range(2, 4);

                if(RandomMusic == 2)
                {
                    music.PlayOneShot(Clip2);
                }
                else if(RandomMusic == 3)
                {
                    music.PlayOneShot(Clip3);
                }
            }
            else if(RandomMusic == 2)
            {
                // After clip 2 the draw is 1 or 2; a 2 is mapped to Clip3 and RandomMusic is set
                // to 3, so the next pick excludes clip 3.
                RandomMusic = Random.Range(1, 3);

                if(RandomMusic == 1)
                {
                    music.PlayOneShot(Clip1);
                }
                else if(RandomMusic == 2)
                {
                    music.PlayOneShot(Clip3);
                    RandomMusic = 3;
                }
            }
            else if(RandomMusic == 3)
            {
                RandomMusic = Random.Range(1, 3);

                if(RandomMusic == 2)
                {
                    music.PlayOneShot(Clip2);
                }
                else if(RandomMusic == 1)
                {
                    music.PlayOneShot(Clip1);
                }
            }
        }
    }
}
