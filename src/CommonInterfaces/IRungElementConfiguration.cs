namespace CommonInterfaces
{
    // NOTE: be careful, cz by default all interface members are 'public abstract'
    /// <summary>
    /// interface for configuration of rung elements
    /// </summary>
    public interface IRungElementConfiguration
    {
        /// <summary>
        /// deep clone other configuration data into current object
        /// </summary>
        IRungElementConfiguration DeepClone();
    }
}
