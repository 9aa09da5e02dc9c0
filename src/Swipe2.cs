/*
 * Moves the object sideways on a horizontal touch drag. Update raycasts 0.8 units toward the drag
 * side and, unless a Stone is hit, starts MoveRight or MoveLeft; a second pass raycasts from the
 * camera under each touch to set ObjectTapped. A move runs only while ObjectTapped is set and the
 * shared Complete lock is free.
 */
using UnityEngine; 
using System.Collections; 
 
[System.Serializable]
public class Swipe2 : MonoBehaviour {
	public float startTime; 
	public Vector2 startPos; 
	public bool couldBeSwipe; 
	public float comfortZone; 
	public float minSwipeDist; 
	public float maxSwipeTime; 
	/// <summary>
	/// Static lock shared by every Swipe2 instance; a move clears it for 0.7 seconds, and swipes on
	/// any instance during that time are dropped.
	/// </summary>
	public static bool Complete = true; 
	public virtual void  Start (){
		DisableLeft = false; 
		DisableRight = false; 
		ObjectTapped = false; 
		Complete = true; 
		BlockRight = null; 
		BlockLeft = null; 
	}
	public virtual void  OnEnable (){
		DisableLeft = false; 
		DisableRight = false; 
		ObjectTapped = false; 
		Complete = true; 
		BlockRight = null; 
		BlockLeft = null; 
	}
	private Vector3 startPoint; 
	public float DistanceAmount = 1; 
	public RaycastHit hitRight ; 
	public RaycastHit hitLeft ; 
	public static GameObject BlockRight ; 
	public static GameObject BlockLeft ; 
	public GameObject NullObject ; 
	public static bool DisableLeft ; 
	public static bool DisableRight ; 
	public static bool ObjectTapped ; 
	public virtual void  Update (){
		float x;
		foreach (Touch touch in Input.touches)
		{
			if (touch.phase == TouchPhase.Moved)
			{
				// The sign of the touch's pixel delta picks the direction, and exactly zero moves
				// neither way.
				x = touch.deltaPosition.x;
				if (!( x <= 0 ) ){
					Vector3 fwd = transform . TransformDirection ( Vector3 . down );  
					// The right move also needs something within 0.8 units along the object's own
					// down axis; the left branch has no such check.
					if ( Physics . Raycast ( transform . position , fwd , 0.8f ) ){
						print ( "There is something in front of the object!" );  
						if ( Physics . Raycast ( transform . position , Vector3.right , out hitRight , 0.8f ) )
							BlockRight = hitRight . transform . gameObject ;
						// BlockRight is cleared on both paths, so a later miss of the side raycast
						// leaves it null and the move goes ahead.
						if ( BlockRight != null && BlockRight . tag == "Stone" )
							BlockRight = null ;
						else {
							BlockRight = null ;
							// StartCoroutine runs MoveRight up to its first wait right away, so
							// ObjectTapped is read before this frame's tap pass below.
							StartCoroutine ( MoveRight () ); 
						}
					}
				}
				if (!( x >= 0 ) ){
					if ( Physics . Raycast ( transform . position , Vector3.left , out hitLeft , 0.8f ) )
						BlockLeft = hitLeft . transform . gameObject ;
					if ( BlockLeft != null && BlockLeft . tag == "Stone" )
						BlockLeft = null ;
					else {
						BlockLeft = null ;
						StartCoroutine ( MoveLeft () ); 
					}
				}
			}
		}
		foreach (Touch touch in Input.touches)
		{
			Ray  _ray  = Camera.main.ScreenPointToRay(touch.position);
			RaycastHit  _hit  = new RaycastHit();
			if (Physics.Raycast(_ray, out _hit, 100))
			{
				if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved)
				{
					// Matching is by name, so any object with this name counts as a tap; a hit on
					// another object sends OnMouseUp.
					if (Physics.Raycast(_ray, out _hit, 100) && _hit.transform.name==gameObject.name)
					gameObject.SendMessage("OnMouseDown");
					else
					gameObject.SendMessage("OnMouseUp");
				}
			}
		}
	}
	public virtual void  OnMouseDown (){
		ObjectTapped = true; 
	}
	public virtual void  OnMouseUp (){
		ObjectTapped = false; 
	}
	/// <summary>
	/// Calls Check on Move_Left_, enables it from 0.1 to 0.4 seconds and frees Complete at 0.7
	/// seconds; if Complete is false or the object isn't tapped, it ends at once.
	/// </summary>
	public virtual IEnumerator  MoveRight (){
		if(Complete && ObjectTapped)
		{
			Complete = false;
			gameObject.GetComponent<Move_Left_>().Check(); 
			yield return new WaitForSeconds(0.1f); 
			gameObject.GetComponent<Move_Left_>().enabled = true;
			yield return new WaitForSeconds(0.3f); 
			gameObject.GetComponent<Move_Left_>().enabled = false;
			yield return new WaitForSeconds(0.3f); 
			Complete = true; 
			BlockRight = null; 
		}
	}
	public virtual IEnumerator  MoveLeft (){
		if(Complete && ObjectTapped)
		{
			Complete = false; 
			gameObject.GetComponent<Move_Right>().Check();
			yield return new WaitForSeconds(0.1f); 
			gameObject.GetComponent<Move_Right>().enabled = true;
			yield return new WaitForSeconds(0.3f); 
			gameObject.GetComponent<Move_Right>().enabled = false;
			yield return new WaitForSeconds(0.3f); 
			Complete = true; 
			BlockLeft = null; 
		}
	}
	public virtual void  Main (){}
	public float minHeight = 0.2f; 
	public float maxHeight = 3f; 
	public float elevationRate = 0.01f; 
	public float rotationRate = 0.3f; 
}
