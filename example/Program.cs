// The start: does the Unity player's part. It registers the scenes, loads the one named on the
// command line and runs the typed commands, one a line, until the input ends.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds only the read loop; each command line goes through Commands.Run, which does its own echo,
/// error handling and frame end.
/// </summary>
public static class Program
{
    /// <summary>
    /// Register must run before Load, because Load takes one of the registered names. The loop ends
    /// when ReadLine returns null at the end of input.
    /// </summary>
    public static void Main(string[] args)
    {
        Scenes.Register();
        // Arguments are joined again with single spaces, so 8 - GamePlay arrives as three words
        // and becomes "8 - GamePlay".
        Host.Load(args.Length > 0 ? string.Join(" ", args) : "1 - Splash");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Commands.Run(line);
        }
    }
}

public static class Commands
{
    public static void Run(string line)
    {
        line = line.Trim();
        // Blank lines and lines starting with # return before the echo and before EndFrame, so
        // they end no frame.
        if (line == "" || line.StartsWith("#")) return;
        Host.Print("> " + line);
        // The verb is words[0]. rest keeps everything after it, inner spaces included, so "click
        // Play Button" passes "Play Button" whole. Verbs that read words[1] and words[2] need
        // names without spaces.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string rest = line.Substring(words[0].Length).Trim();
        // Missing words, bad numbers and missing objects or components all throw here. Each is
        // printed as the exception's type and message, so a bad line does not stop the read loop.
        try
        {
            switch (words[0])
            {
                case "click": Click(rest); break;
                case "slide": Find(words[1]).GetComponent<Slider>().value = Number(words[2]); break;
                case "wait": Host.Run(Number(rest)); break;
                // Calls OnTriggerEnter on the first object with the second object's Collider, as
                // if the second had entered it.
                case "enter": Find(words[1]).SendMessage("OnTriggerEnter", Find(words[2]).GetComponent<Collider>()); break;
                case "event": Find(words[1]).SendMessage(words[2]); break;
                case "bump": Find(words[1]).SendMessage("OnCollisionEnter", new Collision { collider = Find(words[2]).GetComponent<Collider>() }); break;
                // The cast truncates, so "shoot X 12.9" deals 12.
                case "shoot": Shoot(Find(words[1]), (int)Number(words[2])); break;
                case "load": Host.Load(rest); break;
                case "show": foreach (GameObject root in Host.Roots) Show(root, ""); break;
                default: Host.Print("unknown command: " + words[0]); break;
            }
        }
        catch (Exception e)
        {
            Host.Print(e.GetType().Name + ": " + e.Message);
        }
        // Runs after every non-blank command, including unknown verbs and commands that threw.
        Host.EndFrame();
    }

    /// <summary>
    /// Invariant culture reads "0.5" with a dot as the decimal point on any machine locale.
    /// </summary>
    static float Number(string text)
    {
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// GameObject.Find sees only active objects, so a panel built inactive must be shown before a
    /// command can name it.
    /// </summary>
    static GameObject Find(string name)
    {
        GameObject go = GameObject.Find(name);
        if (go == null) throw new ArgumentException("no active object " + name);
        return go;
    }

    /// <summary>
    /// A button that is not interactable, or whose component is disabled, is reported and not
    /// invoked.
    /// </summary>
    static void Click(string name)
    {
        Button button = Find(name).GetComponent<Button>();
        if (button == null) throw new ArgumentException(name + " is not a button");
        if (button.IsInteractable() && button.enabled) button.onClick.Invoke();
        else Host.Print(name + " can't be tapped");
    }

    /// <summary>
    /// A throwaway Bullet carries the damage and a shoot origin into the target's OnHit, with the
    /// hit point at the target's own position. The bullet is destroyed afterwards.
    /// </summary>
    static void Shoot(GameObject target, int damage)
    {
        AS_BulletHiter hiter = target.GetComponent<AS_BulletHiter>();
        if (hiter == null) throw new ArgumentException(target.name + " is not a target");
        AS_Bullet bullet = new GameObject("Bullet").AddComponent<AS_Bullet>();
        bullet.Damage = damage;
        Camera camera = Camera.main;
        // With no main camera the shot starts at the world origin. In the gameplay scene the main
        // camera sits at (0, 2, -20).
        bullet.pointShoot = camera ? camera.transform.position : Vector3.zero;
        hiter.OnHit(new RaycastHit { point = target.transform.position }, bullet);
        UnityEngine.Object.Destroy(bullet.gameObject);
    }

    /// <summary>
    /// Walks the tree depth first. An inactive object returns at once, which drops its whole
    /// subtree, and each level of children adds two spaces of indent.
    /// </summary>
    static void Show(GameObject go, string indent)
    {
        if (!go.activeInHierarchy) return;
        string line = indent + go.name;
        if (go.tag != "Untagged") line += " #" + go.tag;
        Transform t = go.transform;
        if (t.localPosition != Vector3.zero) line += " pos=" + t.localPosition;
        if (t.localEulerAngles != Vector3.zero) line += " rot=" + t.localEulerAngles;
        if (t.localScale != Vector3.one) line += " scale=" + t.localScale;
        // Each component adds at most one suffix. An Animator lists its bools as key=value, then
        // its triggers, then its state, and null entries are dropped.
        foreach (Component c in go.GetComponents<Component>())
        {
            if (c is Text text) line += " \"" + text.text + "\"" + (text.color != Color.white ? " " + text.color : "");
            else if (c is Slider slider) line += " slider=" + slider.value + "/" + slider.maxValue;
            else if (c is Button button) line += button.IsInteractable() ? " [tap]" : " [locked]";
            else if (c is Image image) line += " image=" + (image.sprite ? image.sprite.name : "none") + (image.enabled ? "" : " (hidden)");
            else if (c is Animator anim)
                line += " anim{" + string.Join(" ", anim.bools.Select(b => b.Key + "=" + b.Value).Concat(anim.triggers).Concat(new[] { anim.state }).Where(s => s != null)) + "}";
            else if (c is AudioSource audio && audio.isPlaying) line += " (sound playing)";
            else if (c is Camera camera) line += camera.enabled ? " camera fov=" + camera.fieldOfView : " camera off";
            else if (c is CanvasGroup group) line += " alpha=" + group.alpha;
        }
        Host.Print(line);
        for (int i = 0; i < t.childCount; i++) Show(t.GetChild(i).gameObject, indent + "  ");
    }
}
