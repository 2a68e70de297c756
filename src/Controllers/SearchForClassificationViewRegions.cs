namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
    /// <summary>
    /// The clickable regions of the search label in the search-for-classification view; the
    /// values are the region numbers given to the label and the menus' tags.
    /// </summary>
    public enum SearchForClassificationViewRegions
    {
        ListTypes = 0,
        OccurrenceTypes = 1
    }
}
