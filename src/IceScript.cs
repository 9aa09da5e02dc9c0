/*
 * When a Fire-tagged collider enters the trigger, spawns Melting and PE copies here, stores this
 * position on FireScript and counts the melt.
 */
using System;
using UnityEngine;

[Serializable]
public class IceScript : MonoBehaviour
{
	public GameObject PE;

	public GameObject Melting;

	public IceScript()
	{
	}

	public virtual void Start()
	{
		PE.active = false;
	}

	public virtual void OnTriggerEnter(Collider thing)
	{
		if (thing.gameObject.tag == "Fire")
		{
			FireScript.TransformPositionRock = gameObject.transform.position;
			Instantiate(Melting, gameObject.transform.position, transform.rotation);
			Instantiate(PE, gameObject.transform.position, transform.rotation);
			// Destruction is deferred to the frame's end, so the counter below still increments.
			Destroy(gameObject);
			FireScript.IceCount++;
		}
	}
}
