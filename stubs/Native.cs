// Stand-in for ScriptHookVDotNet 2's natives: each call is printed.
namespace GTA.Native;

public enum Hash
{
    REQUEST_ANIM_DICT, REQUEST_NAMED_PTFX_ASSET, IS_PLAYER_BEING_ARRESTED, TASK_PLAY_ANIM,
    SET_PED_SHOOTS_AT_COORD, USE_PARTICLE_FX_ASSET, START_PARTICLE_FX_NON_LOOPED_AT_COORD
}

public static class Function
{
    public static void Call(Hash hash, params object[] args) => Console.WriteLine(hash + " " + string.Join(" ", args));

    public static T Call<T>(Hash hash, params object[] args)
    {
        Call(hash, args);
        // Gives default, where the game returns the native's result.
        return default;
    }
}
