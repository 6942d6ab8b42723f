using System.Windows;
using System.Windows.Controls;

namespace ElteNix
{
    public class CustomGrid : DataGrid
    {
        /// <summary>
        /// This event is raised when the columns headers are clicked.
        /// </summary>
        public static readonly RoutedEvent SortedEvent = EventManager.RegisterRoutedEvent("Sorted", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(CustomGrid));

        /// <summary>
        /// This event is raised when the columns are clicked.
        /// </summary>
        public event RoutedEventHandler Sorted
        {
            add
            {
                AddHandler(SortedEvent, value);
            }

            remove
            {
                RemoveHandler(SortedEvent, value);
            }
        }

        void RaiseSortedEvent()
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(SortedEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Overrides the Sorting of the DataGrid
        /// </summary>
        /// <param name="eventArgs">event arguments</param>
        protected override void OnSorting(DataGridSortingEventArgs eventArgs)
        {
            // The event is raised after base.OnSorting, so handlers run once the default sort has
            // been applied, unless another handler marked the sorting event as handled.
            base.OnSorting(eventArgs);
            RaiseSortedEvent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public CustomGrid()
        {
            // With row and column virtualization, containers are created only for the visible
            // cells, which keeps large grids responsive.
            EnableColumnVirtualization = true;
            EnableRowVirtualization = true;
            System.Windows.Controls.VirtualizingPanel.SetIsVirtualizing(this, true);
            System.Windows.Controls.VirtualizingPanel.SetVirtualizationMode(this, VirtualizationMode.Standard);
            System.Windows.Controls.VirtualizingPanel.SetIsVirtualizing(this, true);
            System.Windows.Controls.VirtualizingPanel.SetVirtualizationMode(this, VirtualizationMode.Standard);

        }
    }
}
