/*
 * Puts the game back to its start layout. Both rackets return to y = 0 and the ball returns to the
 * origin, once at Start and again whenever ReStart calls GameStart.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    [SerializeField]
    private GameObject gmball;
    
    [SerializeField]
    private Ball ball;

    [SerializeField]
    private racket blueRacket;

    [SerializeField]
    private racket redRacket;

    private void Start() => GameStart();

    //Обновление игры
    public void GameStart()
    {
        blueRacket.ResetPosition();
        redRacket.ResetPosition();

        ball.ResetPosition();
    }
}
