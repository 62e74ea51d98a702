using UnityEngine;

public class Enablcar : MonoBehaviour
{
    public GameObject Car ;
    void OnTriggerEnter(Collider other) {
        if (other.CompareTag("Player")) {
            // The car is only deactivated, not destroyed, on player entry.
            Car.SetActive(false) ;
        }
    }
}
