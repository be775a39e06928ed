/*
 * Keeps the score: aumentar adds one, shows the score on the UI Text of this object and hands it to
 * loadScore beside it through setCurrentScore.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

[System.Serializable]
public class IncreaseScore : MonoBehaviour
{
	public int score;

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}	

	void aumentar ()
	{
		score++;
		GetComponent<Text>().text = score.ToString();
		SendMessage("setCurrentScore", score);
	}

}
