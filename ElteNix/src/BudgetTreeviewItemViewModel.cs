/*
 * Holds one budget line in a tree, with one nullable amount per period. A line with children
 * treats its amounts as totals of its children: the PeriodeBedragen getter recomputes them on each
 * read, and BerekenBedragen writes them and then walks up through Parent. Jaarbedrag adds up the
 * periods into a yearly figure. Children, Parent and Item are set by the caller after
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ElteNix
{
	public class BudgetTreeviewItemViewModel
	{
		private Decimal?[] periodeBedragen;


		public BudgetTreeviewItemViewModel( string label, string id, string vertaaldenaam, string toegewezennaam, bool debet, int perioden )
		{
			Label = label;
			Id = id;
			VertaaldeNaam = vertaaldenaam;
			ToegewezenNaam = toegewezennaam;
			IsDebet = debet;
			AantalPerioden = perioden;
			// The array length fixes the number of periods, and every slot starts as null, meaning
			// no amount entered.
			PeriodeBedragen = new decimal?[ perioden ];
			AllowEdit = true;
		}

		public bool AllowEdit { get; set; }

		public int AantalPerioden
		{
			get;
			private set;
		}

		public string Label
		{
			get;
			private set;
		}

		/// <summary>
		/// The assigned name wins over the translated name, which wins over Label; empty strings
		/// count as absent.
		/// </summary>
		public string Weergavenaam
		{
			get
			{
				string weergavenaam = Label;
				if ( !String.IsNullOrEmpty( ToegewezenNaam ) )
				{
					weergavenaam = ToegewezenNaam;
				}
				else if ( !String.IsNullOrEmpty( VertaaldeNaam ) )
				{
					weergavenaam = VertaaldeNaam;
				}

				return weergavenaam;
			}
		}

		public string Id
		{
			get;
			private set;
		}

		public string VertaaldeNaam
		{
			get;
			private set;
		}

		public string ToegewezenNaam
		{
			get;
			private set;
		}

		public bool IsDebet
		{
			get;
			private set;
		}

		public bool NietBerekenen { get; set; }

		public Decimal?[] PeriodeBedragen
		{
			get
			{
				// Only rows with children and without NietBerekenen are recomputed; if no child
				// has any value, the stored amounts are returned unchanged.
				if ( !NietBerekenen && Children != null )
				{
					Decimal?[][] kindBedragen = Children.Select( c => c.PeriodeBedragen ).ToArray();
					if ( kindBedragen.Any( kb => kb != null && kb.Any( pb=>pb.HasValue ) ) )
					{
						for ( int i = 0; i < periodeBedragen.Length; i++ )
						{
							periodeBedragen[i] = 0.0m;
							for ( int k = 0; k < kindBedragen.Length; k++ )
							{
								// Each child's amounts are read once through its property, so
								// grandchildren totals are current.
								periodeBedragen[i] += kindBedragen[k][i] ?? 0.0m;
							}
						}

					}
				}
				return periodeBedragen;
			}

			set
			{
				periodeBedragen = value;
			}
		}

		/// <summary>
		/// Sum skips nulls, so periods {100, null, 50} give 150; if all periods are null the result
		/// is null rather than 0.
		/// </summary>
		public Decimal? Jaarbedrag
		{
			get
			{
				if ( PeriodeBedragen != null )
				{
					if ( PeriodeBedragen.Any( b => b.HasValue ) )
					{
						return PeriodeBedragen.Sum();
					}
				}

				return null;
			}
		}

		public List<BudgetTreeviewItemViewModel> Children
		{
			get;
			set;
		}

		public BudgetTreeviewItemViewModel Parent
		{
			get;
			set;
		}

		public BudgetTreeviewItem Item
		{
			get;
			set;
		}

		 /// <summary>
		 /// For each period, a child total such as [10, null] and [5, null] gives [15, null]; a
		 /// period where no child has a value becomes null, not 0. The recursion to Parent then
		 /// refreshes every ancestor up to the root.
		 /// </summary>
		 public void BerekenBedragen()
		{
			 if ( Children != null )
			{
				for ( int i = 0; i < PeriodeBedragen.Length; i++ )
				{
					if ( Children.Any( c => c.PeriodeBedragen != null && c.PeriodeBedragen[i].HasValue ) )
					{
						PeriodeBedragen[i] = Children.Sum( c => c.PeriodeBedragen[i] );
					}
					else
					{
						PeriodeBedragen[i] = null;
					}
				}
			}

			if ( Parent != null )
			{
				Parent.BerekenBedragen();
			}
		}
	}
}
