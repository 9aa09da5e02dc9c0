/*
 * A click plays the Yawn clip and a three-frame mouth animation.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class RockScript : MonoBehaviour
 {
public AudioClip Yawn;
public AudioClip Over;
public GameObject Mouth;
public Texture Sprite1;
public Texture Sprite2;
public Texture Sprite3;
[System.NonSerialized]
static public bool AnimOn = true;
  /// <summary>
  /// Steps the mouth through Sprite1, Sprite2 and Sprite3 at 0.2 s intervals, leaving Sprite3
  /// showing.
  /// </summary>
  public IEnumerator PlayAnim()
 {
  Mouth.renderer.material.mainTexture = Sprite1;
  yield return new WaitForSeconds(0.2f);
  Mouth.renderer.material.mainTexture = Sprite2;
  yield return new WaitForSeconds(0.2f);
  Mouth.renderer.material.mainTexture = Sprite3;
  yield return new WaitForSeconds(0.2f);
  }
  public void OnMouseDown()
 {
  audio.PlayOneShot(Yawn);
  StartCoroutine(PlayAnim());
}

public void Main () {}
}
