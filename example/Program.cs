// The start: plays the engine's part for one scene of the city and prints what a player would see.
using static System.Console;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// Builds one scene and drives it as the engine would: the dialogue is played out, the player
// enters the smoke and car zones, the car is entered and left, and 160 frames move the NPC. Scene
// is the harness: each object it creates registers itself in the static GameObject.scene list,
// Send calls a method by name on every component there, and Frame sends Update and then
// LateUpdate.
var s = new Scene();
s.Talk(s.player).ForEach(WriteLine);
s.Enter(s.smokeZone, s.player);
s.Enter(s.carZone, s.player);
// Removal is read as absence from the scene list, because Destroy in this setup takes the object
// out of that list.
WriteLine($"Particle gone: {!GameObject.scene.Contains(s.smokeZone.particle)}, car shown: {s.car.gameObject.activeSelf}");
s.Frame();
WriteLine($"Enter button shown: {s.carButtons.EnterButton.activeSelf}");
s.carButtons.EnterCarNow();
s.Frame();
WriteLine($"In car: {s.car.canControl}, minimap at {s.map.transform.position}");
s.carButtons.ExitCarNow();
s.Frame();
WriteLine($"Out at {s.player.transform.position}, minimap at {s.map.transform.position}");
for (int frame = 1; frame <= 160; frame++)
{
    s.Frame();
    if (frame % 20 == 0) WriteLine($"NPC at {s.npc.transform.position:F1}");
}

public class Scene
{
    public Collider player, stranger;
    public DailogsManager manager;
    public DailogsTrigger talk;
    public DisableParticaleEffect smokeZone;
    public Enablcar carZone;
    public RCC_CarControllerV3 car;
    public EnterExitController carButtons;
    public MapCanvasController map;
    public FollowSmooth npc;

    public Scene()
    {
        // The list and the dialogue flags are static, so without this reset each new Scene, as in
        // every test, would inherit the previous scene's objects and state.
        GameObject.scene.Clear();
        DailogsManager.CallRecive = DailogsManager.isDaiologWorking = false;
        player = Add<Collider>("Player");
        player.gameObject.AddComponent<RCC_EnterExitPlayer>();
        stranger = Add<Collider>();
        var m = manager = Add<DailogsManager>();
        m.Dialog1 = new();
        m.Dailog2 = new();
        m.D1Text = new();
        m.D2Text = new();
        m.D1Name = new();
        m.D2Name = new();
        talk = Add<DailogsTrigger>();
        talk.P1Name = "Guard";
        talk.P2Name = "Rider";
        talk.P1Dialog = new[] { "Halt!", "Pass." };
        talk.P2Dialog = new[] { "Friend." };
        smokeZone = Add<DisableParticaleEffect>();
        smokeZone.particle = new();
        car = Add<RCC_CarControllerV3>();
        car.gameObject.AddComponent<RCC_EnterExitCar>();
        // The hidden car sits 2 units from the player at the origin, inside the 3-unit reach that
        // RCC_EnterExitPlayer checks.
        car.gameObject.SetActive(false);
        car.transform.position = new(0, 0, 2);
        carZone = Add<Enablcar>();
        carZone.Car = car.gameObject;
        Add<Controller>().Player = player.gameObject;
        map = Add<MapCanvasController>();
        map.target = player.transform;
        carButtons = Add<EnterExitController>();
        carButtons.EnterButton = new();
        carButtons.playerCamera = player.transform;
        carButtons.carCamera = car.transform;
        npc = Add<FollowSmooth>();
        npc.Objects = new[] { new Vector3(0, 0, 30), new(30, 0, 30), new(30, 0, 0) }
            .Select(p => new GameObject { transform = { position = p } }).ToArray();
        npc.SpeedToMoveOnPos = 10;
        npc.SpeedToRotateOnPos = 3;
        Send("Start");
    }

    T Add<T>(string tag = null) where T : Component, new() => new GameObject { tag = tag }.AddComponent<T>();

    void Send(string methodName)
    {
        // Iterates a snapshot, because a handler that destroys an object removes it from the list,
        // and that would break a foreach over the live list.
        foreach (var g in GameObject.scene.ToList()) g.SendMessage(methodName);
    }

    public void Enter(Component zone, Collider who) => zone.gameObject.SendMessage("OnTriggerEnter", who);

    public void Frame()
    {
        Send("Update");
        Send("LateUpdate");
    }

    public List<string> Talk(Collider who)
    {
        var lines = new List<string>();
        Enter(talk, who);
        Frame();
        // The cap of 20 stops the loop if the flag never clears; a collider that starts no
        // dialogue leaves the flag false, so the list comes back empty.
        for (int i = 0; i < 20 && DailogsManager.isDaiologWorking; i++)
        {
            var m = manager;
            // Whichever panel is active names the speaker; its line is recorded and its button is
            // pressed to advance the talk.
            bool first = m.Dialog1.activeSelf;
            lines.Add(first ? $"{m.D1Name.text}: {m.D1Text.text}" : $"{m.D2Name.text}: {m.D2Text.text}");
            if (first) m.Dialog1Button(); else m.Dialog2Button();
            Frame();
        }
        return lines;
    }
}
