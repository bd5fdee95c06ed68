// The host's touches, typing and leaving the app: what a player's fingers and the device do, given to the game only as the
// engine would (touches in Input over frames, a UIInput's text submitted, OnApplicationPause).
//   tap <x> <y> · drag <x1> <y1> <x2> <y2> · pinch <x> <y> <from> <to>      screen points in pixels, (0,0) bottom left
//                            (no touch gets past an open message box)
//   tap region <name|id>     a tap on the map where that region's spot is
//   tap point <name|id>      a press on the region's point on the map (money, HIGH, diamond); tap game <name|id>: its game point
//   type <Component>.<field> [text]    the text typed into that UIInput, then submitted (an empty text submits empty)
//   leave · return           the app sent to the background and brought back; the time away is the real time between them
//                            (a `wait` while away runs no frames: it lets that real time pass)
using System;
using System.Globalization;
using System.Reflection;
using GameLogic;
using UnityEngine;

public static partial class Host
{
    const int DragSteps = 8;    // the frames a drag or a pinch moves over

    static string Touches(string[] w)
    {
        string usage = "usage: tap <x> <y> | tap region|point|game <region> | drag <x1> <y1> <x2> <y2> | pinch <x> <y> <from> <to>\n";
        EnginePlayer.RunStarts();     // as before a click
        string covered = Covered(null, w[0]);
        if (covered != null) return covered;
        if (w[0] == "tap" && w.Length >= 3 && (w[1] == "region" || w[1] == "point" || w[1] == "game"))
            return TapOnMap(w[1], string.Join(" ", w, 2, w.Length - 2));
        float[] v = new float[w.Length - 1];
        for (int i = 1; i < w.Length; i++)
            if (!float.TryParse(w[i], NumberStyles.Float, CultureInfo.InvariantCulture, out v[i - 1])) return usage;
        if (w[0] == "tap" && v.Length == 2) Tap(new Vector2(v[0], v[1]));
        else if (w[0] == "drag" && v.Length == 4) Drag(new Vector2(v[0], v[1]), new Vector2(v[2], v[3]));
        else if (w[0] == "pinch" && v.Length == 4) Pinch(new Vector2(v[0], v[1]), v[2], v[3]);
        else return usage;
        return "";
    }

    static Touch Finger(int id, Vector2 at, Vector2 delta, TouchPhase phase)
    {
        Touch t = new Touch();
        t.fingerId = id;
        t.position = t.rawPosition = at;
        t.deltaPosition = delta;
        t.deltaTime = Time.FrameStep;
        t.tapCount = 1;
        t.phase = phase;
        return t;
    }

    // Each queued frame is run; a last frame without touches lifts the fingers.
    static void RunTouchFrames(int frames)
    {
        EnginePlayer.QueueTouches();
        EnginePlayer.RunFrames(frames + 1);
    }

    public static void Tap(Vector2 at)
    {
        EnginePlayer.QueueTouches(Finger(0, at, Vector2.zero, TouchPhase.Began));
        EnginePlayer.QueueTouches(Finger(0, at, Vector2.zero, TouchPhase.Ended));
        RunTouchFrames(2);
    }

    public static void Drag(Vector2 from, Vector2 to)
    {
        Vector2 step = (to - from) / DragSteps;
        EnginePlayer.QueueTouches(Finger(0, from, Vector2.zero, TouchPhase.Began));
        for (int i = 1; i <= DragSteps; i++) EnginePlayer.QueueTouches(Finger(0, from + step * i, step, TouchPhase.Moved));
        EnginePlayer.QueueTouches(Finger(0, to, Vector2.zero, TouchPhase.Ended));
        RunTouchFrames(DragSteps + 2);
    }

    // Two fingers on a horizontal line through the centre, their distance going from one value to the other.
    public static void Pinch(Vector2 centre, float from, float to)
    {
        float step = (to - from) / DragSteps;
        Vector2 half = new Vector2(from / 2f, 0f);
        EnginePlayer.QueueTouches(Finger(0, centre - half, Vector2.zero, TouchPhase.Began), Finger(1, centre + half, Vector2.zero, TouchPhase.Began));
        for (int i = 1; i <= DragSteps; i++)
        {
            Vector2 d = new Vector2(step / 2f, 0f);
            half = new Vector2((from + step * i) / 2f, 0f);
            EnginePlayer.QueueTouches(Finger(0, centre - half, -d, TouchPhase.Moved), Finger(1, centre + half, d, TouchPhase.Moved));
        }
        EnginePlayer.QueueTouches(Finger(0, centre - half, Vector2.zero, TouchPhase.Ended), Finger(1, centre + half, Vector2.zero, TouchPhase.Ended));
        RunTouchFrames(DragSteps + 2);
    }

