// Stand-in for the host application's framework: resolves {Token} words to the customer's labels.
namespace OblaVo.Bacchus.Common.Windows.Views
{
    /// <summary>Resolves {Token} words (see Common.Customisation.TokenCustomiser).</summary>
    public interface ITokenCustomiser
    {
        string ResolveAllTokens(string text);
    }
}
