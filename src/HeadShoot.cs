/*
 * Saves a box collider's center and size into static fields and collapses it to a zero-sized
 * trigger, then restores it from those fields. The fields are static, so every instance shares one
 * saved shape. The last ChangeColliderInfo call decides what each ChangeColliderInfo1 puts back,
 * and a restore before any save applies the initial values (center 0, 0.42, 0; size 0.3, 0.64,
 * 0.5).
 */
using UnityEngine;
using System;

[System.Serializable]
public class HeadShoot : MonoBehaviour
{
	[NonSerialized]
public static float CenterY = 0.42f;

	[NonSerialized]
public static float CenterX;

	[NonSerialized]
public static float CenterZ;

	[NonSerialized]
public static float SizeX = 0.3f;

	[NonSerialized]
public static float SizeY = 0.64f;

	[NonSerialized]
public static float SizeZ = 0.5f;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void ChangeColliderInfo()
	{
		BoxCollider boxCollider = GetComponent(typeof(BoxCollider)) as BoxCollider;
		CenterX = boxCollider.center.x;
		CenterY = boxCollider.center.y;
		CenterZ = boxCollider.center.z;
		SizeX = boxCollider.size.x;
		SizeY = boxCollider.size.y;
		SizeZ = boxCollider.size.z;
		boxCollider.isTrigger = true;
		boxCollider.center = new Vector3(0, 0, 0);
		boxCollider.size = new Vector3(0, 0, 0);
	}

	public virtual void ChangeColliderInfo1()
	{
		BoxCollider boxCollider = GetComponent(typeof(BoxCollider)) as BoxCollider;
		boxCollider.center = new Vector3(CenterX, CenterY, CenterZ);
		boxCollider.size = new Vector3(SizeX, SizeY, SizeZ);
		boxCollider.isTrigger = true;
	}

	public virtual void Main()
	{
	}
}
