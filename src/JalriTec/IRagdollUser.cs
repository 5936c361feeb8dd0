namespace JalriTec
{
    /// <summary>
    /// Interface to implement to allow a character to use the RagdollManager
    /// </summary>
    public interface IRagdollUser
    {
        /// <summary>
        /// Get the common manager for preparing ragdoll
        /// </summary>
        RagdollManager RagdollManager { get; }

        /// <summary>
        /// Use the bound of the skinned mesh
        /// </summary>
        UnityEngine.Bounds Bound { get; }

        /// <summary>
        /// Start hit reaction on a given body part
        /// </summary>
        /// <param name="hitParts">Which part is hit</param>
        /// <param name="hitForce">The overall hit force, let the imlemented character class to decide how to use it</param>
        void StartHitReaction(int[] hitParts, UnityEngine.Vector3 hitForce);

        /// <summary>
        /// Start ragdoll
        /// </summary>
        /// <param name="bodyParts">Which part to apply individual force</param>
        /// <param name="bodyPartForce">Individual force for given body parts</param>
        /// <param name="overallForce">Overall velocity for ragdoll</param>
        void StartRagdoll(int[] bodyParts, UnityEngine.Vector3 bodyPartForce, UnityEngine.Vector3 overallForce);

        /// <summary>
        /// Ignore hit so no more hit reaction, if ragdoll already started, no hit reaction won't stop ragdoll
        /// </summary>
        bool IgnoreHit { get; set; }
    }
}
