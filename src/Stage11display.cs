/*
 * The first click shows display and starts moving its texture offset by 0.2 every 0.25 seconds for
 * as long as it runs. Later clicks do nothing.
 */
using UnityEngine;

public class Stage11display : MonoBehaviour {
	public GameObject display;

	private bool isAnimOn;
	private float texPosX;
	private float animTime = 0.25f;
	private string	rSeName		= "se_ItemUse";
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(isAnimOn){
			animTime -= Time.deltaTime;
			if(animTime < 0)
			{
				texPosX += 0.2f;
				display.renderer.material.mainTextureOffset = new Vector2(texPosX,0);
				animTime = 0.25f;
			}
		}
	}
	
	void OnMouseDown()
	{
		if(!isAnimOn){
			Instantiate(Resources.Load(rSeName));

			display.SetActive(true);
			isAnimOn = true;
		}
	}
}
