/*
 * Builds a tree row for a data-container model and loads its child rows lazily, the first time the
 * row is expanded. Each row is linked to the consolidation row at the same position, and expanding
 * or collapsing it does the same to that row. The static
 * ValbeVel.DataUtilities.ExpandDataContainer flag switches from 0 to 1 while an expand is under
 * way and back to 0 at the end.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ElteNix
{
	public class DataContainerTreeViewItem : TreeViewItem
	{
		private const int TEXTBOX_SIZE = 90;
		private const int TEXTBOX_SIZE_80 = 80;
		private Thickness TEXTBOX_MARGIN = new Thickness( 0, 0, 15, 2 );

		private string _label;
		private string _weergavenaam;
		private Label lblWeergavenaam;

        public string Label
		{
			get { return _label; }
			set { _label = value; }
		}

        public string Weergavenaam
		{
			get { return _weergavenaam; }
			set
			{
				_weergavenaam = value;
				if ( lblWeergavenaam != null )
				{
					lblWeergavenaam.Content = _weergavenaam;
				}
			}
		}


        public ValbeVel.DatacontainerKoppelingen Koppelingen { get; set; }

        public DataContainerTreeviewViewModel Model { get; private set; }

		public ConsolidatieTreeViewItem ConsolidatieItem { get; private set; }



		public DataContainerTreeViewItem( DataContainerTreeviewViewModel model, ConsolidatieTreeViewItem consolidatieitem, ValbeVel.DatacontainerKoppelingen koppelingen )
		{
			Model = model;
			Label = model.Label;
			// This runs before InitializeComponent, while the label does not yet exist, so only
			// the field is set; InitializeComponent copies it into the label.
			Weergavenaam = model.Weergavennaam;
			ConsolidatieItem = consolidatieitem;
			Koppelingen = koppelingen;


			HorizontalContentAlignment = HorizontalAlignment.Left;
			VerticalContentAlignment = VerticalAlignment.Center;


			InitializeComponent();


			if ( Model.Children != null && Model.Children.Count > 0 )
			{
				// The empty placeholder makes the row show an expander before its real children
				// are built.
				AddChild( new TreeViewItem() );
			}

			KeyboardNavigation.SetTabNavigation( this, KeyboardNavigationMode.Continue );

			this.Expanded += DataContainertTreeviewItem_Expanded;
			this.Collapsed += DataContainerTreeViewItem_Collapsed;

		}

		private void DataContainertTreeviewItem_Expanded( object sender, RoutedEventArgs e )
		{
			if ( ValbeVel.DataUtilities.ExpandDataContainer == 0 )
			{
				ValbeVel.DataUtilities.ExpandDataContainer = 1;
			}

			// als de consolidatie regel is gecollapsed, expand deze eerst.
			// Hierdoor worden de datacontainer items weer automatisch aangemaakt.
			if ( ValbeVel.DataUtilities.ExpandDataContainer == 1 )
			{
				ConsolidatieItem.IsExpanded = true;
			}

			if ( Model != null )
			{
				if ( Model.Children != null && Model.Children.Count > 0 )
				{
					if ( this.Items != null && this.Items.Count > 0 )
					{
						//clear placeholder item
						if ( !( this.Items[ 0 ] is DataContainerTreeViewItem ) )
						{
							this.Items.Clear();

							// Children are paired with the consolidation item's children by index,
							// so both trees must list them in the same order. Setting
							// DataContainerItem gives the consolidation child a link back to its
							// row.
							foreach ( DataContainerTreeviewViewModel child in Model.Children )
							{
								int idx = Model.Children.IndexOf( child );
								ConsolidatieTreeViewItem consolidatieChild = ConsolidatieItem.Items[ idx ] as ConsolidatieTreeViewItem;
								consolidatieChild.Margin = new Thickness( -19, 0, 0, 0 );


								DataContainerTreeViewItem childItem = new DataContainerTreeViewItem( child, consolidatieChild, Koppelingen );
								AddChild( childItem );
								consolidatieChild.DataContainerItem = childItem;
							}
						}
					}
				}
			}

			IsSelected = true;
			e.Handled = true;


			if ( ValbeVel.DataUtilities.ExpandDataContainer == 1 )
			{
				ValbeVel.DataUtilities.ExpandDataContainer = 0;
			}
		}

		private void DataContainerTreeViewItem_Collapsed( object sender, RoutedEventArgs e )
		{
			ConsolidatieItem.IsExpanded = false;

			IsSelected = true;
			e.Handled = true;
		}


		/// <summary>
		/// Builds the header as a horizontal panel holding a 370-wide label that is not a tab stop,
		/// with a row height of 40 and vertically centred controls.
		/// </summary>
		private void InitializeComponent()
		{
			StackPanel AppItem = new StackPanel();
			AppItem.Orientation = Orientation.Horizontal;


			lblWeergavenaam = new Label();
			lblWeergavenaam.Content = Weergavenaam;
			lblWeergavenaam.Width = 450 - 80;
			lblWeergavenaam.IsTabStop = false;
			AppItem.Children.Add( lblWeergavenaam );


			Header = AppItem; AppItem.Height = 40;

			foreach ( object child in AppItem.Children )
			{
				var control = child as Control;
				if ( control != null )
				{
					control.VerticalAlignment = System.Windows.VerticalAlignment.Center;
				}
			}
		}
	}
}
