/*
 * Plays the dolphin's animation on click, then ignores clicks for 4 seconds. EffectOn plays a
 * splash sound at the dolphin's position and shows splashEff.
 */
using UnityEngine;
using System.Collections;

public class Stage13dolphin : MonoBehaviour {
	public GameObject splashEff;
	private bool isJump;
	private string rSeName = "se_Splash";
	
	
	void Start () {
	}

	void Update () {
	
	}

	void OnMouseDown()
	{
		if(!isJump){
			this.gameObject.animation.Play();
			isJump = true;

			StartCoroutine(Jump());
		}
	}

	IEnumerator Jump()
	{
		yield return new WaitForSeconds(4);
		isJump = false;
	}

	public void EffectOn()
	{
		GameObject se = Instantiate(Resources.Load(rSeName)) as GameObject;
		se.transform.position = this.transform.position;
		
		splashEff.SetActive(true);
	}
}
