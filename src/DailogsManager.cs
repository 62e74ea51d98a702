/*
 * Runs a two-speaker dialog whose lines alternate: setting the static CallRecive and callsender
 * starts it, Update shows the first speaker's next line, and each panel's button sets the other
 * speaker's turn for the next frame. The dialog ends when the speaker whose turn it is has no
 * lines left, which destroys the sender's object.
 */
using UnityEngine;
using UnityEngine.UI;
public class DailogsManager : MonoBehaviour
{
    /// <summary>
    /// True from the frame a call is received until a speaker runs out of lines.
    /// </summary>
    public static bool isDaiologWorking;
    public GameObject Dialog1;
    public GameObject Dailog2;
    private bool turn1 = false;
    private bool turn2 = false;
    int D1Current = 0;
    int D2Current = 0;
    public Text D1Text;
    public Text D2Text;
    public Text D1Name;
    public Text D2Name;
    public static bool CallRecive;
    public static DailogsTrigger callsender;

    // Update is called once per frame
    void Update()
    {
        if (CallRecive)
        {
            isDaiologWorking = true;
            D1Current = 0;
            D2Current = 0;
            CallRecive = false;
            turn1 = true;
            turn2 = false;
            D1Name.text= callsender.P1Name;
            D2Name.text= callsender.P2Name;
        }
        if(turn1)
        {
            // Cleared first so that one button press shows exactly one line.
            turn1 = false;
            if (callsender.P1Dialog.Length > D1Current)
            {
                D1Text.text = callsender.P1Dialog[D1Current];
                D1Current ++;
                Dialog1.SetActive(true);
            }
            else
            {
                isDaiologWorking = false;
                Destroy(callsender.gameObject);
                // Resumes normal game time when the dialog ends on the first speaker's turn.
                Time.timeScale = 1;
            }
        }
        if(turn2) 
        {
            print("call2 called");
            turn2 = false;
            if (callsender.P2Dialog.Length > D2Current)
            {
                D2Text.text = callsender.P2Dialog[D2Current];
                D2Current ++;
                Dailog2.SetActive(true);
            }
            else
            {
                isDaiologWorking = false;
                Destroy(callsender.gameObject);
            }
        }
        
    }

    public void Dialog1Button()
    {
        turn2 = true;
        print("button1 called");
        Dialog1.SetActive(false);

    }
    public void Dialog2Button()
    {
        turn1 = true;
        print("button2 called");
        Dailog2.SetActive(false);
    }

}
