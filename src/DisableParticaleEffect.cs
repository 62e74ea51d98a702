/*
 * Destroys the assigned particle object when an object tagged Player enters this trigger.
 */
using UnityEngine;

public class DisableParticaleEffect : MonoBehaviour
{
    public GameObject particle;

    private void OnTriggerEnter(Collider other) {
        if (other.CompareTag("Player")) {
            Destroy(particle); //REMOVE THE PARTICLE EFFECT
        }
    }
}
