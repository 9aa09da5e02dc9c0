/*
 * Animates a renderer's texture through one of three three-frame sequences chosen by Spawns, 0.1
 * seconds a frame, restarting after each pass; Start, OnEnable and Update can each start such a
 * loop.
 */
using UnityEngine; 
using System.Collections; 
 
[System.Serializable]
public class Sprite : MonoBehaviour {
	public int Spawns = 1; 
	public Texture Sprite1; 
	public Texture Sprite2; 
	public Texture Sprite3; 
	public Texture Sprite4; 
	public Texture Sprite5; 
	public Texture Sprite6; 
	public Texture Sprite7; 
	public Texture Sprite8; 
	public Texture Sprite9; 
	/// <summary>
	/// Static and shared by all Sprite instances: the first Update that sees it true starts one
	/// more loop and clears it for every instance.
	/// </summary>
	public static bool AnimOn = true; 
	public virtual void  Start (){
		StartCoroutine(PlayAnim()); 
	}
	public virtual void  OnEnable (){
		StartCoroutine(PlayAnim()); 
	}
	public virtual void  Update (){
		if(AnimOn)
		{
			StartCoroutine(PlayAnim()); 
			AnimOn = false; 
		}
	}
	public virtual void  Main (){}
	/// <summary>
	/// Spawns 3 shows Sprite1-3, 2 shows Sprite4-6, 1 shows Sprite7-9, so Spawns 2 gives a
	/// 0.3-second cycle of 4, 5, 6; any other value changes nothing and does not loop.
	/// </summary>
	public virtual IEnumerator  PlayAnim (){
		if(Spawns == 3)
		{
			renderer.material.mainTexture = Sprite1; 
			yield return new WaitForSeconds(0.1f); 
			renderer.material.mainTexture = Sprite2; 
			yield return new WaitForSeconds(0.1f); 
			renderer.material.mainTexture = Sprite3; 
			yield return new WaitForSeconds(0.1f); 
			LoopAnim(); 
		}
		if(Spawns == 2)
		{
			renderer.material.mainTexture = Sprite4; 
			yield return new WaitForSeconds(0.1f); 
			renderer.material.mainTexture = Sprite5; 
			yield return new WaitForSeconds(0.1f); 
			renderer.material.mainTexture = Sprite6; 
			yield return new WaitForSeconds(0.1f); 
			LoopAnim(); 
		}
		if(Spawns == 1)
		{
			renderer.material.mainTexture = Sprite7; 
			yield return new WaitForSeconds(0.1f); 
			renderer.material.mainTexture = Sprite8; 
			yield return new WaitForSeconds(0.1f); 
			renderer.material.mainTexture = Sprite9; 
			yield return new WaitForSeconds(0.1f); 
			LoopAnim(); 
		}
	}
	public virtual void  LoopAnim (){
		StartCoroutine(PlayAnim()); 
	}
}
