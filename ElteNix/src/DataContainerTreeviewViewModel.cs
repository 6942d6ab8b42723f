/*
 * Holds a data-container tree node: an id, a label and a display name fixed at construction, plus
 * Children and Parent links that the caller sets.
 */
using System.Collections.Generic;

namespace ElteNix
{
	public class DataContainerTreeviewViewModel
	{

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

		public string Weergavennaam
		{
			get;
			private set;

		}

		public List<DataContainerTreeviewViewModel> Children
		{
			get;
			set;

		}

		public DataContainerTreeviewViewModel Parent
		{
			get;
			set;
		}

		public DataContainerTreeviewViewModel( string id, string label, string weergavenaam )
		{
			Id = id;
			Label = label;
			Weergavennaam = weergavenaam;
		}
	}
}
