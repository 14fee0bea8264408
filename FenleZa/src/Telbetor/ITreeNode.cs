namespace Telbetor
{
    /// <summary>
    /// Tree node abstraction.
    /// </summary>
    public interface ITreeNode
    {
        /// <summary>
        /// Children of this node; how leaves are shown is up to the implementation.
        /// </summary>
        ITreeNode[] ChildNodes { get; }
    }
}
