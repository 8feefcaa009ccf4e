/*
 * Runs the second colour shop, which has the same layout, costs and sprites as the enemy shop but
 * records ownership in blockMyMassive. It spends the same baseRacket and topRacket totals in
 * LoadSaveManager.SaveMg.activeSave, so spending in either shop lowers both balances. Handlers
 * feed ClickSettings. A failed purchase fades in a warning, and Update re-locks owned slots every
 * frame from the saved flags.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
public class ShopMyColour : MonoBehaviour
{
	[SerializeField] private Button[] ColorButtons = new Button[24];
	/// <summary>
	/// Selects the locked sprite for slots 0 to 22 in StopShopping: 1 selects BuyDark and 2 selects
	/// BuyWhite. No entry exists for slot 23.
	/// </summary>
	int[] NumberColorButtons = new int[] { 1, 2, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 1, 2, 1, 2, 1, 2, 1, 2, 1 };
	[Header ("Sprite")]
	[SerializeField] private Sprite BuyWhite;
	[SerializeField] private Sprite BuyDark;
	[SerializeField] private Image DontHaveMoney;
	[SerializeField] private TMPro.TMP_Text TextMoneyDontHave;
	[SerializeField] private AudioSource Succsess;
	public void StopShopping ()
	{
		// The upper bound skips the last button, which ClickTopRackets manages. Reading
		// blockMyMassive every frame restores owned slots after a save is loaded.
		for (int i = 0; i < ColorButtons.Length - 1; ++i) {
			if (LoadSaveManager.SaveMg.activeSave.blockMyMassive [i] == 1) {

				if (NumberColorButtons [i] == 1) {
					ColorButtons [i].GetComponent<Image> ().sprite = BuyDark;
				} else {
					ColorButtons [i].GetComponent<Image> ().sprite = BuyWhite;
				}
				ColorButtons [i].interactable = false;
			}
		}
	}
	public void Update ()
	{
		StopShopping ();
	}
	/// <summary>
	/// Cost is checked against the chosen balance before anything changes, so a failed attempt
	/// leaves the save untouched. For example, ClickBlackButton costs 1 topRacket; with 0 it only
	/// shows the warning.
	/// </summary>
	public void ClickSettings (int cost, int number, Sprite color, string TypeRacket)
	{
		if (TypeRacket == "BaseRacket") {
			if (LoadSaveManager.SaveMg.activeSave.baseRacket >= cost) {
				ColorButtons [number].GetComponent<Image> ().sprite = color;
				ColorButtons [number].interactable = false;
				LoadSaveManager.SaveMg.activeSave.baseRacket -= cost;
				MusicShop ();
				LoadSaveManager.SaveMg.activeSave.blockMyMassive [number] = 1;
				LoadSaveManager.SaveMg.Save ();
			} else if (DontHaveMoney.color.a <= 0) {
				StartCoroutine (SpawnDontMoney ());
			}
		} else {
			if (LoadSaveManager.SaveMg.activeSave.topRacket >= cost) {
				ColorButtons [number].GetComponent<Image> ().sprite = color;
				ColorButtons [number].interactable = false;
				LoadSaveManager.SaveMg.activeSave.topRacket -= cost;
				MusicShop ();
				LoadSaveManager.SaveMg.activeSave.blockMyMassive [number] = 1;
				LoadSaveManager.SaveMg.Save ();
			} else if (DontHaveMoney.color.a <= 0) {
				StartCoroutine (SpawnDontMoney ());
			}
		}
	}
	/// <summary>
	/// Raises alpha from 0.05 toward 1 in 0.05 steps, waits one second, then lowers it from 1 in
	/// 0.05 steps with longer pauses. Both the image and the text get the same alpha at each step.
	/// </summary>
	IEnumerator SpawnDontMoney ()
	{
		float i = 0.05f;
		while (i <= 1) {
			Color DontHaveMoneyOpacity = DontHaveMoney.color;
			Color TextMoneyDontHaveOpacity = TextMoneyDontHave.color;
			DontHaveMoneyOpacity.a = i;
			TextMoneyDontHaveOpacity.a = i;
			DontHaveMoney.color = DontHaveMoneyOpacity;
			TextMoneyDontHave.color = TextMoneyDontHaveOpacity;
			yield return new WaitForSeconds (0.01f);
			i = i + 0.05f;
		}
		yield return new WaitForSeconds (1f);
		i = 1;
		while (i >= -0.05f) {
			Color DontHaveMoneyOpacity = DontHaveMoney.color;
			Color TextMoneyDontHaveOpacity = TextMoneyDontHave.color;
			DontHaveMoneyOpacity.a = i;
			TextMoneyDontHaveOpacity.a = i;
			DontHaveMoney.color = DontHaveMoneyOpacity;
			TextMoneyDontHave.color = TextMoneyDontHaveOpacity;
			yield return new WaitForSeconds (0.03f);
			i = i - 0.05f;
		}
	}
	public void MusicShop ()
	{
		Succsess.Play ();
	}
	public void ClickGreenButton ()
	{
		ClickSettings (5, 0, BuyDark, "BaseRacket");
	}
	public void ClickLightGreenButton ()
	{
		ClickSettings (7, 1, BuyWhite, "BaseRacket");
	}
	public void ClickDarkYellowButton ()
	{
		ClickSettings (2, 2, BuyWhite, "BaseRacket");
	}
	public void ClickYellowButton ()
	{
		ClickSettings (5, 3, BuyDark, "BaseRacket");
	}
	public void ClickLightYellowButton ()
	{
		ClickSettings (7, 4, BuyWhite, "BaseRacket");
	}
	public void ClickDarkRedButton ()
	{
		ClickSettings (2, 5, BuyDark, "BaseRacket");
	}
	public void ClickRedButton ()
	{
		ClickSettings (5, 6, BuyWhite, "BaseRacket");
	}
	public void ClickLightRedButton ()
	{
		ClickSettings (7, 7, BuyDark, "BaseRacket");
	}
	public void ClickDarkBlueButton ()
	{
		ClickSettings (2, 8, BuyWhite, "BaseRacket");
	}
	public void ClickBlueButton ()
	{
		ClickSettings (5, 9, BuyDark, "BaseRacket");
	}
	public void ClickLightBlueButton ()
	{
		ClickSettings (7, 10, BuyWhite, "BaseRacket");
	}
	public void ClickDarkPurpleButton ()
	{
		ClickSettings (2, 11, BuyDark, "BaseRacket");
	}
	public void ClickPurpleButton ()
	{
		ClickSettings (5, 12, BuyWhite, "BaseRacket");
	}
	public void ClickLightPurpleButton ()
	{
		ClickSettings (7, 13, BuyDark, "BaseRacket");
	}

	public void ClickBlackButton ()
	{
		ClickSettings (1, 14, BuyDark, "TopRacket");
	}
	public void ClickGrayButton ()
	{
		ClickSettings (2, 15, BuyWhite, "TopRacket");
	}
	public void ClickWhiteButton ()
	{
		ClickSettings (1, 16, BuyDark, "TopRacket");
	}
	public void ClickDarkCyanButton ()
	{
		ClickSettings (2, 17, BuyWhite, "BaseRacket");
	}
	public void ClickCyanButton ()
	{
		ClickSettings (5, 18, BuyDark, "BaseRacket");
	}
	public void ClickLightCyanButton ()
	{
		ClickSettings (7, 19, BuyWhite, "BaseRacket");
	}
	public void ClickDarkOrangeButton ()
	{
		ClickSettings (2, 20, BuyDark, "BaseRacket");
	}
	public void ClickOrangeButton ()
	{
		ClickSettings (5, 21, BuyWhite, "BaseRacket");
	}
	public void ClickLightOrangeButton ()
	{
		ClickSettings (7, 22, BuyDark, "BaseRacket");
	}
	/// <summary>
	/// Trades 10 baseRacket for 1 topRacket, and absoluteTopRacket caps lifetime trades at 8. For
	/// example, with 25 baseRacket and 3 trades done, a click leaves 15 and counts 4.
	/// </summary>
	public void ClickTopRackets ()
	{
		if (LoadSaveManager.SaveMg.activeSave.baseRacket >= 10 && LoadSaveManager.SaveMg.activeSave.absoluteTopRacket <= 7) {
			LoadSaveManager.SaveMg.activeSave.baseRacket -= 10;
			LoadSaveManager.SaveMg.activeSave.topRacket++;
			LoadSaveManager.SaveMg.activeSave.absoluteTopRacket++;
			LoadSaveManager.SaveMg.Save ();
			MusicShop ();
		} else if (LoadSaveManager.SaveMg.activeSave.absoluteTopRacket == 8) {
			ColorButtons [23].GetComponent<Image> ().sprite = BuyWhite;
			ColorButtons [23].interactable = false;
		} else if (DontHaveMoney.color.a <= 0) {
			StartCoroutine (SpawnDontMoney ());
		}
	}
}
