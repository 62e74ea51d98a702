/*
 * Activates the assigned Car when a Player-tagged object enters the trigger.
 */
using UnityEngine;

public class Enablcar : MonoBehaviour
{
    public GameObject Car ;
    void OnTriggerEnter(Collider other) {
        if (other.CompareTag("Player")) {
            Car.SetActive(true) ;
        }
    }
}
