namespace ElteNix
{
	/// <summary>
	/// How CustomDataGridView styles a column's edges, from its place among the visible columns.
	/// </summary>
	public enum WPFKolomType
	{
		Verborgen,
		Links,
		Midden,
		Rechts,
		LinksRechts
	}
}
