/*
 * Shows one consolidation row as a WPF tree item. The row holds a before-elimination amount,
 * editable debit and credit elimination boxes, an after-elimination amount, and a read-only box
 * with a checkbox for each subsidiary amount. Children are built lazily: a placeholder child marks
 * that the model has children, and the first expand replaces it with real items. Key presses,
 * focus loss and checkbox changes write into the model and refresh the display up the parent
 * chain. They then recompute the linked counter-item's elimination from the shared flat model list
 * and the Koppelingen map of source id to counter-item id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using BelvaRix;
using ValbeVel;
using System.Windows.Input;

namespace ElteNix
{
	public class ConsolidatieTreeViewItem : TreeViewItem
	{
		private const int TEXTBOX_SIZE = 90;
		private const int TEXTBOX_SIZE_80 = 80;

		private string _label = null;
		private string _weergavenaam = null;
		private string _muntEenheid = null;
		private bool _isEnabled;
		/// <summary>
		/// GekoppeldeDataContainers maps a source item's model id to its counter-item id, and
		/// several sources may map to the same counter id.
		/// </summary>
		private DatacontainerKoppelingen Koppelingen;

		Label lblWeergavenaam = null;
		Label lblMuntEenheid = null;
		TextBlock txbRuimte = null;
		public TextBox txtNaEliminatie = null;
		TextBox txtVoorEliminatie = null;
		TextBox txtEliminatieDebet = null;
		TextBox txtEliminatieCredit = null;
		List<TextBox> txtDochters = null;
		DataContainerTreeViewItem datacontaineritem;

		/// <summary>
		/// Shared by all text boxes; Thickness is a struct, so each Margin assignment gets its own
		/// copy.
		/// </summary>
		private Thickness TEXTBOX_MARGIN = new Thickness(0, 0, 15, 2);

		/// <summary>
		/// Het label van het item
		/// </summary>
		public string Label
		{
			get
			{
				return this._label;
			}
			set
			{
				this._label = value;
			}
		}

		/// <summary>
		/// De titel van het item volgens het consolidatieplan (i.t.t. de titel in de data als deze is gewijzigd)
		/// </summary>		
		public string Weergavenaam
		{
			get
			{
				return this._weergavenaam;
			}
			set
			{
				this._weergavenaam = value;
				// The constructor sets Weergavenaam before InitializeComponent creates the label,
				// so this check keeps that first call from failing; InitializeComponent then
				// copies the value into the label.
				if (lblWeergavenaam != null)
				{
					this.lblWeergavenaam.Content = this._weergavenaam;
				}
			}
		}

		/// <summary>
		/// De MuntEenheid waarmee het bedrag wordt weergegeven
		/// </summary>
		public string MuntEenheid
		{
			get
			{
				return this._muntEenheid;
			}
			set
			{
				this._muntEenheid = value;
				if (lblMuntEenheid != null)
				{
					this.lblMuntEenheid.Content = this._muntEenheid;
				}
			}
		}

		/// <summary>
		/// Geeft aan of de eliminatievelden van het item bewerkt kunnen worden.
		/// </summary>
		public bool IsEnabled
		{
			get
			{
				return this._isEnabled;
			}
			set
			{
				this._isEnabled = value;
				// Valid only after InitializeComponent, since EnableInput dereferences both
				// elimination text boxes.
				this.EnableInput(value);
			}
		}

		/// <summary>
		/// Het datamodel van dit item
		/// </summary>
		public ConsolidatieTreeviewViewModel Model
		{
			get;
			private set;
		}

		/// <summary>
		/// The same list instance is handed to every child item, so any item can look up any model
		/// in the tree by id.
		/// </summary>
		private List<ConsolidatieTreeviewViewModel> ModelAlsPlatteLijst
		{
			get;
			set;
		}

		public DataContainerTreeViewItem DataContainerItem
		{
			get
			{
				return this.datacontaineritem;
			}
			set
			{
				this.datacontaineritem = value;
			}
		}


		/// <summary>
		/// De constructor. Instantieert een nieuwe treeviewItem voor een consolidatie-item
		/// </summary>
		/// <param name="model">Het datamodel van het item</param>
		public ConsolidatieTreeViewItem(ConsolidatieTreeviewViewModel model, string munteenheid, int aantalPerioden, List<ConsolidatieTreeviewViewModel> modelalsplattelijst, DatacontainerKoppelingen koppelingen)
		{

			// Model must be set before InitializeComponent, which reads its amounts and subsidiary
			// dictionaries.
			this.Model = model;
			this.Label = model.Label;
			this.Weergavenaam = model.Weergavennaam;
			this.MuntEenheid = munteenheid;
			this.ModelAlsPlatteLijst = modelalsplattelijst;
			this.Koppelingen = koppelingen;
			this.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
			this.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;

			//controls aanmaken
			InitializeComponent(aantalPerioden);

			if (Model.Children != null && Model.Children.Count > 0)
			{
				// Placeholder child so the expander arrow appears; the Expanded handler swaps it
				// for real child items.
				this.AddChild(new TreeViewItem());
			}

			System.Windows.Input.KeyboardNavigation.SetTabNavigation(this, System.Windows.Input.KeyboardNavigationMode.Continue);
			this.Expanded += new System.Windows.RoutedEventHandler(ConsolidatieTreeViewItem_Expanded);
			this.Collapsed += new System.Windows.RoutedEventHandler(ConsolidatieTreeViewItem_Collapsed);
			this.KeyUp += new KeyEventHandler(ConsolidatieTreeViewItem_KeyUp);
			this.GotFocus += new RoutedEventHandler(ConsolidatieTreeViewItem_GotFocus);
			this.GotMouseCapture += new MouseEventHandler(ConsolidatieTreeViewItem_GotMouseCapture);

		}

		void ConsolidatieTreeViewItem_GotMouseCapture(object sender, MouseEventArgs e)
		{
			// Selects all text when an elimination box is clicked, so typing replaces the old
			// amount.
			if (e.Source == this.txtEliminatieCredit || e.Source == this.txtEliminatieDebet)
			{
				(e.Source as TextBox).SelectAll();
			}
		}

		void ConsolidatieTreeViewItem_GotFocus(object sender, RoutedEventArgs e)
		{
			if (e.Source == this.txtEliminatieCredit || e.Source == this.txtEliminatieDebet)
			{
				(e.Source as TextBox).SelectAll();
			}
		}
		
		void ConsolidatieTreeViewItem_KeyUp(object sender, KeyEventArgs e)
		{
			// The handler is attached to the item itself and KeyUp bubbles up from its text boxes,
			// so e.Source tells which box was typed in.
			ConsolidatieTreeViewItem item = sender as ConsolidatieTreeViewItem;
			ConsolidatieTreeviewViewModel model = item.Model;
			decimal euros = 0.0m;

			if (e.Source == this.txtEliminatieCredit)
			{
				// Cleared first, so text that fails to parse or gives zero or less leaves the
				// amount null.
				model.EliminatieCredit = null;

				if (TypeHelper.TekstNaarBedrag(this.txtEliminatieCredit.Text, out euros) && euros > 0.0m)
				{
					model.EliminatieCredit = euros;
				}
			}
			else if (e.Source == this.txtEliminatieDebet)
			{
				model.EliminatieDebet = null;

				if (TypeHelper.TekstNaarBedrag(this.txtEliminatieDebet.Text, out euros) && euros > 0.0m)
				{
					model.EliminatieDebet = euros;
				}
			}

			// Passing the source box keeps it from being reformatted while the user is still
			// typing; the other box and the parents are refreshed.
			UpdateBedragWeergave(e.Source);


			//automatisch eliminaties aanpassen
			string tegenrubriekid = "";
			// Only an item registered as a source in Koppelingen yields a counter id; otherwise
			// the empty id makes UpdateAutomatischElimineren return at once.
			if (this.Koppelingen.GekoppeldeDataContainers.ContainsKey(Model.Id))
			{
				tegenrubriekid = this.Koppelingen.GekoppeldeDataContainers[Model.Id];				
			}
			this.UpdateAutomatischElimineren(tegenrubriekid);
		
		}
	
		/// <summary>
		/// Wordt aangeroepen als een item wordt geexpandeerd
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void ConsolidatieTreeViewItem_Expanded(object sender, RoutedEventArgs e)
		{
			// ExpandDataContainer works as a shared flag: this handler claims it by setting 2,
			// mirrors the expand to DataContainerItem, then resets it to 0.
			if (DataUtilities.ExpandDataContainer == 0)
			{
				DataUtilities.ExpandDataContainer = 2;
			}

			//indien model kinderen bevat en de tv item is nog niet geïnitializeerd doe dat nu
			if (Model !=null && Model.Children != null && Model.Children.Count > 0 && this.Items != null && this.Items.Count > 0 && !(Items[0] is ConsolidatieTreeViewItem))
			{
				// A first item that is not a ConsolidatieTreeViewItem means only the placeholder
				// is present, so the children are built just once.
				this.Items.Clear();
				foreach (ConsolidatieTreeviewViewModel child in Model.Children)
				{
					this.AddChild(new ConsolidatieTreeViewItem(child, this.MuntEenheid, 12, ModelAlsPlatteLijst, this.Koppelingen));
				}
			}

			this.IsSelected = true;
			// Expanded bubbles, so marking it handled stops ancestor items from selecting
			// themselves and rerunning this logic.
			e.Handled = true;

			if (DataUtilities.ExpandDataContainer == 2 && this.DataContainerItem != null)
			{
				this.DataContainerItem.IsExpanded = true;
			}

			if (DataUtilities.ExpandDataContainer == 2)
			{
				DataUtilities.ExpandDataContainer = 0;
			}

		}


		/// <summary>
		/// Wordt aangeroepen als het item wordt ingeklapt
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void ConsolidatieTreeViewItem_Collapsed(object sender, RoutedEventArgs e)
		{

			// Collapsing is mirrored to the linked data container item.
			if (this.DataContainerItem != null)
			{
				this.DataContainerItem.IsExpanded = false;
			}
			this.IsSelected = true;

			e.Handled = true;
		}

		void txtEliminatie_LostFocus(object sender, RoutedEventArgs e)
		{


			// A null source reformats both boxes to two decimals once the user leaves a box.
			UpdateBedragWeergave(null);

			string tegenrubriekid = "";

			if (this.Koppelingen.GekoppeldeDataContainers.ContainsKey(Model.Id))
			{
				tegenrubriekid = this.Koppelingen.GekoppeldeDataContainers[Model.Id];
			}

			this.UpdateAutomatischElimineren(tegenrubriekid);

		}

		void txtEliminatie_GotFocus(object sender, RoutedEventArgs e)
		{
			this.IsSelected = true;
		}

		/// <summary>
		/// Builds the header in this order: a spacer, after, debit, credit, before, then one grid
		/// per Model.DochterBedrag entry. The DochterGeheelElimineren indexer needs a key for every
		/// DochterBedrag key. A checkbox is visible only when the model is editable, no child has a
		/// before amount, and the subsidiary amount is not null.
		/// </summary>
		private void InitializeComponent(int aantalPerioden)
		{
			StackPanel panel = new StackPanel();
			panel.Orientation = Orientation.Horizontal;

			txbRuimte = new TextBlock();
			txbRuimte.Width = 5.0;

			lblWeergavenaam = new Label();
			lblWeergavenaam.Content = Weergavenaam;
			lblWeergavenaam.Width = 10.0;

			lblWeergavenaam.IsTabStop = false;
			txtNaEliminatie = new TextBox();
			txtNaEliminatie.Width = TEXTBOX_SIZE_80;
			txtNaEliminatie.Margin = TEXTBOX_MARGIN;
			txtNaEliminatie.IsTabStop = false;
			txtNaEliminatie.IsEnabled = false;
			txtNaEliminatie.TextAlignment = System.Windows.TextAlignment.Right;
			txtNaEliminatie.Height = 22.0;

			txtVoorEliminatie = new TextBox();
			if (Model.BedragVoorEliminatie != null)
			{
				this.txtVoorEliminatie.Text = (Model.BedragVoorEliminatie.Value).ToString("N2");
			}

			txtVoorEliminatie.Width = TEXTBOX_SIZE_80;
			txtVoorEliminatie.Margin = this.TEXTBOX_MARGIN;
			txtVoorEliminatie.IsTabStop = false;
			txtVoorEliminatie.IsEnabled = false;
			txtVoorEliminatie.TextAlignment = System.Windows.TextAlignment.Right;
			txtVoorEliminatie.Height = 22.0;



			txtEliminatieDebet = new TextBox();
			txtEliminatieDebet.Width = TEXTBOX_SIZE_80;
			txtEliminatieDebet.Margin = this.TEXTBOX_MARGIN;
			txtEliminatieDebet.IsTabStop = true;
			txtEliminatieDebet.IsEnabled = true;
			txtEliminatieDebet.LostFocus += new RoutedEventHandler(txtEliminatie_LostFocus);
			txtEliminatieDebet.GotFocus += new RoutedEventHandler(this.txtEliminatie_GotFocus);
			txtEliminatieDebet.TextAlignment = System.Windows.TextAlignment.Right;
			txtEliminatieDebet.Height = 22.0;

			txtEliminatieCredit = new TextBox();
			txtEliminatieCredit.Width = TEXTBOX_SIZE_80;
			txtEliminatieCredit.Margin = this.TEXTBOX_MARGIN;
			txtEliminatieCredit.IsTabStop = true;
			txtEliminatieCredit.IsEnabled = true;
			txtEliminatieCredit.LostFocus += new RoutedEventHandler(txtEliminatie_LostFocus);
			txtEliminatieCredit.GotFocus += new RoutedEventHandler(this.txtEliminatie_GotFocus);
			txtEliminatieCredit.TextAlignment = System.Windows.TextAlignment.Right;
			txtEliminatieCredit.Height = 22.0;




			panel.Children.Add(txbRuimte);
			panel.Children.Add(this.txtNaEliminatie);
			panel.Children.Add(this.txtEliminatieDebet);
			panel.Children.Add(this.txtEliminatieCredit);
			panel.Children.Add(this.txtVoorEliminatie);
			foreach (KeyValuePair<string, decimal?> kvp in Model.DochterBedrag)
			{
				Grid grid = new Grid();

				CheckBox chb = new CheckBox();
				chb.IsChecked = this.Model.DochterGeheelElimineren[kvp.Key];
				chb.Margin = new Thickness(3, 0, 17, 3);
				chb.BorderThickness = new Thickness(0, 4, 0, 4);
				chb.Tag = kvp.Key;
				chb.VerticalAlignment = System.Windows.VerticalAlignment.Center;
				chb.Checked += new RoutedEventHandler(cbElimineerDochter_CheckChanged);
				chb.Unchecked += new RoutedEventHandler(cbElimineerDochter_CheckChanged);
				if (this.Model.IsEditable && (this.Model.Children == null || !Model.Children.Any(c=> c.BedragVoorEliminatie != null)) && kvp.Value != null)
				{
					chb.Visibility = System.Windows.Visibility.Visible;
				}
				else
				{
					chb.Visibility = System.Windows.Visibility.Hidden;
				}


				TextBox txt = new TextBox();
				txt.Width = TEXTBOX_SIZE;
				txt.Margin = this.TEXTBOX_MARGIN;
				txt.IsTabStop = false;
				txt.IsEnabled = false;
				if (kvp.Value != null)
				{
					txt.Text = ((decimal)kvp.Value).ToString("N2");
				}

				txt.TextAlignment = System.Windows.TextAlignment.Right;
				txt.Padding = new Thickness(15, 0, 0, 0);
				txt.Height = 22.0;

				grid.Children.Add(txt);
				grid.Children.Add(chb);
				panel.Children.Add(grid);

			}

			panel.Height = 40;

			foreach (object obj in panel.Children)
			{
				Control uiElement = obj as Control;
				if (uiElement != null)
				{
					uiElement.VerticalAlignment = System.Windows.VerticalAlignment.Center;
				}
			}

			this.Header = panel;
			UpdateBedragWeergave(null);
		}

		void cbElimineerDochter_CheckChanged(object sender, RoutedEventArgs e)
		{

			CheckBox chb = sender as CheckBox;
			if (chb != null && chb.Tag != null)
			{
				// An indeterminate (null) checkbox state is stored as false.
				this.Model.DochterGeheelElimineren[chb.Tag.ToString()] = chb.IsChecked ?? false;
			}
			this.IsSelected = true;
			UpdateBedragWeergave(sender);

			string tegenrubriekid = "";
			if (this.Koppelingen.GekoppeldeDataContainers.ContainsKey(Model.Id))
			{
				tegenrubriekid = this.Koppelingen.GekoppeldeDataContainers[Model.Id];
			}			

			this.UpdateAutomatischElimineren(tegenrubriekid);
		}

		/// <summary>
		/// Schakelt het invoeren van cijfers in
		/// </summary>
		/// <param name="enabled"></param>
		private void EnableInput(bool enabled)
		{

			// Dispatcher.Invoke runs synchronously on the box's UI thread, so IsEnabled can be set
			// from another thread.
			this.txtEliminatieDebet.Dispatcher.Invoke(new Action(() =>
			{
				txtEliminatieDebet.IsEnabled = enabled;
				txtEliminatieDebet.IsTabStop = enabled;
			}));

			this.txtEliminatieCredit.Dispatcher.Invoke(new Action(() =>
			{
				txtEliminatieCredit.IsEnabled = enabled;
				txtEliminatieCredit.IsTabStop = enabled;
			}));
		}

		/// <summary>
		/// Werk de eliminatie velden mbt automatische (tegenrubriek) eliminaties bij
		/// </summary>
		/// <param name="tegenrubriekid"></param>
		public void UpdateAutomatischElimineren(string tegenrubriekid)
		{
			//als dit item competenrubriek is (automatische eliminatie)
			if (String.IsNullOrEmpty(tegenrubriekid))
			{
				return;
			}

			ConsolidatieTreeviewViewModel model = null;
			decimal saldo = 0.0m;

			//dit item is een tegenrubriek, bepaal hoeveel bedrag er wordt aangeleverd door bronrubriek
			foreach (var bronrubrieken in this.Koppelingen.GekoppeldeDataContainers.Where(x => x.Value == tegenrubriekid))
			{
				// Adds debit minus credit over every source linked to this counter id. Example: A
				// has debit 100 and B has credit 30, so saldo is 70.
				model = this.ModelAlsPlatteLijst.FirstOrDefault(x => x.Id == bronrubrieken.Key);
				if (model != null)
				{
					saldo = saldo + ((model.EliminatieDebet ?? 0.0m) - (model.EliminatieCredit ?? 0.0m));
				}
			}

			//deze tegenrubriek houd alleen het verschil in tussen de ingevoerde bedragen van de bronrubrieken.
			model = this.ModelAlsPlatteLijst.FirstOrDefault(x => x.Id == tegenrubriekid);
			if (model == null)
			{
				return;
			}

			// Both amounts are cleared first, so a saldo of zero leaves the counter-item empty.
			model.EliminatieDebet = null;
			model.EliminatieCredit = null;
			if (saldo > 0.0m)
			{
				// A positive net debit from the sources becomes a credit here, e.g. 70 becomes
				// credit 70.
				model.EliminatieCredit = saldo;
			}
			if (saldo < 0)
			{
				// A negative saldo is stored as a positive debit, e.g. -40 becomes debit 40.
				model.EliminatieDebet = saldo * (-1);
			}

			//vind het tegenrubriek in treeview

			//eerst naar top
			ConsolidatieTreeViewItem item = this;
			// Climbs to the top-level item, whose parent is the TreeView.
			while (item.Parent is ConsolidatieTreeViewItem)
			{
				item = item.Parent as ConsolidatieTreeViewItem;
			}

			TreeView treeView = item.Parent as TreeView;
			// The id is a dotted path, so "3.1.2" is searched level by level as "3", "3.1",
			// "3.1.2". int.Parse throws on a non-numeric segment and drops leading zeros, e.g.
			// "03" matches "3".
			string[] zelfdepathsplit = tegenrubriekid.Split('.');
			string zelfdepathJoined = "";
			ConsolidatieTreeViewItem childItem = null;
			ConsolidatieTreeViewItem parent = null;
			for (int p = 0; p < zelfdepathsplit.Count(); p++)
			{
				int id = int.Parse(zelfdepathsplit[p]);
				zelfdepathJoined = (zelfdepathJoined + "." + id.ToString()).TrimStart('.');
				if (p == 0)
				{
					for (int i = 0; i < treeView.Items.Count; i++)
					{
						childItem = treeView.Items[i] as ConsolidatieTreeViewItem;
						if (childItem.Model.Id == zelfdepathJoined)
						{
							break;
						}
					}
				}
				else
				{
					if (!childItem.IsExpanded)
					{
						// Expanding runs the Expanded handler, which replaces the placeholder with
						// real children so the next segment can be searched.
						childItem.IsExpanded = true;
					}
					parent = childItem;
					for (int i = 0; i < parent.Items.Count; i++)
					{
						childItem = parent.Items[i] as ConsolidatieTreeViewItem;
						if (childItem.Model.Id == zelfdepathJoined)
						{
							break;
						}
					}
				}

				if (childItem == null)
				{
					break;
				}

				item = childItem;
			}

			if (item == null)
			{
				return;
			}

			// Refreshes the found item, and the refresh then propagates through its parents.
			item.UpdateBedragWeergave(null);
		}

		/// <summary>
		/// Update de weergave van de bedragen
		/// </summary>
		/// <param name="source"></param>
		public void UpdateBedragWeergave(object source)
		{
			// The box named as source keeps its text, so input in progress is not overwritten.
			if (!txtEliminatieDebet.Equals(source))
			{
				if (this.Model != null && Model.EliminatieDebet != null)
				{
					decimal euros = (decimal)this.Model.EliminatieDebet;
					txtEliminatieDebet.Text = euros.ToString("N2");
				}
				else
				{
					txtEliminatieDebet.Text = String.Empty;
				}
			}

			if (!txtEliminatieCredit.Equals(source))
			{
				if (this.Model != null && Model.EliminatieCredit != null)
				{
					decimal euros = (decimal)this.Model.EliminatieCredit;
					txtEliminatieCredit.Text = euros.ToString("N2");
				}
				else
				{
					txtEliminatieCredit.Text = String.Empty;
				}
			}

			if (this.Model.Children == null)
			{
				// This sets both boxes through EnableInput, after which the next lines override
				// them for a leaf.
				IsEnabled = true;

				// A leaf that is the target of any link has computed amounts, so its boxes and
				// subsidiary grids are locked.
				bool Enabled = !this.Koppelingen.GekoppeldeDataContainers.Any(x => x.Value == this.Model.Id);

				this.txtEliminatieDebet.IsEnabled = Enabled;
				this.txtEliminatieCredit.IsEnabled = Enabled;

				StackPanel panel = this.Header as StackPanel;
				if (panel != null)
				{
					foreach (Object obj in panel.Children)
					{
						Grid grid = obj as Grid;
						if (grid != null)
						{
							grid.IsEnabled = Enabled;
						}
					}
				}
			}
			else
			{
				// A parent item stays editable only if the model allows it and no child has an
				// elimination amount.
				IsEnabled = this.Model.IsEditable && !Model.Children.Any(c => c.EliminatieDebet != null || c.EliminatieCredit != null);
			}

			// Any subsidiary marked for full elimination that has a non-null amount disables the
			// elimination input.
			if (Model.DochterGeheelElimineren.Any(d => d.Value && Model.DochterBedrag.ContainsKey(d.Key) && Model.DochterBedrag[d.Key] != null))
			{

				IsEnabled = false;
			}

			if (Model.BedragNaElminatie != null)
			{
				this.txtNaEliminatie.Text = ((decimal)Model.BedragNaElminatie).ToString("N2");
			}
			else
			{
				txtNaEliminatie.Text = String.Empty;
			}

			//ouders bedragen  bijwerken            
			if (this.Parent != null && this.Parent is ConsolidatieTreeViewItem)
			{
				ConsolidatieTreeViewItem parent = this.Parent as ConsolidatieTreeViewItem;

				// Recurses to the root with the same source, so every ancestor's amounts are
				// refreshed.
				parent.UpdateBedragWeergave(source);
			}
		}
	}
}
