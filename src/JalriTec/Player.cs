namespace JalriTec
{
    /// <summary>
    /// Difference triggers.
    /// </summary>
    public enum TriggerTypes { Jump, Crouch, None }

    /// <summary>
    /// Parameterless, returnless callback type; any method matching void() fits.
    /// </summary>
    public delegate void VoidFunc();
}
