// Replacement for the CodersLab multi-select TreeView (not served): a WinForms TreeView whose
// SelectedNodes holds several nodes. Click selects one node, Ctrl+click adds or removes one,
// Shift+click takes the visible range from the last clicked node; selected nodes are painted in
// SelectionBackColor and every change raises SelectionsChanged.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CodersLab.Windows.Controls
{
	public enum TreeViewSelectionMode { SingleSelect, MultiSelect }

	/// <summary>
	/// The selected nodes in selection order. Enumerating takes a copy, so a node may be removed
	/// inside a foreach over the collection.
	/// </summary>
	public class NodesCollection : IEnumerable
	{
		private readonly List<TreeNode> nodes = new List<TreeNode>();
		private readonly TreeView treeView;

		internal NodesCollection(TreeView treeView)
		{
			this.treeView = treeView;
		}

		public int Count
		{
			get { return nodes.Count; }
		}

		public TreeNode this[int index]
		{
			get { return nodes[index]; }
		}

		public void Add(TreeNode node)
		{
			if (node == null || nodes.Contains(node))
				return;
			nodes.Add(node);
			treeView.Gewijzigd(node, true);
		}

		public void Remove(TreeNode node)
		{
			if (nodes.Remove(node))
				treeView.Gewijzigd(node, false);
		}

		public void Clear()
		{
			foreach (TreeNode node in nodes.ToArray())
				Remove(node);
		}

		internal bool Bevat(TreeNode node)
		{
			return nodes.Contains(node);
		}

		public IEnumerator GetEnumerator()
		{
			return nodes.ToArray().GetEnumerator();
		}
	}

	public class TreeView : System.Windows.Forms.TreeView
	{
		private TreeNode anker;
		private TreeNode wachtendeKlik;
		private int stil;

		public TreeView()
		{
			SelectedNodes = new NodesCollection(this);
			SelectionBackColor = SystemColors.Highlight;
		}

		public TreeViewSelectionMode SelectionMode { get; set; }
		public Color SelectionBackColor { get; set; }
		public NodesCollection SelectedNodes { get; private set; }

		public event EventHandler SelectionsChanged;

		internal void Gewijzigd(TreeNode node, bool geselecteerd)
		{
			node.BackColor = geselecteerd ? SelectionBackColor : Color.Empty;
			node.ForeColor = geselecteerd ? SystemColors.HighlightText : Color.Empty;
			if (stil == 0 && SelectionsChanged != null)
				SelectionsChanged(this, EventArgs.Empty);
		}

		/// <summary>Changes the selection as one step, with one SelectionsChanged at the end.</summary>
		private void Selecteer(IEnumerable<TreeNode> nieuw)
		{
			stil++;
			try
			{
				SelectedNodes.Clear();
				foreach (TreeNode node in nieuw)
					SelectedNodes.Add(node);
			}
			finally
			{
				stil--;
			}
			if (SelectionsChanged != null)
				SelectionsChanged(this, EventArgs.Empty);
		}

		protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
		{
			// Mouse selection is done in OnMouseDown; the tree's own single selection would fight it.
			if (SelectionMode == TreeViewSelectionMode.MultiSelect && e.Action == TreeViewAction.ByMouse)
				e.Cancel = true;
			base.OnBeforeSelect(e);
		}

		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			base.OnAfterSelect(e);
			if (e.Node != null && !(SelectedNodes.Count == 1 && SelectedNodes.Bevat(e.Node)))
			{
				anker = e.Node;
				Selecteer(new[] { e.Node });
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			TreeNode node = GetNodeAt(e.Location);
			wachtendeKlik = null;

			if (node != null && SelectionMode == TreeViewSelectionMode.MultiSelect && node.Bounds.Contains(e.Location))
			{
				if ((ModifierKeys & Keys.Control) != 0)
				{
					if (SelectedNodes.Bevat(node))
						SelectedNodes.Remove(node);
					else
						SelectedNodes.Add(node);
					anker = node;
				}
				else if ((ModifierKeys & Keys.Shift) != 0 && anker != null && anker.TreeView == this)
				{
					Selecteer(Bereik(anker, node));
				}
				else if (SelectedNodes.Bevat(node) && (e.Button == MouseButtons.Right || SelectedNodes.Count > 1))
				{
					// Keeps a multiple selection for a drag or a context menu; a plain click on it
					// narrows the selection on mouse up.
					wachtendeKlik = e.Button == MouseButtons.Left ? node : null;
				}
				else
				{
					anker = node;
					Selecteer(new[] { node });
				}
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (wachtendeKlik != null && GetNodeAt(e.Location) == wachtendeKlik)
			{
				anker = wachtendeKlik;
				Selecteer(new[] { wachtendeKlik });
			}
			wachtendeKlik = null;
			base.OnMouseUp(e);
		}

		protected override void OnItemDrag(ItemDragEventArgs e)
		{
			wachtendeKlik = null;
			base.OnItemDrag(e);
		}

		/// <summary>The visible nodes from one node to the other, in either direction.</summary>
		private IEnumerable<TreeNode> Bereik(TreeNode van, TreeNode tot)
		{
			List<TreeNode> bereik = new List<TreeNode>();
			bool binnen = false;
			for (TreeNode node = Nodes.Count > 0 ? Nodes[0] : null; node != null; node = node.NextVisibleNode)
			{
				bool rand = node == van || node == tot;
				if (rand || binnen)
					bereik.Add(node);
				if (rand && (binnen || van == tot))
					break;
				if (rand)
					binnen = true;
			}
			return bereik;
		}
	}
}
