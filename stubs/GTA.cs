// Stand-in for GTA V and ScriptHookVDotNet 2: the host sets the world, animations are printed.
using GTA.Math;
using IniParser;
using IniParser.Model;
using static System.Math;

namespace GTA;

public enum WeaponHash { Unarmed, Pistol }

public enum Bone { SKEL_Head }

public class Script
{
    public event EventHandler Tick;
    public event KeyEventHandler KeyDown;
    public int Interval;

    public static void Wait(int ms) => Thread.Sleep(ms);

    public void RaiseTick() => Tick(this, EventArgs.Empty);

    public void RaiseKeyDown(Keys key) => KeyDown(this, new KeyEventArgs(key));
}

public class ScriptSettings
{
    private IniData Data = new();

    public static ScriptSettings Load(string path)
    {
        path = path.Replace('\\', '/');
        return File.Exists(path) ? new() { Data = new FileIniDataParser().ReadFile(path) } : new();
    }

    public T GetValue<T>(string section, string name, T defaultValue)
    {
        string value = Data[section]?[name];
        return value == null ? defaultValue : (T)System.ComponentModel.TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(value);
    }
}

public class Player
{
    public Ped Character = new();
}

public static class Game
{
    public static Player Player = new();
}

public static class World
{
    public static List<Ped> Peds = new();

    public static Ped[] GetNearbyPeds(Ped ped, float radius) => Peds.Where(p =>
    {
        Vector3 d = p.Position + ped.Position * -1;
        return p != ped && d.X * d.X + d.Y * d.Y + d.Z * d.Z <= radius * radius;
    }).ToArray();
}

public class Ped
{
    public Vector3 Position;
    public float Heading;
    public bool IsDead, IsHuman = true, IsRagdoll, InVehicle, FreezePosition, IsInvincible, IsPersistent, AlwaysKeepTask;
    public int Health, Armor;
    public Tasks Task = new();
    public WeaponCollection Weapons = new();
    public Euphoria Euphoria = new();

    public bool IsAlive => !IsDead;

    public Vector3 ForwardVector => new((float)-Sin(Heading * PI / 180), (float)Cos(Heading * PI / 180), 0);

    public bool IsInVehicle() => InVehicle;

    public void MarkAsNoLongerNeeded() => IsPersistent = false;

    /// <summary>
    /// Only prints the force, where the game pushes the ped.
    /// </summary>
    public void ApplyForce(Vector3 force) => Console.WriteLine("ApplyForce " + force);

    /// <summary>
    /// Gives 0.7 above Position whatever the bone, unlike the game, which returns the bone's real
    /// position.
    /// </summary>
    public Vector3 GetBoneCoord(Bone bone) => Position + new Vector3(0, 0, 0.7f);
}

public class Tasks
{
    public string Current;

    public void ClearAll() => Current = "ClearAll";

    public void ClearAllImmediately() => Current = "ClearAllImmediately";

    public void ReactAndFlee(Ped ped) => Current = "ReactAndFlee";
}

public class WeaponCollection
{
    public Weapon Current = new();

    /// <summary>
    /// Ignores the ammo and both flags and always makes the weapon current, where the game honours
    /// them.
    /// </summary>
    public void Give(WeaponHash hash, int ammo, bool equipNow, bool isAmmoLoaded) => Current = new() { Hash = hash };

    public void RemoveAll() => Current = new();
}

public class Weapon
{
    public WeaponHash Hash;
    public int AmmoInClip;
}

public class Euphoria
{
    public BraceForImpact BraceForImpact = new();
}

public class BraceForImpact
{
    public void Start(int duration) => Console.WriteLine("BraceForImpact " + duration);
}
