// Drives Main from the console: adds the player and one ped per "x,y" argument, then turns each
// input line into a key press (name matched case-insensitively) and a tick, printing every ped's
// state.
World.Peds.Add(Game.Player.Character);

foreach (string arg in args)
{
    string[] xy = arg.Split(',');
    World.Peds.Add(new() { Position = new(float.Parse(xy[0]), float.Parse(xy[1]), 0) });
}

Script script = new Main();

for (string key; (key = Console.ReadLine()) != null;)
{
    script.RaiseKeyDown((Keys)Enum.Parse(typeof(Keys), key, true));
    script.RaiseTick();

    foreach (Ped ped in World.Peds)
    {
        Console.WriteLine($"{ped.Position} heading {ped.Heading} frozen {ped.FreezePosition} ammo {ped.Weapons.Current.AmmoInClip} invincible {ped.IsInvincible} persistent {ped.IsPersistent} task {ped.Task.Current}");
    }
}
