/*
 * Turns a tap on this object into a camera move. Update raycasts the first touch from the main
 * camera and sends OnMouseDown to whatever object the ray hits. OnMouseDown passes toPosition,
 * toRotaion, the camera's current yaw and this object to EscapeCameraControl.ChangeCamera.
 * nowDisplay blocks further taps until SetCameraBack clears it.
 */
using UnityEngine;

public class CalneniaCameraChange : MonoBehaviour
{
		public Vector3 toPosition;
		public Vector3 toRotaion;
	
		bool nowDisplay;
		EscapeCameraControl mainCamera;
	
		void Start()
	{
		// Start needs a scene object named Main Camera that carries EscapeCameraControl.
		GameObject obj = GameObject.Find("Main Camera");
		mainCamera=obj.GetComponent<EscapeCameraControl>();
	}

		void Update()
		{  
				if (!nowDisplay)  
						CheckTouch();  
		}
	
		protected virtual void CheckTouch()  
		{  
				if (Input.touchCount <= 0)  
						return;  
		
				Touch touch = Input.GetTouch(0);  
		
				if (touch.phase == TouchPhase.Began)  
				{  
						// Construct a ray from the current touch coordinates  
						Vector2 touchPos = touch.position;  
						RaycastHit hit = new RaycastHit();
						Ray ray = (Camera.main != null) ? Camera.main.ScreenPointToRay(touchPos) : Camera.current.ScreenPointToRay(touchPos);  
						
						if (Physics.Raycast(ray, out hit))  
						{  
								hit.transform.gameObject.SendMessage("OnMouseDown");  
						}  
				}  
		}  
	
	// OnMouse代わり
		public void OnMouseDown()  
	{
				if (!nowDisplay)
				{ 
					nowDisplay = true; 
						mainCamera.ChangeCamera(toPosition,toRotaion,mainCamera.transform.rotation.eulerAngles.y,this.gameObject);
				}
	}
	
		public void SetCameraBack()
	{
				nowDisplay = false;
	}
		
}
