using UnityEngine;
[System.Serializable]
public class MedalScript : MonoBehaviour
 {
public Texture Bronze;
public Texture Silver;
public Texture Gold;
// Use this for initialization
public void Start ()
 {
}
// Update is called once per frame
public void Update ()
 {
// Below 30 keys gives bronze, 30 to 99 gives silver, and exactly 100 gives gold; any count above
// 100 keeps the last texture set.
if(GameStatus.Keys < 30) gameObject.renderer.material.mainTexture = Bronze;
if(GameStatus.Keys >= 30 && GameStatus.Keys < 100) gameObject.renderer.material.mainTexture = Silver;
if(GameStatus.Keys == 100) gameObject.renderer.material.mainTexture = Gold;
}

public void Main () {}
}
