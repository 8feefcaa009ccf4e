/*
 * Keeps two UI images showing the racket sprites that match the colour numbers stored in the
 * active save. Each frame, Update reads numberMyColor and numberEnemyColor from
 * LoadSaveManager.SaveMg.activeSave and passes each through a 24-way switch that picks one of the
 * Inspector-assigned sprites for the player's image or the opponent's image. The two halves share
 * no state with each other, only the save object they read from, so a colour number changed there
 * shows on the next frame without any other call.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Update only runs while this component and its GameObject are enabled; while they are disabled,
/// both rackets keep whatever sprite was last assigned.
/// </summary>
public class ColorRackets : MonoBehaviour
{
    /// <summary>
    /// Target for the player's sprite; GetComponent&lt;Image&gt;() is looked up again on every
    /// assignment, so this object must carry an Image component or each frame's assignment fails.
    /// </summary>
    [SerializeField] private GameObject MyRackets;
    /// <summary>
    /// Target for the opponent's sprite, with the same Image requirement as MyRackets.
    /// </summary>
    [SerializeField] private GameObject EnemyRackets;

    /// <summary>
    /// Twenty-four player sprites, one per colour number, declared in the same order as cases 1 to
    /// 24 in SetMyColorRacket; for example, number 4 selects MyDarkYellowRacket. A slot left empty
    /// in the Inspector sets the Image's sprite to null whenever its number is chosen.
    /// </summary>
    [Header("MyRacketSprite")] [SerializeField] private Sprite MyDarkGreenRacket;
    [SerializeField] private Sprite MyGreenRacket;
    [SerializeField] private Sprite MyLightGreenRacket;
    [SerializeField] private Sprite MyDarkYellowRacket;
    [SerializeField] private Sprite MyYellowRacket;
    [SerializeField] private Sprite MyLightYellowRacket;
    [SerializeField] private Sprite MyDarkRedRacket;
    [SerializeField] private Sprite MyRedRacket;
    [SerializeField] private Sprite MyLightRedRacket;
    [SerializeField] private Sprite MyDarkBlueRacket;
    [SerializeField] private Sprite MyBlueRacket;
    [SerializeField] private Sprite MyLightBlueRacket;
    [SerializeField] private Sprite MyDarkPurpleRacket;
    [SerializeField] private Sprite MyPurpleRacket;
    [SerializeField] private Sprite MyLightPurpleRacket;
    [SerializeField] private Sprite MyBlackRacket;
    [SerializeField] private Sprite MyGrayRacket;
    [SerializeField] private Sprite MyWhiteRacket;
    [SerializeField] private Sprite MyDarkCyanRacket;
    [SerializeField] private Sprite MyCyanRacket;
    [SerializeField] private Sprite MyLightCyanRacket;
    [SerializeField] private Sprite MyDarkOrangeRacket;
    [SerializeField] private Sprite MyOrangeRacket;
    [SerializeField] private Sprite MyLightOrangeRacket;

    /// <summary>
    /// Opponent sprites in the same order, read by SetEnemyColorRacket, so a given colour number
    /// picks the matching hue on either side.
    /// </summary>
    [Header("EnemyRacketSprite")] [SerializeField] private Sprite EnemyDarkGreenRacket;
    [SerializeField] private Sprite EnemyGreenRacket;
    [SerializeField] private Sprite EnemyLightGreenRacket;
    [SerializeField] private Sprite EnemyDarkYellowRacket;
    [SerializeField] private Sprite EnemyYellowRacket;
    [SerializeField] private Sprite EnemyLightYellowRacket;
    [SerializeField] private Sprite EnemyDarkRedRacket;
    [SerializeField] private Sprite EnemyRedRacket;
    [SerializeField] private Sprite EnemyLightRedRacket;
    [SerializeField] private Sprite EnemyDarkBlueRacket;
    [SerializeField] private Sprite EnemyBlueRacket;
    [SerializeField] private Sprite EnemyLightBlueRacket;
    [SerializeField] private Sprite EnemyDarkPurpleRacket;
    [SerializeField] private Sprite EnemyPurpleRacket;
    [SerializeField] private Sprite EnemyLightPurpleRacket;
    [SerializeField] private Sprite EnemyBlackRacket;
    [SerializeField] private Sprite EnemyGrayRacket;
    [SerializeField] private Sprite EnemyWhiteRacket;
    [SerializeField] private Sprite EnemyDarkCyanRacket;
    [SerializeField] private Sprite EnemyCyanRacket;
    [SerializeField] private Sprite EnemyLightCyanRacket;
    [SerializeField] private Sprite EnemyDarkOrangeRacket;
    [SerializeField] private Sprite EnemyOrangeRacket;
    [SerializeField] private Sprite EnemyLightOrangeRacket;

    /// <summary>
    /// Maps the saved number to a sprite in triples: 1–3 green, 4–6 yellow, 7–9 red, 10–12 blue,
    /// 13–15 purple, 16–18 black, gray and white, 19–21 cyan, 22–24 orange, each coloured triple
    /// running dark, normal, light. A number with no case, such as 0 or 25, matches nothing and
    /// leaves the sprite already on the Image unchanged.
    /// </summary>
    public void SetMyColorRacket()
        {
        // The number is read fresh on every call rather than cached, so a value written to the
        // save between frames takes effect on the next call.
        switch(LoadSaveManager.SaveMg.activeSave.numberMyColor)
        {
            case 1:
            MyRackets.GetComponent<Image>().sprite = MyDarkGreenRacket;
            break;

            case 2:
            MyRackets.GetComponent<Image>().sprite = MyGreenRacket;
            break;

            case 3:
            MyRackets.GetComponent<Image>().sprite = MyLightGreenRacket;
            break;

            case 4:
            MyRackets.GetComponent<Image>().sprite = MyDarkYellowRacket;
            break;

            case 5:
            MyRackets.GetComponent<Image>().sprite = MyYellowRacket;
            break;

            case 6:
            MyRackets.GetComponent<Image>().sprite = MyLightYellowRacket;
            break;

            case 7:
            MyRackets.GetComponent<Image>().sprite = MyDarkRedRacket;
            break;

            case 8:
            MyRackets.GetComponent<Image>().sprite = MyRedRacket;
            break;

            case 9:
            MyRackets.GetComponent<Image>().sprite = MyLightRedRacket;
            break;

            case 10:
            MyRackets.GetComponent<Image>().sprite = MyDarkBlueRacket;
            break;

            case 11:
            MyRackets.GetComponent<Image>().sprite = MyBlueRacket;
            break;

            case 12:
            MyRackets.GetComponent<Image>().sprite = MyLightBlueRacket;
            break;

            case 13:
            MyRackets.GetComponent<Image>().sprite = MyDarkPurpleRacket;
            break;

            case 14:
            MyRackets.GetComponent<Image>().sprite = MyPurpleRacket;
            break;

            case 15:
            MyRackets.GetComponent<Image>().sprite = MyLightPurpleRacket;
            break;

            case 16:
            MyRackets.GetComponent<Image>().sprite = MyBlackRacket;
            break;

            case 17:
            MyRackets.GetComponent<Image>().sprite = MyGrayRacket;
            break;

            case 18:
            MyRackets.GetComponent<Image>().sprite = MyWhiteRacket;
            break;

            case 19:
            MyRackets.GetComponent<Image>().sprite = MyDarkCyanRacket;
            break;

            case 20:
            MyRackets.GetComponent<Image>().sprite = MyCyanRacket;
            break;

            case 21:
            MyRackets.GetComponent<Image>().sprite = MyLightCyanRacket;
            break;

            case 22:
            MyRackets.GetComponent<Image>().sprite = MyDarkOrangeRacket;
            break;

            case 23:
            MyRackets.GetComponent<Image>().sprite = MyOrangeRacket;
            break;

            case 24:
            MyRackets.GetComponent<Image>().sprite = MyLightOrangeRacket;
            break;
        }
    }

    /// <summary>
    /// Uses the same number-to-sprite table as SetMyColorRacket, but is driven by numberEnemyColor
    /// and writes to EnemyRackets. The two methods are independent, so player and opponent may end
    /// up with the same colour.
    /// </summary>
    public void SetEnemyColorRacket()
    {
        switch(LoadSaveManager.SaveMg.activeSave.numberEnemyColor)
        {
            case 1:
            EnemyRackets.GetComponent<Image>().sprite = EnemyDarkGreenRacket;
            break;

            case 2:
            EnemyRackets.GetComponent<Image>().sprite = EnemyGreenRacket;
            break;

            case 3:
            EnemyRackets.GetComponent<Image>().sprite = EnemyLightGreenRacket;
            break;

            case 4:
            EnemyRackets.GetComponent<Image>().sprite = EnemyDarkYellowRacket;
            break;

            case 5:
            EnemyRackets.GetComponent<Image>().sprite = EnemyYellowRacket;
            break;

            case 6:
            EnemyRackets.GetComponent<Image>().sprite = EnemyLightYellowRacket;
            break;

            case 7:
            EnemyRackets.GetComponent<Image>().sprite = EnemyDarkRedRacket;
            break;

            case 8:
            EnemyRackets.GetComponent<Image>().sprite = EnemyRedRacket;
            break;

            case 9:
            EnemyRackets.GetComponent<Image>().sprite = EnemyLightRedRacket;
            break;

            case 10:
            EnemyRackets.GetComponent<Image>().sprite = EnemyDarkBlueRacket;
            break;

            case 11:
            EnemyRackets.GetComponent<Image>().sprite = EnemyBlueRacket;
            break;

            case 12:
            EnemyRackets.GetComponent<Image>().sprite = EnemyLightBlueRacket;
            break;

            case 13:
            EnemyRackets.GetComponent<Image>().sprite = EnemyDarkPurpleRacket;
            break;

            case 14:
            EnemyRackets.GetComponent<Image>().sprite = EnemyPurpleRacket;
            break;

            case 15:
            EnemyRackets.GetComponent<Image>().sprite = EnemyLightPurpleRacket;
            break;

            case 16:
            EnemyRackets.GetComponent<Image>().sprite = EnemyBlackRacket;
            break;

            case 17:
            EnemyRackets.GetComponent<Image>().sprite = EnemyGrayRacket;
            break;

            case 18:
            EnemyRackets.GetComponent<Image>().sprite = EnemyWhiteRacket;
            break;

            case 19:
            EnemyRackets.GetComponent<Image>().sprite = EnemyDarkCyanRacket;
            break;

            case 20:
            EnemyRackets.GetComponent<Image>().sprite = EnemyCyanRacket;
            break;

            case 21:
            EnemyRackets.GetComponent<Image>().sprite = EnemyLightCyanRacket;
            break;

            case 22:
            EnemyRackets.GetComponent<Image>().sprite = EnemyDarkOrangeRacket;
            break;

            case 23:
            EnemyRackets.GetComponent<Image>().sprite = EnemyOrangeRacket;
            break;

            case 24:
            EnemyRackets.GetComponent<Image>().sprite = EnemyLightOrangeRacket;
            break;
        }
    }


    /// <summary>
    /// Runs both setters every frame and reassigns the sprites even when the numbers have not
    /// changed. This is what keeps the images in step with the save without a separate refresh
    /// call. The order of the two calls does not matter because they touch different objects.
    /// </summary>
    public void Update()
    {
        SetMyColorRacket();
        SetEnemyColorRacket();
    }

}
