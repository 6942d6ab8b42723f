using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BelvaRix;

namespace ElteNix
{
	/// <summary>
	/// Tree item for a budget row: its name, one amount box per period and the year total. Only
	/// a row without children that allows editing takes input; a parent shows its children's sums.
	/// </summary>
	public class BudgetTreeviewItem : TreeViewItem
	{
		private const int TEXTBOX_SIZE_80 = 80;
		private Thickness TEXTBOX_MARGIN = new Thickness(0, 0, 15, 2);

		Label lblWeergavenaam = null;
		List<TextBox> txtPerioden = new List<TextBox>();
		TextBox txtJaarbedrag = null;

		public BudgetTreeviewItemViewModel Model
		{
			get;
			private set;
		}

		public BudgetTreeviewItem(BudgetTreeviewItemViewModel model)
		{
			this.Model = model;
			model.Item = this;
			this.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
			this.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;

			InitializeComponent();

			// A placeholder child shows the expander; the real children are made on the first expand.
			if (Model.Children != null && Model.Children.Count > 0)
			{
				this.AddChild(new TreeViewItem());
			}

			KeyboardNavigation.SetTabNavigation(this, KeyboardNavigationMode.Continue);
			this.Expanded += new RoutedEventHandler(BudgetTreeviewItem_Expanded);
			this.KeyUp += new KeyEventHandler(BudgetTreeviewItem_KeyUp);
		}

		private void InitializeComponent()
		{
			StackPanel panel = new StackPanel();
			panel.Orientation = Orientation.Horizontal;

			lblWeergavenaam = new Label();
			lblWeergavenaam.Content = Model.Weergavenaam;
			lblWeergavenaam.IsTabStop = false;
			panel.Children.Add(lblWeergavenaam);

			bool invoer = Model.AllowEdit && Model.Children == null;
			for (int i = 0; i < Model.AantalPerioden; i++)
			{
				TextBox txt = MaakTextBox(invoer);
				txt.GotFocus += (s, e) => { this.IsSelected = true; };
				txt.LostFocus += (s, e) => UpdateBedragWeergave(null);
				txtPerioden.Add(txt);
				panel.Children.Add(txt);
			}

			txtJaarbedrag = MaakTextBox(false);
			panel.Children.Add(txtJaarbedrag);

			this.Header = panel;
			UpdateBedragWeergave(null);
		}

		private TextBox MaakTextBox(bool invoer)
		{
			TextBox txt = new TextBox();
			txt.Width = TEXTBOX_SIZE_80;
			txt.Margin = TEXTBOX_MARGIN;
			txt.Height = 22.0;
			txt.IsTabStop = invoer;
			txt.IsEnabled = invoer;
			txt.TextAlignment = System.Windows.TextAlignment.Right;
			txt.VerticalAlignment = System.Windows.VerticalAlignment.Center;
			return txt;
		}

		void BudgetTreeviewItem_Expanded(object sender, RoutedEventArgs e)
		{
			if (Model.Children != null && this.Items.Count > 0 && !(Items[0] is BudgetTreeviewItem))
			{
				this.Items.Clear();
				foreach (BudgetTreeviewItemViewModel child in Model.Children)
				{
					this.AddChild(new BudgetTreeviewItem(child));
				}
			}
			e.Handled = true;
		}

		/// <summary>
		/// Empty or unreadable text clears the period's amount. The row and all its parents are
		/// recomputed, and the box being typed in keeps its text.
		/// </summary>
		void BudgetTreeviewItem_KeyUp(object sender, KeyEventArgs e)
		{
			int periode = txtPerioden.IndexOf(e.Source as TextBox);
			if (periode < 0)
				return;

			decimal bedrag;
			Model.PeriodeBedragen[periode] = TypeHelper.TekstNaarBedrag(txtPerioden[periode].Text, out bedrag) ? bedrag : (decimal?)null;
			Model.BerekenBedragen();
			UpdateBedragWeergave(e.Source);
			e.Handled = true;
		}

		/// <summary>
		/// Shows the model's amounts with "N2", then does the same for the parent items.
		/// </summary>
		public void UpdateBedragWeergave(object source)
		{
			for (int i = 0; i < txtPerioden.Count; i++)
			{
				if (!txtPerioden[i].Equals(source))
				{
					decimal? bedrag = Model.PeriodeBedragen[i];
					txtPerioden[i].Text = bedrag == null ? String.Empty : ((decimal)bedrag).ToString("N2");
				}
			}

			txtJaarbedrag.Text = Model.Jaarbedrag == null ? String.Empty : ((decimal)Model.Jaarbedrag).ToString("N2");

			if (this.Parent is BudgetTreeviewItem)
			{
				(this.Parent as BudgetTreeviewItem).UpdateBedragWeergave(source);
			}
		}
	}
}
