// Stand-ins for two paid assets: Realistic Car Controller (RCC_*) and MiniMap (MapCanvasController).
using System.Linq;
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
    public bool canControl;
}

public class RCC_EnterExitPlayer : MonoBehaviour
{
    RCC_CarControllerV3 CarInReach => scene.Select(g => g.GetComponent<RCC_CarControllerV3>())
        .FirstOrDefault(car => car != null && Vector3.Distance(car.transform.position, transform.position) < 3);

    public bool IsCarDetected => CarInReach != null;

    public RCC_CarControllerV3 EnterCar()
    {
        var car = CarInReach;
        car.GetComponent<RCC_EnterExitCar>().driver = gameObject;
        car.canControl = true;
        gameObject.SetActive(false);
        return car;
    }
}

public class RCC_EnterExitCar : MonoBehaviour
{
    public GameObject driver;

    public void ExitCar()
    {
        GetComponent<RCC_CarControllerV3>().canControl = false;
        driver.transform.position = transform.position + Vector3.UnitX * 2;
        driver.SetActive(true);
    }
}

public class MapCanvasController : MonoBehaviour
{
    public Transform target;

    public void changeCamera(Transform camera) => target = camera;

    void LateUpdate() => transform.position = target.position;
}
