/*
 * Holds the player's object; Scene assigns it right after creating the player.
 */
using UnityEngine;

public class Controller : MonoBehaviour
{
    public GameObject Player;
}
