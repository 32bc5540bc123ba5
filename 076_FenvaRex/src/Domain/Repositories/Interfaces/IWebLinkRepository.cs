using FenvaRex.Domain.Models.WebLinks.Interfaces;

namespace FenvaRex.Domain.Repositories.Interfaces;

public interface IWebLinkRepository
{
    /// <summary>The page that adds the crypto trading permission; its title and address are built from the key.</summary>
    IWebLink GetEnableCryptoLink(string titleTranslationKey);

    /// <summary>The page where a NIGO client sends the documents asked for.</summary>
    IWebLink GetDocumentVerificationLink();
}
