/*
 * Models one row of a consolidation tree, holding an amount per subsidiary in DochterBedrag and
 * per-subsidiary flags for eliminating that amount entirely. The elimination getters take, in
 * order, a whole-subsidiary elimination from the flags, the sum over Children, or a value typed on
 * an editable leaf. BedragVoorEliminatie and BedragNaElminatie combine these into the amount
 * before and after elimination. Because parents report all flags as false, whole-subsidiary
 * elimination only happens on leaves and reaches parents through the child sums.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ElteNix
{
	public class ConsolidatieTreeviewViewModel
	{
		private Dictionary<string, bool> _dochterGeheelElimineren;
		private Decimal? _EliminatieDebet;
		private Decimal? _EliminatieCredit;

		public string Id
		{
			get;
			private set;
		}

		public string Label
		{
			get;
			private set;
		}

		public Dictionary<string, Decimal?> DochterBedrag
		{
			get;
			set;
		}

		/// <summary>
		/// For a row with children, a copy with every flag set to false is returned, so the first
		/// branch of the elimination getters never fires on parents.
		/// </summary>
		public Dictionary<string, bool> DochterGeheelElimineren
		{
			get
			{
				if ( Children != null && Children.Count > 0 )
				{
					Dictionary<string, bool> elim = new Dictionary<string, bool>( _dochterGeheelElimineren );
					foreach ( string dochter in _dochterGeheelElimineren.Keys )
					{
						elim[dochter] = false;
					}
					return elim;
				}
				return _dochterGeheelElimineren;
			}
			set
			{
				_dochterGeheelElimineren = value;
			}
		}

		public string Weergavennaam
		{
			get;
			private set;
		}

		/// <summary>
		/// Flagged subsidiaries that have an amount are summed, and a negative total is turned into
		/// a positive debit. For example, flagged amounts of -30 and 10 give -20, so the debit is
		/// 20. A positive total yields null here and is picked up as a credit instead.
		/// </summary>
		public Decimal? EliminatieDebet
		{
			get
			{
				if ( DochterGeheelElimineren.Any( d => d.Value ) )
				{
					var dochters = DochterBedrag.Join( DochterGeheelElimineren, db => db.Key, dge => dge.Key, ( db, dge ) => new
						{
							Id = db.Key,
							Bedrag = db.Value,
							Elimineren = dge.Value && db.Value.HasValue,
						} );

					if ( dochters != null )
					{
						if ( dochters.Any( dochter => dochter.Elimineren ) )
						{
							Decimal? debet = dochters.Where( d => d.Elimineren ).Sum( d => d.Bedrag );
							if ( debet < 0.0m )
							{
								return debet * -1;
							}
							else
							{
								return null;
							}
						}
					}
				}

				// If no flagged amount exists, a parent sums its children's debits, and a leaf
				// returns its stored value only when editable.
				if ( Children != null && Children.Count > 0 )
				{
					if ( Children.Any( c => c.EliminatieDebet.HasValue ) )
					{
						return this.Children.Sum( c => c.EliminatieDebet );
					}

					return null;
				}
				else
				{
					if ( IsEditable )
					{
						return _EliminatieDebet;
					}
				}
				return null;
			}
			set
			{
				_EliminatieDebet = value;
			}
		}

		/// <summary>
		/// This mirrors EliminatieDebet: a positive flagged total becomes the credit, and a
		/// negative one gives null.
		/// </summary>
		public Decimal? EliminatieCredit
		{
			get
			{
				if ( DochterGeheelElimineren.Any( d => d.Value ) )
				{
					var dochters = DochterBedrag.Join( DochterGeheelElimineren, db => db.Key, dge => dge.Key, ( db, dge ) => new
					{
						Id = db.Key,
						Bedrag = db.Value,
						Elimineren = dge.Value && db.Value.HasValue,
					} );

					if ( dochters != null )
					{
						if ( dochters.Any( dochter => dochter.Elimineren ) )
						{
							Decimal? credit = dochters.Where( d => d.Elimineren ).Sum( d => d.Bedrag );
							if ( credit > 0.0m )
							{
								return credit;
							}
							else
							{
								return null;
							}
						}
					}
				}

				if ( Children != null && Children.Count > 0 )
				{
					if ( Children.Any( c => c.EliminatieCredit.HasValue ) )
					{
						return this.Children.Sum( c => c.EliminatieCredit );
					}

					return null;
				}
				else
				{
					if ( IsEditable )
					{
						return _EliminatieCredit;
					}
				}
				return null;
			}
			set
			{
				_EliminatieCredit = value;
			}
		}

		public bool IsEditable
		{
			get;
			private set;

		}

		public List<ConsolidatieTreeviewViewModel> Children
		{
			get;
			set;

		}

		public ConsolidatieTreeviewViewModel Parent
		{
			get;
			set;

		}

		public Decimal? BedragVoorEliminatie
		{
			get
			{
				Decimal? bedrag = null;
				if ( DochterBedrag != null )
				{
					// Sum skips nulls, so the result is null only when every subsidiary amount is
					// null.
					if ( DochterBedrag.Any( c => c.Value != null ) )
					{
						bedrag = DochterBedrag.Values.Sum();
					}
				}

				return bedrag;
			}
		}

		public Decimal? BedragNaElminatie
		{
			get
			{
				Decimal? bedragVoorEliminatie = this.BedragVoorEliminatie;

				if ( bedragVoorEliminatie != null || EliminatieDebet != null || EliminatieCredit != null )
				{
					// A debit raises and a credit lowers the amount. With 100 before elimination,
					// a debit of 20 and no credit, the result is 120. It is null only when all
					// three inputs are null.
					return ( bedragVoorEliminatie ?? 0.0m ) + ( EliminatieDebet ?? 0.0m ) - ( EliminatieCredit ?? 0.0m );
				}
				return null;
			}
		}

		public string Sortering
		{
			get;
			set;
		}

		public ConsolidatieTreeviewViewModel( string id, string label, string weergavenaam, bool editable )
		{
			Id = id;
			Label = label;
			Weergavennaam = weergavenaam;
			IsEditable = editable;
		}
	}
}
