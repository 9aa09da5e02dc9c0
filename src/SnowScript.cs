/*
 * On contact with a Fire-tagged collider, shows PE, destroys the fire object, spawns IceObject
 * here, sets Instancer2.CallStart, then after 0.5 seconds hides PE and destroys itself.
 */
using UnityEngine; 
using System.Collections; 
 
[System.Serializable]
public class SnowScript : MonoBehaviour {
	public GameObject PE; 
	/// <summary>
	/// Static, so all instances share it and it holds whichever position was written last.
	/// </summary>
	public static Vector3 TransformPositionRock; 
	public Transform IceObject; 
	public virtual void  Start (){
		PE.active = false; 
		TransformPositionRock = transform.position; 
	}
	public virtual void  Update (){
		if(gameObject.tag == "Ice")
		{
			
		}
	}
	public virtual void  Main (){}
	public virtual IEnumerator  OnTriggerEnter ( Collider   thing  ){
		if(thing.gameObject.tag =="Fire")
		{
			TransformPositionRock = gameObject.transform.position; 
			PE.active = true; 
			Destroy(thing.gameObject); 
			Instantiate(IceObject, TransformPositionRock, transform.rotation); 
			Instancer2.CallStart = true; 
			yield return new WaitForSeconds(0.5f); 
			PE.active = false; 
			Destroy(gameObject); 
		}
	}
}
