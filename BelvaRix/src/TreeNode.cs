// BelvaRix's own TreeNode<T>, written from its only caller, TreeNodeList<T>.
namespace BelvaRix
{
    public class TreeNode<T>
    {
        public TreeNode(T value)
        {
            Value = value;
        }

        public T Value { get; set; }

        public TreeNode<T> Parent { get; set; }
    }
}
