/*
 * Teaches Mapster to turn both the main account information response and a linked account response
 * into the domain UserAccountInformation. Register installs the two type-pair configs, and both
 * route into one shared builder. That builder picks an account holder with a matching legal party,
 * fills trading-account flags from client accounts and hands nested parts to the injected IMapper.
 * Main responses supply linked accounts but no logon name, while linked responses supply a logon
 * name but no further linked accounts.
 */
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using Mapster;
using MapsterMapper;
using SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO;
using SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO.Response;
using UserAccountInformation = FenvaRex.Domain.Models.UserAccountInformation;
using FenvaRex.Domain.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.User.Infrastructure.Maps;

public class UserAccountInformationMap : IMap
{
    private readonly IMapper _mapper;

    public UserAccountInformationMap(IMapper mapper)
    {
        _mapper = mapper;
    }
    /// <summary>
    /// NewConfig works on Mapster's global settings and replaces any earlier config for the same
    /// type pair, so repeated calls leave one config per pair.
    /// </summary>
    public void Register()
    {
        // User Account
        TypeAdapterConfig<AccountInformationResponseDTO, IUserAccountInformation>.NewConfig()
            .MapWith(src => MapToUserAccountInformation(src));

        // The builder maps its linked-accounts list through this pair, so each linked entry
        // becomes its own UserAccountInformation.
        TypeAdapterConfig<LinkedAccountInformationResponseDTO, IUserAccountInformation>.NewConfig()
            .MapWith(src => MapToUserAccountInformation(src));
    }

    private UserAccountInformation MapToUserAccountInformation(AccountInformationResponseDTO dto)
        => MapToUserAccountInformation(null, dto.LinkedClientAccounts, dto);

    private UserAccountInformation MapToUserAccountInformation(LinkedAccountInformationResponseDTO dto)
        => MapToUserAccountInformation(dto.LogonUser.LogonUserName, null, dto);
    private UserAccountInformation MapToUserAccountInformation(
        string logonUserName, 
        IList<LinkedAccountInformationResponseDTO> linkedAccounts, 
        AccountInformationResponseDTOBase dto)
    {
        var (accountHolder, legalParty) = GetLegalPartyMatchingWithAccountHoldersPartyId(dto, logonUserName);
        
        // With no legal party found, the email fields are null and hasMultipleEmailAddresses is
        // false.
        return new UserAccountInformation(
            logonUserName: logonUserName,
            emailAddress: legalParty?.PersonalEmailAddress,
            hasMultipleEmailAddresses: legalParty?.HasMultipleEmailAddresses ?? false,
            legalPartyUniqueReference: legalParty?.LegalPartyUniqueReference,
            tradingAccounts: GetTradingAccounts(dto.TradingAccounts, dto.ClientAccounts),
            accountHolders: _mapper.Map<IList<IAccountHolder>>(dto.AccountHolders),
            linkedClientAccounts: _mapper.Map<IList<IUserAccountInformation>>(linkedAccounts),
            clientAccounts: _mapper.Map<IList<IClientAccount>>(dto.ClientAccounts),
            accountOperators: _mapper.Map<IList<IAccountOperator>>(dto.AccountOperators),
            contracts: _mapper.Map<IList<Contract>>(dto.Contracts),
            regulatory: _mapper.Map<IRegulatory>(dto),
            accountHolderWithLegalPartyAvailable: _mapper.Map<IAccountHolder>(accountHolder),
            restrictions: _mapper.Map<IList<IRestrictions>>(dto.Restrictions),
            clientAccountsTokens: _mapper.Map<IEnumerable<IClientAccountToken>>(dto.CashEquity?.ClientAccountTokens));
    }

    /// <summary>
    /// Scans the non-null account holders in order and returns the first one whose PartyId equals
    /// some legal party's PartyId, paired with that party. For example, holders 5 then 7 and a
    /// single party 7 yield holder 7. AccountHolders must be non-null, and a null LegalParties list
    /// simply finds no match.
    /// </summary>
    private Tuple<AccountHolderDTO, LegalPartiesDTO> GetLegalPartyMatchingWithAccountHoldersPartyId(AccountInformationResponseDTOBase dto, string logonUserName)
    {
        foreach (var accountHolder in dto.AccountHolders.Where(ah => ah != null))
        {
            var legalParty = dto.LegalParties
                ?.FirstOrDefault(lp => lp?.PartyId == accountHolder.PartyId);

            if (legalParty != null)
            {
                return new Tuple<AccountHolderDTO, LegalPartiesDTO>(accountHolder, legalParty);
            }
        }

        // When nothing matches, it falls back to the first holder and the first legal party, which
        // may not belong together and may each be null.
        return new Tuple<AccountHolderDTO, LegalPartiesDTO>(dto.AccountHolders.FirstOrDefault(), 
            dto.LegalParties?.FirstOrDefault());
    }

    /// <summary>
    /// Each trading account takes its flags from the first client account with the same
    /// ClientAccountId. With none, IsMetaTraderUser is false and AccountOperatorId is 0.
    /// clientAccountsDto must be non-null.
    /// </summary>
    private IList<IAccountInformation> GetTradingAccounts(IList<TradingAccountDTO> tradingAccountsDto, IList<ClientAccountDTO> clientAccountsDto)
    {
        return _mapper.Map<IList<IAccountInformation>>(tradingAccountsDto)
            .Select(tradingAccount =>
            {
                var clientAccount = clientAccountsDto.FirstOrDefault(clientAccount => clientAccount.ClientAccountId == tradingAccount.ClientAccountId);
                tradingAccount.IsMetaTraderUser = clientAccount?.IsMetaTrader ?? false;
                tradingAccount.AccountOperatorId = (int)(clientAccount?.AccountOperatorId ?? 0);
                return tradingAccount;
            })
            .ToList();
    }
}
