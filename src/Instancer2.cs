/*
 * Each frame, a touch whose raycast hits an object with this object's name sends OnMouseDown, a
 * coroutine that plays the Mountain animation, waits, instantiates ActualObject at this transform,
 * then lowers GameStatus.Lives and the spawn point's Spawns. The static flags are shared by every
 * instance: CallStart permits a single spawn until Start sets it again, OneTime restarts the spawn
 * point's animation once per spawn, and TutorialOneShot advances GameStatus.TutorialNumber once.
 */
using System;
using UnityEngine;

/// <summary>
/// /////////////  Instancer2.cs  ///////////////
/// Calls up an instance (prefab) of the featured power-up when the spawn point is
/// touched. Instancer2 is used in the tutorial level.
/// ////////////////////////////////////////////
/// </summary>
[Serializable]
public class Instancer2 : MonoBehaviour
{
    public GameObject SpawnPoint;
    public GameObject Mountain;
    public GameObject NullObject;
    public Transform ActualObject;
    [NonSerialized]
    public static bool OneTime = true;
    [NonSerialized]
    public static bool TutorialOneShot = true;
    [NonSerialized]
    public static bool CallStart = true;

    public virtual void Start()
{
    // Because these flags are static, any instance's Start re-arms spawning for all instances.
    Instancer2.CallStart = true;
    Instancer2.TutorialOneShot = true;
}

public virtual void Update()
{
    Sprite sprite = SpawnPoint.GetComponent<Sprite>();
    foreach (var touch in Input.touches)
    {
        var ray = Camera.main.ScreenPointToRay(touch.position);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit, 100f))
            if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved)
                if (Physics.Raycast(ray, out hit, 100f) && hit.transform.name == gameObject.name)
                    gameObject.SendMessage("OnMouseDown");
    }
    // The spawn point stays visible only while a spawn is permitted and Spawns remains; with
    // Spawns at 0 it is hidden even if CallStart is true.
    if (Instancer2.CallStart)
    {
        this.SpawnPoint.active = true;
        if (Instancer2.OneTime)
        {
            sprite.StartCoroutine(sprite.PlayAnim());
            Instancer2.OneTime = false;
        }
    }
    if (!Instancer2.CallStart)
        this.SpawnPoint.active = false;
    if (sprite.Spawns < 1)
        this.SpawnPoint.active = false;
}

public virtual System.Collections.IEnumerator OnMouseDown()
{
    Sprite SpawnPointScript = SpawnPoint.GetComponent<Sprite>();
    if (Instancer2.TutorialOneShot)
    {
        GameStatus.TutorialNumber++;
        Instancer2.TutorialOneShot = false;
    }
    if (SpawnPointScript.Spawns > 0)
    {
        Instancer2.OneTime = true;
        if (Instancer2.CallStart)
        {
            // Cleared before the waits, so further touches during the 1.1-second sequence skip
            // this block instead of spawning twice.
            Instancer2.CallStart = false;
            this.Mountain.animation.Play();
            yield return new WaitForSeconds(1f);
            Instantiate(ActualObject, transform.position, transform.rotation);
            GameStatus.Lives--;
            yield return new WaitForSeconds(0.1f);
            SpawnPointScript.Spawns = SpawnPointScript.Spawns - 1;
        }
    }
}

public virtual void Main()
{
}
}
