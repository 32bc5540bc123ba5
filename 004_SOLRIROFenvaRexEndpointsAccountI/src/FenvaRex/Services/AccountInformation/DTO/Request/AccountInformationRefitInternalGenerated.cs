/*
 * Declares the data-transfer shapes for account and social-trading calls. These are a wall-items
 * request whose properties become Refit parameters under fixed names, and the account holder,
 * operator, follower, community-action, trade-action, top-holder, trader and trading-account
 * shapes. The classes hold only auto-properties and no logic. Some are built from others:
 * community actions nest primary and secondary user details, the follower and top-holder lists
 * nest ApiFollowerDTO and ApiTopHolderDTO, and ApiFollowedDTO and ApiSecondaryUserDetailsDTO
 * inherit their base shapes unchanged.
 */
namespace FenvaRex.Services.AccountInformation.DTO.Request
{
	using System;
	using System.Collections.Generic;
	using Refit;
	using System.Runtime.Serialization;

	/// <summary>
	/// When passed to a Refit method as a query or form object, each property is sent under its
	/// AliasAs name. Renaming a C# property leaves the key unchanged, but editing an alias changes
	/// it.
	/// </summary>
	[DataContract]
	public class GetWallItemsForUsersRequestDTO
	{
		string screenNames;int numberOfItems;int? beforeWallItemId;
		[DataMember]
		[AliasAsAttribute("screenNames")]
		public string ScreenNames { get; set; }

		[DataMember]
		[AliasAsAttribute("numberOfItems")]
		public System.Int32 NumberOfItems { get; set; }

		/// <summary>
		/// Nullable, so a caller can leave it unset. NumberOfItems is a plain int and is always
		/// sent, as 0 if never assigned.
		/// </summary>
		[DataMember]
		[AliasAsAttribute("beforeWallItemId")]
		public System.Int32? BeforeWallItemId { get; set; }
	}
}
namespace SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO
{
	using SOLRIRO.FenvaRex;
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using SOLRIRO.FenvaRex.Endpoints.AccountInformation.Enums;
	using Newtonsoft.Json;
	using Refit;

	[DataContract]
	public class AccountHolderDTO
	{
		int partyId;string name;
		[DataMember]
		public System.Int32 PartyId { get; set; }

		[DataMember]
		public System.String Name { get; set; }
	}

	public class AccountOperatorDTO
	{
		int accountOperatorId;bool is2FaEnabledAo;bool isNfaEnabledClient;bool isFifo;Int64 daysUntilExpiryForDemo;bool isDmaClient;
		[DataMember]
		public System.Int32 AccountOperatorId { get; set; }

		[DataMember]
		public System.Boolean Is2FaEnabledAo { get; set; }

		[DataMember]
		public bool IsNfaEnabledClient { get; set; }

		[DataMember]
		public bool IsFifo { get; set; }

		/// <summary>
		/// A 64-bit count, unlike the 32-bit ids and flags beside it.
		/// </summary>
		[DataMember]
		public Int64 DaysUntilExpiryForDemo { get; set; }

		[DataMember]
		public bool IsDmaClient { get; set; }
	}

	/// <summary>
	/// Both user-detail slots carry screen name, first and last name and avatar, because
	/// ApiSecondaryUserDetailsDTO adds nothing to ApiPrimaryUserDetailsDTO. The numeric type id and
	/// its text description travel side by side.
	/// </summary>
	[DataContract]
	public class ApiCommunityActionDTO
	{
		int communityActionId;ApiPrimaryUserDetailsDTO primaryUserDetails;int communityActionTypeId;string communityActionTypeDescription;ApiSecondaryUserDetailsDTO secondaryUserDetails;DateTime createDate;
		[DataMember]
		public System.Int32 CommunityActionId { get; set; }

		[DataMember]
		public ApiPrimaryUserDetailsDTO PrimaryUserDetails { get; set; }

		[DataMember]
		public System.Int32 CommunityActionTypeId { get; set; }

		[DataMember]
		public System.String CommunityActionTypeDescription { get; set; }

		[DataMember]
		public ApiSecondaryUserDetailsDTO SecondaryUserDetails { get; set; }

		[DataMember]
		public System.DateTime CreateDate { get; set; }
	}

	/// <summary>
	/// Adds no members, so it carries exactly ApiFollowerDTO's screen name and client account id
	/// and differs only in its type name.
	/// </summary>
	public class ApiFollowedDTO : ApiFollowerDTO
	{
	}

	[DataContract]
	public class ApiFollowerDTO
	{
		string screenName;int clientAccountId;
		[DataMember]
		public System.String ScreenName { get; set; }

		[DataMember]
		public int ClientAccountId { get; set; }
	}

	[DataContract]
	public class ApiListTopHoldersDTO
	{
		int marketId;IList<ApiTopHolderDTO> users;
		/// <summary>
		/// AliasAs renames the parameter to "MarketID" only where Refit builds query or form
		/// parameters. JSON serializers ignore it.
		/// </summary>
		[DataMember]
		[AliasAsAttribute("MarketID")]
		public int MarketId { get; set; }

		[DataMember]
		public IList<ApiTopHolderDTO> Users { get; set; }
	}

	[DataContract]
	public class ApiPrimaryUserDetailsDTO
	{
		string screenName;string firstName;string lastName;string avatar;
		[DataMember]
		public System.String ScreenName { get; set; }

