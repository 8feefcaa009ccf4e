/*
 * Plays the Click clip once through ClickClats when a UI event calls ClickMusic and the saved
 * SoundsOn flag is true.
 */
using UnityEngine;
using UnityEngine.UI;

public class ClickButtons : MonoBehaviour
{
    [SerializeField] private AudioSource ClickClats;
    [SerializeField] private AudioClip Click;

    public void ClickMusic()
    {
        if(LoadSaveManager.SaveMg.activeSave.SoundsOn == true)
        {
            ClickClats.PlayOneShot(Click);
        }
    }
}
