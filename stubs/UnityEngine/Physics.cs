// Stand-in for Unity's colliders and rigid bodies. Nothing is simulated: the host sends
// OnTriggerEnter, OnTriggerExit and OnCollisionEnter with SendMessage.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public enum ForceMode { Impulse }

    /// <summary>Mass 1: an impulse adds to the velocity as it is.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity, angularVelocity;
        public bool isKinematic;
        public float drag, maxAngularVelocity = 7;
        bool sleeping;

        public void AddForce(Vector3 force, ForceMode mode) => (velocity, sleeping) = (velocity + force, false);
        public void AddTorque(Vector3 torque, ForceMode mode) => (angularVelocity, sleeping) = (angularVelocity + torque, false);
        public void Sleep() => sleeping = true;
        public bool IsSleeping() => sleeping;
    }
}
