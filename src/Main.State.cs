public partial class Main
{
    private ScriptSettings IniSettings;
    /// <summary>
    /// The tests expect J and K by default, with [Controls] Hostage in the ini replacing J.
    /// </summary>
    private Keys HostageKey;
    private Keys KillHostageKey;
    private Ped Hostage;
    private bool HasHostage;
}