		[DataMember]
		public System.String FirstName { get; set; }

		[DataMember]
		public System.String LastName { get; set; }

		[DataMember]
		public System.String Avatar { get; set; }
	}

	public class ApiSecondaryUserDetailsDTO : ApiPrimaryUserDetailsDTO
	{
	}

	[DataContract]
	public class ApiTopHolderDTO
	{
		string screenName;string avatar;int? quantity;Direction direction;
		public System.String ScreenName { get; set; }

		public System.String Avatar { get; set; }

		/// <summary>
		/// Nullable, so a top holder may come with no quantity at all.
		/// </summary>
		public System.Nullable<Int32> Quantity { get; set; }

		/// <summary>
		/// StringEnumConverter makes Newtonsoft.Json write Direction as its member name instead of
		/// its number and read names back. Renaming a Direction member therefore changes the wire
		/// text.
		/// </summary>
		[DataMember]
		[JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
		public Direction Direction { get; set; }
	}

	[DataContract]
	public class ApiTradeActionDTO
	{
		int tradeActionId;int orderId;string direction;decimal quantity;decimal price;string tradeType;int marketId;string marketName;string marketType;DateTime lastChangedDateTimeUtc;int clientId;string avatar;string facebookId;string screenName;string firstName;string lastName;Decimal? roi;
		[DataMember]
		public System.Int32 TradeActionId { get; set; }

		[DataMember]
		public System.Int32 OrderId { get; set; }

		/// <summary>
		/// A plain string here, not the Direction enum used by ApiTopHolderDTO, so the value passes
		/// through without enum conversion.
		/// </summary>
		[DataMember]
		public System.String Direction { get; set; }

		[DataMember]
		public System.Decimal Quantity { get; set; }

		[DataMember]
		public System.Decimal Price { get; set; }

		[DataMember]
		public System.String TradeType { get; set; }

		[DataMember]
		public System.Int32 MarketId { get; set; }

		[DataMember]
		public System.String MarketName { get; set; }

		[DataMember]
		public System.String MarketType { get; set; }

		[DataMember]
		public System.DateTime LastChangedDateTimeUTC { get; set; }

		[DataMember]
		public System.Int32 ClientId { get; set; }

		[DataMember]
		public System.String Avatar { get; set; }

		[DataMember]
		public System.String FacebookId { get; set; }

		[DataMember]
		public System.String ScreenName { get; set; }

		[DataMember]
		public System.String FirstName { get; set; }

		[DataMember]
		public System.String LastName { get; set; }

		/// <summary>
		/// Nullable, so a trade action can arrive without a return figure.
		/// </summary>
		[DataMember]
		public System.Decimal? ROI { get; set; }
	}

	/// <summary>
	/// None of these members set a Name, so Newtonsoft.Json uses the property names as JSON keys.
	/// Renaming one, including the spelling LastTradedMartketUnderlyingType, changes the key it
	/// reads and writes.
	/// </summary>
	public class ApiTraderDetailsDTO
	{
		int clientAccountId;string screenName;int numberOfFollowers;int averageTradeLength;string avatarUrl;string lastTradedMartketUnderlyingType;string lastTradedMarketId;string lastTradedMarket;string dateLastTradePlaced;int numberOfTradersFollowed;bool isFollowing;
		[DataMember]
		public System.Int32 ClientAccountId { get; set; }

		[DataMember]
		public System.String ScreenName { get; set; }

		[DataMember]
		public int NumberOfFollowers { get; set; }

		[DataMember]
		public int AverageTradeLength { get; set; }

		[DataMember]
		public string AvatarUrl { get; set; }

		[DataMember]
		public System.String LastTradedMartketUnderlyingType { get; set; }

		[DataMember]
		public System.String LastTradedMarketId { get; set; }

		[DataMember]
		public System.String LastTradedMarket { get; set; }

		/// <summary>
		/// Held as a string, like LastTradedMarketId, so no date or number parsing happens on it
		/// here.
		/// </summary>
		[DataMember]
		public System.String DateLastTradePlaced { get; set; }

		[DataMember]
		public int NumberOfTradersFollowed { get; set; }

		[DataMember]
		public bool IsFollowing { get; set; }
	}

	/// <summary>
	/// Same shape as ApiUserFollowersDTO: one screen name plus a list of ApiFollowerDTO. Only the
	/// list property's name tells the two directions apart.
	/// </summary>
	[DataContract]
	public class ApiUserFollowedUsersDTO
	{
		string screenName;IList<ApiFollowerDTO> followedUsers;
		[DataMember]
		public System.String ScreenName { get; set; }

		[DataMember]
		public IList<ApiFollowerDTO> FollowedUsers { get; set; }
	}

	[DataContract]
	public class ApiUserFollowersDTO
	{
		string screenName;IList<ApiFollowerDTO> followers;
		[DataMember]
		public System.String ScreenName { get; set; }

		[DataMember]
		public IList<ApiFollowerDTO> Followers { get; set; }
	}

	/// <summary>
	/// Pairs the numeric trading account id with its text code.
	/// </summary>
	[DataContract]
	public class ApiUserTradingAccountDTO
	{
		int tradingAccountId;string tradingAccountCode;
		[DataMember]
		public int TradingAccountId { get; set; }

		[DataMember]
		public string TradingAccountCode { get; set; }
	}
}
