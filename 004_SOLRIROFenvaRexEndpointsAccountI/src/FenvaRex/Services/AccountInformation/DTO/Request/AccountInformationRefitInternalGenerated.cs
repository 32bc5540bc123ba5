namespace FenvaRex.Services.AccountInformation.DTO.Request
{
	using System;
	using System.Collections.Generic;
	using Refit;
	using System.Runtime.Serialization;

	[DataContract]
	public class GetWallItemsForUsersRequestDTO
	{
		string screenNames;int numberOfItems;int? beforeWallItemId;
		[DataMember]
		[AliasAsAttribute("screenNames")]
		public string ScreenNames { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		[AliasAsAttribute("numberOfItems")]
		public System.Int32 NumberOfItems { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		[AliasAsAttribute("beforeWallItemId")]
		public System.Int32? BeforeWallItemId { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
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
		public System.Int32 PartyId { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public System.String Name { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
	}

	public class AccountOperatorDTO
	{
		int accountOperatorId;bool is2FaEnabledAo;bool isNfaEnabledClient;bool isFifo;Int64 daysUntilExpiryForDemo;bool isDmaClient;
		[DataMember]
		public System.Int32 AccountOperatorId { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public System.Boolean Is2FaEnabledAo { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public bool IsNfaEnabledClient { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public bool IsFifo { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public Int64 DaysUntilExpiryForDemo { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public bool IsDmaClient { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
	}

	[DataContract]
	public class ApiCommunityActionDTO
	{
		int communityActionId;ApiPrimaryUserDetailsDTO primaryUserDetails;int communityActionTypeId;string communityActionTypeDescription;ApiSecondaryUserDetailsDTO secondaryUserDetails;DateTime createDate;
		[DataMember]
		public System.Int32 CommunityActionId { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public ApiPrimaryUserDetailsDTO PrimaryUserDetails { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public System.Int32 CommunityActionTypeId { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public System.String CommunityActionTypeDescription { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public ApiSecondaryUserDetailsDTO SecondaryUserDetails { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public System.DateTime CreateDate { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
	}

	public class ApiFollowedDTO : ApiFollowerDTO
	{
	}

	[DataContract]
	public class ApiFollowerDTO
	{
		string screenName;int clientAccountId;
		[DataMember]
		public System.String ScreenName { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public int ClientAccountId { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
	}

	[DataContract]
	public class ApiListTopHoldersDTO
	{
		int marketId;IList<ApiTopHolderDTO> users;
		[DataMember]
		[AliasAsAttribute("MarketID")]
		public int MarketId { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public IList<ApiTopHolderDTO> Users { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
	}

	[DataContract]
	public class ApiPrimaryUserDetailsDTO
	{
		string screenName;string firstName;string lastName;string avatar;
		[DataMember]
		public System.String ScreenName { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public System.String FirstName { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public System.String LastName { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public System.String Avatar { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
	}

	public class ApiSecondaryUserDetailsDTO : ApiPrimaryUserDetailsDTO
	{
	}

	[DataContract]
	public class ApiTopHolderDTO
	{
		string screenName;string avatar;int? quantity;Direction direction;
		public System.String ScreenName { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		public System.String Avatar { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		public System.Nullable<Int32> Quantity { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		[JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
		public Direction Direction { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
	}

	[DataContract]
	public class ApiTradeActionDTO
	{
		int tradeActionId;int orderId;string direction;decimal quantity;decimal price;string tradeType;int marketId;string marketName;string marketType;DateTime lastChangedDateTimeUtc;int clientId;string avatar;string facebookId;string screenName;string firstName;string lastName;Decimal? roi;
		[DataMember]
		public System.Int32 TradeActionId { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public System.Int32 OrderId { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public System.String Direction { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public System.Decimal Quantity { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public System.Decimal Price { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public System.String TradeType { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public System.Int32 MarketId { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public System.String MarketName { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public System.String MarketType { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public System.DateTime LastChangedDateTimeUTC { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public System.Int32 ClientId { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public System.String Avatar { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public System.String FacebookId { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public System.String ScreenName { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public System.String FirstName { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public System.String LastName { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public System.Decimal? ROI { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
	}

	public class ApiTraderDetailsDTO
	{
		int clientAccountId;string screenName;int numberOfFollowers;int averageTradeLength;string avatarUrl;string lastTradedMartketUnderlyingType;string lastTradedMarketId;string lastTradedMarket;string dateLastTradePlaced;int numberOfTradersFollowed;bool isFollowing;
		[DataMember]
		public System.Int32 ClientAccountId { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public System.String ScreenName { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public int NumberOfFollowers { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public int AverageTradeLength { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public string AvatarUrl { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public System.String LastTradedMartketUnderlyingType { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public System.String LastTradedMarketId { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public System.String LastTradedMarket { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public System.String DateLastTradePlaced { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public int NumberOfTradersFollowed { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public bool IsFollowing { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
	}

	[DataContract]
	public class ApiUserFollowedUsersDTO
	{
		string screenName;IList<ApiFollowerDTO> followedUsers;
		[DataMember]
		public System.String ScreenName { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public IList<ApiFollowerDTO> FollowedUsers { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
	}

	[DataContract]
	public class ApiUserFollowersDTO
	{
		string screenName;IList<ApiFollowerDTO> followers;
		[DataMember]
		public System.String ScreenName { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public IList<ApiFollowerDTO> Followers { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
	}

	[DataContract]
	public class ApiUserTradingAccountDTO
	{
		int tradingAccountId;string tradingAccountCode;
		[DataMember]
		public int TradingAccountId { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		[DataMember]
		public string TradingAccountCode { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
	}
}
