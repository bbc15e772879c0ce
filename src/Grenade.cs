/*
 * On its first Update the grenade schedules its own removal 2.1 s later. It also starts a
 * coroutine that spawns BombExplosion at the grenade's position after ExplosionWaite seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Grenade : MonoBehaviour
{
	public bool GrenadeBool;

	public GameObject BombExplosion;

	public int ExplosionWaite;

	public AudioClip ExplosionSound;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (GrenadeBool)
		{
			Destroy(gameObject, 2.1f);
			// Cleared so that the removal and the coroutine are started only once.
			GrenadeBool = false;
			StartCoroutine(Explode());
		}
	}

	public virtual IEnumerator Explode()
	{
		// ExplosionWaite is whole seconds and defaults to 2, before the grenade goes at 2.1 s.
		yield return new WaitForSeconds(ExplosionWaite);

		Instantiate(BombExplosion, transform.position, Quaternion.identity);
	}

	public virtual void Main()
	{
	}

	public Grenade()
	{
		GrenadeBool = true;
		ExplosionWaite = 2;
	}
}
