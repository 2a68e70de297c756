// Stand-in for the application's business objects: number sequences (prefix, next number, digits, suffix).
using System.Collections;

namespace OblaVo.Bacchus.BusinessObjects.Core.NumberSequences
{
    /// <summary>A number sequence that hands out record numbers.</summary>
    public interface INumberSequence : IBacchusGenericBusinessBase
    {
        string Name { get; set; }
        string Prefix { get; set; }
        string Suffix { get; set; }
        int NextNumber { get; set; }
        int NumberOfDigits { get; set; }

        /// <summary>The text a sample number looks like.</summary>
        string DisplayValue { get; }

        /// <summary>Saves the sequence.</summary>
        INumberSequence SaveSequence();

        /// <summary>Takes the values of the stored sequence again (numbers may have been taken since it was read).</summary>
        void ReadStored();
    }

    /// <summary>A list of number sequences.</summary>
    public interface INumberSequencesList : IList
    {
    }
}
