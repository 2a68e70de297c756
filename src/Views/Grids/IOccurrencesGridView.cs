namespace OblaVo.Bacchus.Windows.Occurrences.Views.Grids
{
    using OblaVo.Bacchus.BusinessObjects.Occurrences;
    using OblaVo.Bacchus.Common.Windows.ListDetails.Grids;

    /// <summary>
    /// Lets the occurrences grid grow or shrink its columns at run time, one column per summary
    /// field.
    /// </summary>
    public interface IOccurrencesGridView : IGridView
    {
        /// <summary>
        /// Ajoute la colonne associée à l'élément d'interface utilisateur spécifié.
        /// </summary>
        /// <param name="element">L'élément d'interface utilisateur à représenter par la colonne.</param>
        void AddColumn(ROSummaryUIElement element);

        /// <summary>
        /// Supprime la colonne associée à l'élément d'interface utilisateur spécifié.
        /// </summary>
        /// <param name="elementName">Le nom de l'élément d'interface utilisateur associé à la colonne à supprimer.</param>
        void RemoveColumn(string elementName);
    }
}
