/*
 * Shows a bomb. WallDestroy then swaps the intact wall for the broken one with an explosion sound
 * and effect, which makes this object clickable. That click starts the ending once: the UI hides,
 * the camera animation plays, stageClear is saved as 20, and six seconds later the ending scene
 * loads.
 */
using UnityEngine;
using System.Collections;

public class Stage19Manager : MonoBehaviour {
	public GameObject bonbe;
	public GameObject wallNormal;
	public GameObject wallDestroy;
	public GameObject effect;
	public GameObject camera;
	public GameObject ui;
	public Animation wipe;


	private bool isWallDestroy;
	private string	rSeName		= "se_Explosion";
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void BonbeOn()
	{
		bonbe.SetActive(true);
	}

	public void WallDestroy()
	{
		Instantiate(Resources.Load(rSeName));

		bonbe.SetActive(false);
		wallNormal.SetActive(false);
		wallDestroy.SetActive(true);
		effect.SetActive(true);
		isWallDestroy = true;
	}

	void OnMouseDown()
	{
		if(isWallDestroy){
			StartEnding();
			isWallDestroy = false;
		}
	}

	public void StartEnding()
	{
		ui.SetActive(false);
		camera.animation.Play();
		PlayerPrefs.SetInt("stageClear",20);
		StartCoroutine(AfterEnding());
	}
	
	IEnumerator AfterEnding() {
		yield return new WaitForSeconds(5.5f);
		wipe.Play("wipe_in");
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("ending");
	}
}
