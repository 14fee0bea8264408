using Telbetor;

namespace FenleZa
{
    /// <summary>
    /// TreeNode with possiblity to activate/dactivate visible in tree control
    /// </summary>
    public class ActivableTreeNode : TreeNode
    {
        //------ protected fileds ------
        protected bool m_Active = true;

        /// <summary>
        /// Child nodes and name are passed through unchanged.
        /// </summary>
        public ActivableTreeNode(ITreeNode[] childNodes, string nodeName) : base(childNodes, nodeName)
        { }
        public bool Active
        {
            get 
            {
                return m_Active;
            }
            set 
            {
                m_Active = value; 
            } 
        }

    }
}
