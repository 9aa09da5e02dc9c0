/*
 * Turns presses and swipes into single moves: a press raycasts from the camera to pick
 * SelectedObject and sets CanMove, and each frame a 0.6-unit downward ray records the block
 * underfoot. When that block is tagged Stone and the first touch moves over one pixel sideways, a
 * sideways ray checks for a Stone neighbour and, if there is none, MoveRight or MoveLeft runs.
 * Those hold Complete false for 0.2 s, raise a Reset flag on another class and advance the
 * tutorial once.
 */
using System;
using UnityEngine;
using System.Collections;
[Serializable]
public class d : MonoBehaviour 
{
	[NonSerialized]
	public static RaycastHit hitRight;
	[NonSerialized]
	public static RaycastHit hitLeft;
	[NonSerialized]
	public static RaycastHit hitDown;

	
	public GameObject SelectedObject;
	public bool CanMove;	
	public float PreviousTouchTranslate;
	public float TouchTranslate;
	public float smoothingConstant = 0.01F;
	[NonSerialized]
	public static GameObject BlockRight;
	[NonSerialized]
	public static GameObject BlockLeft;
	public GameObject BlockDown;
	public GameObject MainCamera;
	[NonSerialized]
	public static float MenuWidth = 1;
	public bool ShowMainMenu;
	public int TimeToWaitBeforeShowingMainMenu;
	public bool Complete = true;
	public GameObject NullObject;
	
	
	RaycastHit hit;
	int joystickId = 0;	
	Touch previousTouch;
	bool endedTouch;
	float velocity;
	float time;
	float acceleration;
	public float DeltaTouch;
	

	
	
	public virtual IEnumerator Start () {
		// BlockDown is read by tag every frame, so NullObject must be assigned or Update throws
		// before any ray hits.
		BlockDown = NullObject;
		yield return new WaitForSeconds(TimeToWaitBeforeShowingMainMenu);
		ShowMainMenu = true;
		
	}
	
	public virtual void Update () {
		
			if (Input.GetMouseButtonDown(0))
				{
		    		CanMove = true;
					hit = new RaycastHit();
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					if (Physics.Raycast(ray, out hit, 10000))
					{
						SelectedObject = hit.transform.gameObject;
					}
					else
					SelectedObject = gameObject;
					
				Debug.Log(SelectedObject);
				}
			
			if (Input.GetMouseButtonUp(0))
			CanMove = false;

			
			for (int i = 0; i < Input.touchCount; ++i) 
			{
				
				if (Input.GetTouch(i).phase == TouchPhase.Began)
				{
		    		CanMove = true;
					RaycastHit hit1 = new RaycastHit();
					Ray ray1 = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
					if (Physics.Raycast(ray1, out hit1, 10000))
					{
						SelectedObject = hit1.transform.gameObject;
					}
					else
					SelectedObject = gameObject;
				
				}					
			}	
			
			
			//Move character right
			if(Physics.Raycast(transform.position, Vector3.down, out hitDown, 0.6f))
			{BlockDown = hitDown.transform.gameObject;}
			
			// x stays zero unless the first touch moved this frame, so the x.x > 1 test below can
			// pass only on a swipe.
			Vector2 x = new Vector2();
			if (BlockDown.tag == "Stone")
			{
			if(CanMove == true)
			if(Complete == true)
			{
			if(Input.touchCount > 0)
			if(Input.GetTouch(0).phase == TouchPhase.Moved)
			{
			x = Input.GetTouch(0).deltaPosition;

			// A drag of more than one pixel toward negative x casts Vector3.left into hitRight and
			// BlockRight, then starts MoveRight if that neighbour is not Stone.
			if (x.x < -1)
			{
				BlockRight = NullObject;
				if(Physics.Raycast(transform.position, Vector3.left, out hitRight, 0.6f))
				{BlockRight = hitRight.transform.gameObject;}
	
				if (BlockRight.tag == "Stone")
				{
					print ("There is something in front of the object!");	
					// Both branches reset BlockRight to NullObject, so the static never carries a
					// hit over to the next swipe.
					BlockRight = NullObject;
				}
				
				else
				{
					BlockRight = NullObject;
					StartCoroutine(MoveRight());	
				}
			}
				
			}	
				
			//Move character left
			if (x.x > 1)
			{
				BlockLeft = NullObject;
				if(Physics.Raycast(transform.position, Vector3.right, out hitLeft, 0.6f))
				{BlockLeft = hitLeft.transform.gameObject;}
					
					if (BlockLeft.tag == "Stone")
					{
					print ("There is something behind the object!");
					BlockLeft = NullObject;
					}
					
					else
					{
					BlockLeft = NullObject;
					StartCoroutine(MoveLeft());
					}
			}
			}
			
			}
			
			else //Cancels swipe if you jump or move off a block
			BlockDown = NullObject;
			
	}
	
	public virtual void Swipe (Touch touch)
    {
            // time keeps adding up across calls and is not reset here, so velocity is dx over all
            // the elapsed time: dx 30 after 0.5 s gives 60. Acceleration uses only the latest
            // frame step.
            float dx = touch.position.x - previousTouch.position.x;
            float oldTime = time;
            float oldVelocity = velocity;
            
            time += Time.deltaTime;
            velocity = dx / time;
            acceleration = (velocity - oldVelocity) / (time - oldTime);
   			DeltaTouch = dx;
			previousTouch = touch;
			Debug.Log("Acceleration =" + acceleration + " and Velocity = " + velocity);
    }
	
	//Move the fire instances to Right	
	public virtual IEnumerator MoveRight()
	{
		BlockDown = NullObject;
			// Nothing happens while GameStatus.MenuUp is set, including the tutorial step.
			if(GameStatus.MenuUp == false)
			{	
				if(Complete)
				{
				// Complete is cleared before the first yield, so the next Update already sees it
				// false and can't start another move for 0.2 s.
				Complete = false;
				Move_Left_.Reset = true;
				yield return new WaitForSeconds(0.2f);
				Complete = true;
				FireScript.BlockDown = NullObject;
				}
				
				// If Complete was already false this runs at once, otherwise after the 0.2 s wait;
				// TutorialMove lets the increment happen only once.
				if(FireScript.TutorialMove == false)
				{
				GameStatus.TutorialNumber += 1;
				FireScript.TutorialMove = true;
				}
			}
	}
	
	//Move the fire intstances to the left
	public virtual IEnumerator MoveLeft()	
	{
		BlockDown = NullObject;
		if(GameStatus.MenuUp == false)
		{	
			if(Complete)
			{
			Complete = false;
			// Mirrors MoveRight but sets Move_Right.Reset in place of Move_Left_.Reset.
			Move_Right.Reset = true;
			yield return new WaitForSeconds(0.2f);
			Complete = true;
			FireScript.BlockDown = NullObject;
			}
				if(FireScript.TutorialMove == false)
				{
				GameStatus.TutorialNumber += 1;
				FireScript.TutorialMove = true;
				}
		}
	}
}