    static int RegionId(string name)
    {
        int id;
        if (int.TryParse(name, out id)) return RegionDataSingleton.GetWeight(id) > 0 ? id : 0;
        // The region's name as the tables give it, or as the map shows it in the current language.
        for (id = 1; id < 256; id++)
        {
            if (RegionDataSingleton.GetWeight(id) == 0) continue;
            string key = GameConstData.dul.m_Const_lstRegions[id].Name;
            if (string.Equals(key, name, StringComparison.OrdinalIgnoreCase)
                || string.Equals(Localization.instance.Get(key), name, StringComparison.OrdinalIgnoreCase)) return id;
        }
        return 0;
    }

    // A region's spot is tapped where the main camera shows it; its point and game point are pressed as NGUI presses them:
    // the point's button to the UI event handler, only while the point is shown there.
    static string TapOnMap(string what, string name)
    {
        int id = RegionId(name);
        if (id == 0) return "tap: no region " + name + "\n";
        SpotManager spots = Find<SpotManager>();
        string n = id.ToString("D3");
        Transform spot = spots == null ? null : spots.transform.FindChild("Region Spot " + n);
        if (spot == null || !spot.gameObject.activeInHierarchy) return "tap: region " + name + " is not on the map\n";
        Transform point = spot.FindChild((what == "point" ? "Region Point " : "Game Point ") + n);
        Transform button = point == null ? null : point.FindChild("Button");
        if (what != "region" && (button == null || !button.gameObject.activeInHierarchy)) return "tap: no " + what + " shown at " + name + "\n";
        // Each is touched where the main camera shows it.
        Camera camera = Find<WorldViewControl>().m_objMainCamera;
        if (!camera.gameObject.activeInHierarchy) return "tap: the map is not on screen\n";
        Vector3 at = camera.WorldToScreenPoint((what == "region" ? spot : button).position);
        if (!OnScreen(at))
            return "tap: " + (what == "region" ? "region " : "the " + what + " at ") + name + " is off screen (drag the map)\n";
        if (what == "region")
        {
            Tap(new Vector2(at.x, at.y));
            return "";
        }
        Find<GameWorld_UIEventHandler>().gameObject.SendMessage(what == "point" ? "OnPress_RegionPointArea" : "OnPress_EventPointArea",
            button.gameObject, SendMessageOptions.DontRequireReceiver);
        EnginePlayer.RunFrame();    // the finger lifts
        return "";
    }

    /// <summary>Whether a point the camera gives (WorldToScreenPoint) falls on the screen.</summary>
    static bool OnScreen(Vector3 at)
    {
        return at.x >= 0f && at.x < UnityEngine.Screen.width && at.y >= 0f && at.y < UnityEngine.Screen.height;
    }

    // ---- typing ----------------------------------------------------------------------------------------

    /// <summary>`type Component.field [text]`: the text goes into the UIInput the field holds, which then submits.</summary>
    public static string Type(string target, string text)
    {
        EnginePlayer.RunStarts();     // as before a click
        int dot = target.LastIndexOf('.');
        Type type = dot > 0 ? FindComponentType(target.Substring(0, dot)) : null;
        Component comp = type == null ? null : FindComponent(type);
        if (comp == null) return "type: no " + target + " in the scene\n";
        string err;
        GameObject go = FieldObject(comp, target.Substring(dot + 1), out err);
        if (go == null) return "type: " + err + "\n";
        UIInput input = go.GetComponent<UIInput>();
        if (input == null) return "type: " + target + " is not a text field\n";
        if (!go.activeInHierarchy) return "type: " + target + " is not on screen\n";
        string covered = Covered(go, "type");
        if (covered != null) return covered;
        input.selected = true;
        input.value = text;
        input.Submit();
        return "";
    }

    // ---- leaving the app -------------------------------------------------------------------------------

    static bool s_Away;

    static string LeaveOrReturn(bool leave)
    {
        if (leave == s_Away) return leave ? "leave: the app is already in the background\n" : "return: the app is not in the background\n";
        s_Away = leave;
        EnginePlayer.SendApplicationPause(leave);
        if (!leave) EnginePlayer.RunFrame();
        return "";
    }
}
