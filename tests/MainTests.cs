/*
 * Runs Main against the stubbed world, with one ped a metre from the player, and checks the
 * player's freeze and heading plus the near ped's invincibility, persistence and task. Console
 * output is captured so tests can find printed native calls and Euphoria messages. Main is built
 * on the first Press, after the test has set up the world or the working directory.
 */
using Xunit;

public class MainTests
{
    /// <summary>
    /// Press output with no hostage held: player unfrozen at heading 0, near ped neither invincible
    /// nor persistent; tests append the expected task.
    /// </summary>
    private const string Released = "False 0 False False ";
    private readonly StringWriter Printed = new();
    private readonly Ped Player = Game.Player.Character = new();
    private readonly Ped Near = new() { Position = new(1, 0, 0) };
    private Script Script;

    public MainTests()
    {
        Console.SetOut(Printed);
        World.Peds.Clear();
        World.Peds.Add(Near);
    }

    private string Press(params Keys[] keys)
    {
        Script ??= new Main();

        foreach (Keys key in keys)
        {
            Script.RaiseKeyDown(key);
            Script.RaiseTick();
        }

        return $"{Player.FreezePosition} {Player.Heading} {Near.IsInvincible} {Near.IsPersistent} {Near.Task.Current}";
    }

    [Fact]
    public void HostageKeyTakesTheNearPed()
    {
        Near.Weapons.Current.Hash = WeaponHash.Pistol;

        Assert.Equal("True 0 True True ClearAllImmediately", Press(Keys.J));
        Assert.Contains("REQUEST_NAMED_PTFX_ASSET scr_solomon3", Printed.ToString());
        Assert.Equal("1 Pistol 12 100 100 Unarmed", $"{Script.Interval} {Player.Weapons.Current.Hash} {Player.Weapons.Current.AmmoInClip} {Near.Health} {Near.Armor} {Near.Weapons.Current.Hash}");
    }

    [Theory, InlineData(0), InlineData(1), InlineData(2)]
    public void HoldEndsByItself(int end)
    {
        Press(Keys.J);
        Player.Position = new(10, 0, 0);
        Player.Heading = 90;
        Press(Keys.None);
        // From x 10 at heading 90, ForwardVector is (-1, 0, 0), so the hostage is expected 0.35
        // ahead and 1 lower, with the player's heading.
        Assert.Equal("(9.65, 0, -1) 90", $"{Near.Position} {Near.Heading}");

        Player.IsDead = end == 0;
        Player.IsRagdoll = end == 1;
        Near.IsRagdoll = end == 2;
        // Any one of these three conditions must release the hostage, who then flees.
        Assert.Equal("False 90 False False ReactAndFlee", Press(Keys.None));
    }

    [Fact]
    public void QAndETurn()
    {
        Press(Keys.J, Keys.Q, Keys.E, Keys.E);

        // Q then E twice nets -5, so Q adds 5 and E takes 5 from the heading.
        Assert.Equal(-5, Player.Heading);
    }

    [Fact]
    public void HostageKeyAgainShoves()
    {
        Assert.Equal(Released + "ReactAndFlee", Press(Keys.J, Keys.J));
        Assert.Contains("BraceForImpact", Printed.ToString());
    }

    [Fact]
    public void KillKeyShootsTheHostage()
    {
        Assert.Equal(Released + "ClearAllImmediately", Press(Keys.J, Keys.K));
        // The hostage sits 0.35 ahead of the player and 1 lower, and the stub's bone is 0.7 above
        // that, giving (0, 0.35, -0.3).
        Assert.Contains("SHOOTS_AT_COORD GTA.Ped 0 0.35 -0.3", Printed.ToString());
    }

    [Theory, InlineData(0), InlineData(1), InlineData(2), InlineData(3)]
    public void OnlyANearLiveHumanOnFootIsTaken(int not)
    {
        Near.IsDead = not == 0;
        Near.IsHuman = not != 1;
        Near.InVehicle = not == 2;
        Near.Position = new(not == 3 ? 4 : 1, 0, 0);

        Assert.Equal(Released, Press(Keys.J, Keys.K, Keys.Q, Keys.E, Keys.E));
    }

    [Fact]
    public void IniKeyReplacesTheDefault()
    {
        Directory.CreateDirectory("ini/scripts");
        File.WriteAllText("ini/scripts/HostageHumanShield.ini", "[Controls]\nHostage = H\n");
        // Main is created here, so it reads the ini under this folder and J stops working; after
        // the folder is restored, the same Main still answers to H.
        Directory.SetCurrentDirectory("ini");
        Assert.Equal(Released, Press(Keys.J));
        Directory.SetCurrentDirectory("..");

        Assert.Equal(Released + "ClearAllImmediately", Press(Keys.H, Keys.K));
    }
}
