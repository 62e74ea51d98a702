/*
 * Hands this component's speaker names and dialog lines to DailogsManager through static fields
 * when an object tagged Player enters.
 */
using UnityEngine;

public class DailogsTrigger : MonoBehaviour
{
    public string P1Name;
    public string P2Name;
    [TextArea(3, 10)]
    public string[] P1Dialog;
    [TextArea(3, 10)]
    public string[] P2Dialog;
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            DailogsManager.callsender = this;
            DailogsManager.CallRecive = true;
        }
            

    }
}
