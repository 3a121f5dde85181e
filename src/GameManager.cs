/*
 * Holds the score and the ending screen; other scripts reach it through the static instance,
 * raising the score per hit and pausing on game over.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    public static GameManager instance;
    public GameObject ending;
    public Text scoreTxt;
    private int score;
     void Awake()
    {
        instance = this;
    }
    void Start()
    {
        // Time scale is global and stays at zero after showEnding, so a reloaded scene must
        // restart it.
        Time.timeScale = 1;
        ending.SetActive(false);
        score = 0;
    }

    public void showScore()
    {
        score++;
        scoreTxt.text = score.ToString();
        
    }
    public void showEnding()
    {
        ending.SetActive(true);
        Time.timeScale=0;
    }
}
