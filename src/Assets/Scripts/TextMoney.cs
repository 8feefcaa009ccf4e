/*
 * Every frame, copies the saved baseRacket and topRacket totals into each assigned label, so
 * either shop's purchases show on the next frame.
 */
using UnityEngine;
public class TextMoney : MonoBehaviour
{
	[SerializeField] private TMPro.TMP_Text[] baseRacket;
	[SerializeField] private TMPro.TMP_Text[] topRacket;
	public void Update ()
	{
		TextCheck ();
	}
	void TextCheck ()
	{
		for (int i = 0; i < baseRacket.Length; ++i) {
			baseRacket [i].text = LoadSaveManager.SaveMg.activeSave.baseRacket.ToString ();
		}
		for (int i = 0; i < topRacket.Length; ++i) {
			topRacket [i].text = LoadSaveManager.SaveMg.activeSave.topRacket.ToString ();
		}
	}
}
