/*
 * The comparing half of ListViewColumnSorter: orders two list view items by the text of the
 * sorted column, as numbers when the column is numeric, and reverses the order when descending.
 */
using System.Windows.Forms;

partial class ListViewColumnSorter
{
    public int Compare(object x, object y)
    {
        ListViewItem itemX = (ListViewItem)x;
        ListViewItem itemY = (ListViewItem)y;
        string textX = ColumnToSort < itemX.SubItems.Count ? itemX.SubItems[ColumnToSort].Text : "";
        string textY = ColumnToSort < itemY.SubItems.Count ? itemY.SubItems[ColumnToSort].Text : "";
        int result;
        double numberX, numberY;
        if (is_column_numeric && double.TryParse(textX, out numberX) && double.TryParse(textY, out numberY))
            result = numberX.CompareTo(numberY);
        else if (is_case_sensitive)
            result = string.CompareOrdinal(textX, textY);
        else
            result = ObjectCompare.Compare(textX, textY);
        return sort_descending ? -result : result;
    }
}
