/*
 * Plays the intro track on the first scene load and starts the loop once the intro is within delta
 * seconds of its end. Later loads go straight to the loop.
 */
using UnityEngine;
using System;

[System.Serializable]
public class GestorMusica : MonoBehaviour {

	public AudioSource intro;
	public AudioSource loop;

	public float wait;
	public bool check;
	public float delta;

	
	// Use this for initialization
	void Start () {
		if( reintentos ==0 ){
			reintentos = 1;
			intro.Play();
			 wait = intro.clip.length;
			 check = true;
		}else{
			check = false;
			loop.Play();
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		if( check ){
			wait-=Time.deltaTime;
			// A 10 s intro with delta 0.2 starts the loop after 9.8 s, so the two tracks overlap
			// briefly.
			if(wait <= delta){
				loop.Play();
				check = false;
			}
		}
		
	}

	/// <summary>
	/// It is static, so it keeps its value across scene reloads and marks whether the intro has
	/// already played.
	/// </summary>
	[NonSerialized] public static int reintentos = 0;
	void DetenerMusicasCompletamente(){
		intro.Stop();
		loop.Stop();
	}
}
