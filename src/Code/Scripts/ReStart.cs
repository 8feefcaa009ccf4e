/*
 * Stops the ball after a goal and starts a new rally. When a collision reaches this object, the
 * ball is hidden. If neither score is 10, Restart runs one second later. Once WinsManager reports
 * a winner, Update resets positions and disables this component.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ReStart : MonoBehaviour
{
    public GameManager game;

    [SerializeField]
    private GameObject gmball;

    public void Restart()
    {
        gmball.SetActive(true);
        game.GameStart();
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        if (PlayerPrefs.GetInt("pointRed") == 10 || PlayerPrefs.GetInt("pointBlue") == 10)
        {
            gmball.SetActive(false);
        }
        else
        {
            gmball.SetActive(false);
            // Invoke finds the method by its string name, so renaming Restart needs the same
            // change here.
            Invoke("Restart", 1);
        }
    }

    public void Update()
    {
        if(WinsManager.WinsMG.isMyWinning == true || WinsManager.WinsMG.isEnemyWinning == true)
        {
            Restart();
            gmball.SetActive(false);
            // Turning the component off stops Update, so the reset runs only once per match end.
            enabled = false;
        }
    }
}
