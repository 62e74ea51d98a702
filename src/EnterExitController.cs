/*
 * Moves the player into and out of a car through the RCC enter/exit components and switches the
 * map camera to match; Player is found in Start, so later calls depend on it.
 */
using UnityEngine;

public class EnterExitController : MonoBehaviour
{
    public GameObject EnterButton;
    private GameObject Player;
    private RCC_CarControllerV3 CurrentCar;

    public Transform playerCamera;
    public Transform carCamera;
    void Start()
    {
        Player = FindObjectOfType<Controller>().Player;

       
    }
    public void EnterCarNow()
    {
        CurrentCar = Player.GetComponent<RCC_EnterExitPlayer>().EnterCar();
        FindObjectOfType<MapCanvasController>().changeCamera(carCamera);

    }

    public void ExitCarNow()
    {
        // Uses the car stored by EnterCarNow, so an earlier entry is required.
        CurrentCar.GetComponent<RCC_EnterExitCar>().ExitCar();
        FindObjectOfType<MapCanvasController>().changeCamera(playerCamera);
        CurrentCar = null;

    }
    void LateUpdate()
    {
        if (!Player.GetComponent<RCC_EnterExitPlayer>().IsCarDetected)
        EnterButton.SetActive(false);
     else   
              EnterButton.SetActive(true);
    }

}
