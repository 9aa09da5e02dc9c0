/*
 * While hovered, a Right- or Left-tagged object logs a move if the opposite flag is set, else sets
 * its own flag and clears the other.
 */
using UnityEngine; 
 
[System.Serializable]
public class SwipeWithBlocks : MonoBehaviour {
	public bool RightFirst; 
	public bool LeftFirst; 
	public bool RightSecond; 
	public bool LeftSecond; 
	public virtual void  OnMouseOver (){
		// Each else pairs with the inner if, so other tags do nothing.
		if(gameObject.tag == "Right")
		if(LeftFirst)
		{
			Debug.Log("MoveRight"); 
		}
		else
		{
			RightFirst = true; 
			LeftFirst = false; 
		}
		if(gameObject.tag == "Left")
		if(RightFirst)
		{
			Debug.Log("MoveLeft"); 
		}
		else
		{
			LeftFirst = true; 
			RightFirst = false; 
		}
	}
	public virtual void  Main (){}
}
