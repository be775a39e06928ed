/*
 * Keeps the best score in PlayerPrefs under "bestScore" and shows it through a doSetText message
 * to highScoreObject. It loads the score at start, as 0 if never saved. setCurrentScore receives a
 * boxed int by message and saves and redisplays it only when the new score is strictly higher.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class loadScore : MonoBehaviour
{
    public int bestScore;
    public int currentScore;
    public GameObject highScoreObject;

    public virtual void Start()
    {
        bestScore = PlayerPrefs.GetInt("bestScore");
        updateHighScore();
    }

    public virtual void Update()
    {
    }

    public virtual void setCurrentScore(object score)
    {
        currentScore = RuntimeServices.UnboxInt32(score);
        Debug.Log("Aumentan el score.");

        if (currentScore > bestScore)
        {
            bestScore = currentScore;
            PlayerPrefs.SetInt("bestScore", currentScore);
            updateHighScore();
        }
    }

    public virtual void updateHighScore()
    {
        highScoreObject.SendMessage("doSetText", "high score: " + bestScore);
    }
}
