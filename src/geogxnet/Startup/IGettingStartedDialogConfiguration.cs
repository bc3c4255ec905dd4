namespace Ixritra.GX.Startup
{
    /// <summary>
    /// The Getting Started configuration interface.
    /// </summary>
    public interface IGettingStartedDialogConfiguration
    {
        /// <summary>
        /// Gets URL of Support Resources
        /// </summary>
        string SupportResourcesLinkUrl { get; }

        /// <summary>
        /// Gets URL of eLearning
        /// </summary>
        string ELearningLinkUrl { get; }
    }
}
