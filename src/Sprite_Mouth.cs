/*
 * Plays Sprite1, Sprite2 and Sprite3 once at 0.1 seconds each, leaving Sprite3 showing.
 */
using UnityEngine; 
using System.Collections; 
 
[System.Serializable]
public class Sprite_Mouth : MonoBehaviour {
	public Texture Sprite1; 
	public Texture Sprite2; 
	public Texture Sprite3; 
	/// <summary>
	/// Static, so only the first Sprite_Mouth whose Update sees it true plays, and it is then
	/// cleared for all instances.
	/// </summary>
	public static bool AnimOn = true; 
	public virtual void  Update (){
		if(AnimOn)
		{
			StartCoroutine(PlayAnim()); 
			AnimOn = false; 
		}
	}
	public virtual void  Main (){}
	public virtual IEnumerator  PlayAnim (){
		renderer.material.mainTexture = Sprite1; 
		yield return new WaitForSeconds(0.1f); 
		renderer.material.mainTexture = Sprite2; 
		yield return new WaitForSeconds(0.1f); 
		renderer.material.mainTexture = Sprite3; 
		yield return new WaitForSeconds(0.1f); 
	}
}
