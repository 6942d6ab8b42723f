using System.Collections.Generic;

namespace BelvaRix
{
    /// <summary>
    /// A list of child nodes that stamps its own Parent onto every node added through Add, so
    /// children know their parent without extra bookkeeping.
    /// </summary>
    public class TreeNodeList<T> : List<TreeNode<T>>
    {
        //Property = Parent :
        private TreeNode<T> parent;
        /// <summary>
        /// Changing Parent afterwards does not update nodes already in the list; they keep the
        /// parent they got when added.
        /// </summary>
        public TreeNode<T> Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        //Constructor :
        public TreeNodeList(TreeNode<T> parentNode)
        {
            //Set the list's parent node :
            this.Parent = parentNode;
        }

        //Override Add Method :
        public new TreeNode<T> Add(TreeNode<T> Node)
        {
            //Add the node :
            base.Add(Node);

            //Set the Parent on the Node :
            Node.Parent = this.Parent;

            //Return the Node :
            return Node;
        }
        //Overload Add Method
        public TreeNode<T> Add(T Value)
        {
            //Return the call to the base Add Method :
            return this.Add(new TreeNode<T>(Value));
        }

        //ToString override :
        public override string ToString()
        {
            //Return the list values :
            return "Count=" + this.Count.ToString();
        }
    }
}
