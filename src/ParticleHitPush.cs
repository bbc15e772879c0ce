/*
 * Pushes rigidbodies hit by this object's particles, adding for each collision event a force of
 * ten times the particle velocity at impact.
 */
using UnityEngine;

[System.Serializable]
public class ParticleHitPush : MonoBehaviour
{
    ParticleSystem.CollisionEvent[] collisionEvents;

    public ParticleHitPush() => collisionEvents = new ParticleSystem.CollisionEvent[16];

    public virtual void OnParticleCollision(GameObject other)
    {
        int eventCapacity = particleSystem.safeCollisionEventSize;

        // The buffer starts at 16 slots and grows to safeCollisionEventSize before each read, so
        // events beyond 16 are not dropped.
        if (collisionEvents.Length < eventCapacity)
        {
            collisionEvents = new ParticleSystem.CollisionEvent[eventCapacity];
        }

        int eventCount = particleSystem.GetCollisionEvents(other, collisionEvents);

        for (int i = 0; i < eventCount; i++)
        {
            if (other.rigidbody)
            {
                Vector3 force = collisionEvents[i].velocity * 10f;
                other.rigidbody.AddForce(force);
            }
        }
    }

    public virtual void Main()
    {
    }
}
