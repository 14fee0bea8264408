/*
 * A minimal named tree node that holds an ordered list of children. The children come from the
 * constructor, and SetChild can place a child at any index, growing the list with null slots as
 * needed.
 */
using System.Collections.Generic;
using System.Linq;

namespace Telbetor
{
    /// <summary>
    /// Base class for very simple tree stucture
    /// </summary>
    public class TreeNode : ITreeNode
    {

        //------ protected fields -------
        protected string m_Name;

        protected List<ITreeNode> m_ChildNodeList = new List<ITreeNode>();

        //------ public methods ------
        public TreeNode(ITreeNode[] childNodes, string nodeName)
        {
            if (childNodes != null)
            {
                m_ChildNodeList.AddRange(childNodes);
            }
            m_Name = nodeName;
        }

        public void SetChild(int index, ITreeNode childNode)
        {
            // Pads with nulls up to the index, e.g. with Count 2 and index 4, nulls are added at
            // 2, 3 and 4, then slot 4 is set and slot 3 stays null.
            for (int i = (int)m_ChildNodeList.Count; i <= index; i++)
            {
                m_ChildNodeList.Add(null);
            }

            m_ChildNodeList[index] = childNode;
        }
        #region ITreeNode Members

        public ITreeNode[] ChildNodes
        {
            get 
            {
                // With no children the result is null, not an empty array; otherwise it is a new
                // array, so changing it does not change the list.
                if (m_ChildNodeList.Count > 0)
                {
                    return m_ChildNodeList.ToArray();
                }
                return null;
            }
        }

        public string Name
        {
            get
            {
                return m_Name;
            }
        }
        #endregion

    }
}
