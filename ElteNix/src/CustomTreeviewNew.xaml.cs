/*
 * Wraps a TreeView under a scrollable header row and gives both the colours of the shared screen
 * layout. The properties expose the inner controls so that callers can fill the header and tree
 * and keep their scrolling aligned. Two handlers keep text boxes inside tree rows usable: one
 * stops unwanted scroll jumps, and one makes the minus key type a minus.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using MelveVik;


namespace ElteNix
{
	/// <summary>
	/// Interaction logic for CustomTreeviewNew.xaml
	/// </summary>
	public partial class CustomTreeviewNew : UserControl
	{
		public CustomTreeviewNew( )
		{
			this.InitializeComponent( );
			this.Titels.Background = PCSchermLayout.ConverteerColorNaarBrush( PCSchermLayout.kleur_tabelkop_achtergrond );
			// The same brush is used for active and inactive selection, so a selected row keeps
			// its colour when the tree loses focus.
			this.Tree.Resources.Add( SystemColors.HighlightBrushKey, PCSchermLayout.ConverteerColorNaarBrush( PCSchermLayout.kleur_tabelrijgeselectie ) );
			this.Tree.Resources.Add( SystemColors.InactiveSelectionHighlightBrushKey, PCSchermLayout.ConverteerColorNaarBrush( PCSchermLayout.kleur_tabelrijgeselectie ) );
		}

		public TreeView Treeview
		{
			get
			{
				return this.Tree;
			}
		}

		public StackPanel Header
		{
			get { return this.Titels; }
		}

		public ScrollViewer HeaderViewer
		{
			get { return this.HeaderScrollViewer; }
		}

		public ScrollViewer TreeViewer
		{
			get { return this.TreeScrollViewer; }
		}


		public void TreeViewItem_RequestBringIntoView( object sender, RequestBringIntoViewEventArgs e )
		{
			// Only a TextBox may pull itself into view; other elements, such as whole rows, do not
			// make the tree scroll when they receive focus.
			if ( !( e.Source is TextBox ) )
			{
				e.Handled = true;// stop you-must-have-focus-to-enter-text behavior
			}
		}

		private void Tree_PreviewKeyDown( object sender, KeyEventArgs e )
		{
			var textbox = e.OriginalSource as TextBox;
			if ( textbox != null )
			{
				// TreeViewItem uses the Subtract key to collapse, so the key is marked handled and
				// the minus is put in by hand. It replaces the selection: text "123" with
				// selection start 1 and length 1 becomes "1-3", with the caret at 2.
				if ( e.Key == Key.Subtract && Keyboard.Modifiers == ModifierKeys.None )
				{
					e.Handled = true;

					var oldStr = textbox.Text;
					var oldSelStart = textbox.SelectionStart;
					var oldSelLen = textbox.SelectionLength;

					textbox.Text = String.Format( "{0}-{1}", oldStr.Substring( 0, oldSelStart ), oldStr.Substring( oldSelStart + oldSelLen ) );
					textbox.SelectionStart = oldSelStart + 1;
				}
			}
		}
	}

}
