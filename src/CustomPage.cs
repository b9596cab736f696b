/*
 * Fills a grid with items holding the numbers 30 down to 1 as strings, plus one item with a null
 * value. It then cancels each sort the grid starts. Instead it reorders the list ascending by
 * integer value, with null counted as zero, and sets the new list as the grid's source.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

using System.Linq;
using System.Linq.Expressions;

namespace CustomSorting
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            // Required to initialize variables
            InitializeComponent();

            List<Item> source = new List<Item>();
            // Items go in from 30 down to 1, so the grid first shows them in descending order.
            for (int i = 30; i > 0; i--)
            {
                source.Add(new Item { Value = i.ToString() });
            }
            // A null Value sorts as 0, which places this item ahead of 1.
            source.Add(new Item { Value = null});
            this.RadGridView1.ItemsSource = source;

            this.RadGridView1.Sorting += new EventHandler<GridViewSortingEventArgs>(this.RadGridView1_Sorting);
        }

        private void RadGridView1_Sorting(object sender, GridViewSortingEventArgs e)
        {
           

            //Cancel current sorting action
            e.Cancel = true;

            //Perform our sorting
            PerformCustomStringSort();
        }

        private void PerformCustomStringSort()
        {
            // The cast depends on ItemsSource being a List<Item>. The list assigned below keeps
            // that type, so later sorts also work.
            List<Item> collection = this.RadGridView1.ItemsSource as List<Item>;

            // Comparing as integers puts "9" before "10", where string order would put "10" first.
            // int.Parse throws on any non-numeric value.
            IOrderedEnumerable<Item> sortedData = collection.OrderBy(i=> i.Value == null ? 0 : int.Parse(i.Value)); //you can use LINQ here, or your own logic 
            this.RadGridView1.ItemsSource = sortedData.ToList();
        }    
    }

    public class Item
    {
        public string Value { get; set; }
    }
}
