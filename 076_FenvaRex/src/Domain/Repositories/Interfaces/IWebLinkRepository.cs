/*
 * Supplies an enable-crypto link, titled via a translation key, and a document-verification link.
 */
using FenvaRex.Domain.Models.WebLinks.Interfaces;

namespace FenvaRex.Domain.Repositories.Interfaces;

public interface IWebLinkRepository
{
    IWebLink GetEnableCryptoLink(string titleTranslationKey);

    IWebLink GetDocumentVerificationLink();
}
