/*
 * Builds links to pages on the mobile host, where the title key doubles as the page path appended
 * to the host item.
 */
using FenvaRex.Domain.Models.WebLinks;
using FenvaRex.Domain.Models.WebLinks.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;

namespace FenvaRex.Domain.Adapter.Repositories
{
    public class WebLinkRepository : IWebLinkRepository
    {
        private const string HostKey = "mobileHostName";
        private const string DocumentVerificationKey = "DocumentVerification";

        private readonly IInterestingItemsRepository _interestingItemsRepository;

        public WebLinkRepository(IInterestingItemsRepository interestingItemsRepository)
        {
            _interestingItemsRepository = interestingItemsRepository;
        }

        public IWebLink GetEnableCryptoLink(string titleTranslationKey) => MobilePage(titleTranslationKey);

        public IWebLink GetDocumentVerificationLink() => MobilePage(DocumentVerificationKey);

        /// <summary>
        /// The host's trailing slashes are trimmed so the join has one slash: host "m/" and key "K"
        /// give "m/K". A null host item gives "/K".
        /// </summary>
        private IWebLink MobilePage(string titleTranslationKey) =>
            new WebLink(titleTranslationKey, $"{_interestingItemsRepository.GetItem(HostKey)?.TrimEnd('/')}/{titleTranslationKey}");
    }
}
