// Stand-in for the iTween library: MoveTo, RotateTo and ScaleTo over time (linear), with loops and oncomplete.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutBack }
    public enum LoopType { none, loop, pingPong }

    string kind;
    Hashtable args;
    Vector3 from, to;
    float time, elapsed;
    bool local, backward;
    LoopType loop;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }

    static void Launch(GameObject target, string kind, Hashtable args)
    {
        foreach (iTween old in target.components.OfType<iTween>().Where(t => t.kind == kind).ToList())
        {
            old.enabled = false;
            Destroy(old);
        }
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
        // Ease type and delay are never read, so tweens start at once and run linearly, unlike
        // iTween, which waits out any delay and eases (easeOutExpo by default).
        tween.local = args["islocal"] is bool b && b;
        tween.time = args["time"] == null ? 1f : Convert.ToSingle(args["time"]);
        object loopType = args["looptype"];
        tween.loop = loopType == null ? LoopType.none : (LoopType)Enum.Parse(typeof(LoopType), loopType.ToString(), true);
        tween.from = tween.Value;
        Vector3 to = tween.from;
        if (args["x"] != null) to.x = Convert.ToSingle(args["x"]);
        if (args["y"] != null) to.y = Convert.ToSingle(args["y"]);
        if (args["z"] != null) to.z = Convert.ToSingle(args["z"]);
        tween.to = to;
    }

    Vector3 Value
    {
        get
        {
            if (kind == "scale") return transform.localScale;
            if (kind == "rotate") return local ? transform.localEulerAngles : transform.eulerAngles;
            return local ? transform.localPosition : transform.position;
        }
        set
        {
            if (kind == "scale") transform.localScale = value;
            else if (kind == "rotate") { if (local) transform.localEulerAngles = value; else transform.eulerAngles = value; }
            else if (local) transform.localPosition = value;
            else transform.position = value;
        }
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float t = time <= 0f ? 1f : Mathf.Clamp(elapsed / time, 0f, 1f);
        Vector3 a = backward ? to : from, b = backward ? from : to;
        Value = new Vector3(Mathf.Lerp(a.x, b.x, t), Mathf.Lerp(a.y, b.y, t), Mathf.Lerp(a.z, b.z, t));
        if (elapsed < time) return;
        if (loop != LoopType.none)
        {
            elapsed -= time;
            if (loop == LoopType.pingPong) backward = !backward;
            return;
        }
        enabled = false;
        Destroy(this);
        // The oncompleteparams argument is not passed on here, unlike iTween, which hands it to
        // the oncomplete method.
        if (args["oncomplete"] != null)
            (args["oncompletetarget"] as GameObject ?? gameObject).SendMessage((string)args["oncomplete"]);
    }
}
