/*
 * Runs the example scene and checks the small scripts by their timed events and the state they
 * leave: the grenade and its explosion, the removal of ZombieDeath, the HeadShoot box, the
 * particle push and the per-frame log.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ObjectTests : SceneTest
{
	static ParticleSystem Particles => (ParticleSystem)Example.Find("Particles").GetComponent(typeof(ParticleSystem));

	[Fact]
	public void GrenadeExplodesAtTwoSecondsAndTheExplosionGoesFiveSecondsLater()
	{
		Do("wait 8");
		(float time, string text) copy = Events.Single(e => e.text.StartsWith("copy "));
		Assert.Equal("copy BombExplosion(Clone) at (2, 0, 5)", copy.text);
		// Frames of 0.02 s add up in float, so each time is checked within a frame or two of its
		// target.
		Assert.InRange(copy.time, 2f, 2.05f);
		Assert.InRange(Events.Single(e => e.text == "removed Grenade").time, 2.1f, 2.15f);
		Assert.InRange(Events.Single(e => e.text == "removed BombExplosion(Clone)").time - copy.time, 5f, 5.05f);
	}

	[Fact]
	public void ZombieDeathIsRemovedFourSecondsAfterItAppears()
	{
		Do("wait 5");
		Assert.InRange(Events.Single(e => e.text == "removed ZombieDeath").time, 4f, 4.05f);
	}

	[Fact]
	public void HeadShootShrinksTheBoxAndPutsItBack()
	{
		BoxCollider box = (BoxCollider)Example.Find("Zombie").GetComponent(typeof(BoxCollider));
		box.center = new Vector3(1, 2, 3);
		box.size = new Vector3(4, 5, 6);
		Do("send Zombie ChangeColliderInfo");
		// The second call restores the box as it was just before the first call, the 1,2,3 and
		// 4,5,6 set here, not the values Load gave.
		Assert.Equal((new Vector3(0, 0, 0), new Vector3(0, 0, 0), true), (box.center, box.size, box.isTrigger));
		Do("send Zombie ChangeColliderInfo1");
		Assert.Equal((new Vector3(1, 2, 3), new Vector3(4, 5, 6)), (box.center, box.size));
	}

	[Fact]
	public void ParticleHitsPushTheTargetByTenTimesTheVelocity()
	{
		Do("hit 1 2 3");
		Assert.Equal(new Vector3(10, 20, 30), Example.Find("Target").rigidbody.force);
	}

	[Fact]
	public void AllOfManyHitsPushAndABodyWithoutRigidbodyIsLeftAlone()
	{
		ParticleSystem.CollisionEvent[] hits = Enumerable.Repeat(new ParticleSystem.CollisionEvent { velocity = new Vector3(1, 0, 0) }, 20).ToArray();
		Particles.Collide(Example.Find("Target"), hits);
		Assert.Equal(new Vector3(200, 0, 0), Example.Find("Target").rigidbody.force);
		// Zombie has no Rigidbody, so the test passes only if this call throws nothing.
		Particles.Collide(Example.Find("Zombie"), hits);
	}

	[Fact]
	public void PrintJanLogsOnceAFrame()
	{
		// wait 0.1 runs Math.Round(0.1 / 0.02) = 5 frames, one log each.
		Do("wait 0.1");
		Assert.Equal(5, Events.Count(e => e.text == "log jan"));
	}
}
