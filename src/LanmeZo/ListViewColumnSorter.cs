/*
 * Holds the settings for ordering list view items: the column, the direction, whether the column
 * is numeric or case-sensitive, and a case-insensitive comparer. Every constructor calls init
 * first, then overwrites only the settings it receives.
 */
using System.Collections;
using System.Windows.Forms;

partial class ListViewColumnSorter : IComparer
{
    public int ColumnToSort;
    public bool sort_descending;
    public bool is_column_numeric;
    public bool is_case_sensitive;
    public CaseInsensitiveComparer ObjectCompare;

    // Class constructor.  Initializes various elements
    public ListViewColumnSorter(int icol, bool descending, bool is_numeric)
    {
        // Initialize the CaseInsensitiveComparer object
        init();
        ColumnToSort = icol;
        sort_descending = descending;
        is_column_numeric = is_numeric;
    }

    // Class constructor.  Initializes various elements
    public ListViewColumnSorter(int icol, bool descending)
    {
        // Initialize the CaseInsensitiveComparer object
        init();
        ColumnToSort = icol;
        sort_descending = descending;
    }

    // Class constructor.  Initializes various elements
    public ListViewColumnSorter()
    {
        // Initialize the CaseInsensitiveComparer object
        init();

        // Overrides the 0 set by init, so this sorter starts at column -1.
        ColumnToSort = -1;
    }

    /// <summary>
    /// Resets every setting to ascending, non-numeric and case-insensitive on column 0, and makes a
    /// new comparer.
    /// </summary>
    public void init()
    {
        ColumnToSort = 0;
        sort_descending = false;
        is_column_numeric = false;
        is_case_sensitive = false;
        ObjectCompare = new CaseInsensitiveComparer();
    }
}
