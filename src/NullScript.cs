using UnityEngine;
[System.Serializable]
public class NullScript : MonoBehaviour
 {
// Use this for initialization
public void Awake ()
 {
Destroy(gameObject);
}

public void Main () {}
}
