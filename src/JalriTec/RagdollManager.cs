namespace JalriTec
{
    /// <summary>
    /// The common manager that prepares a character's ragdoll
    /// </summary>
    public class RagdollManager
    {
    }
}
