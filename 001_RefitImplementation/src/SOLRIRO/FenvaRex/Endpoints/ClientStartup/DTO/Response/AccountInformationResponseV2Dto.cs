/*
 * Wraps a single account-information result so the startup response can carry it as one nested
 * member; the class adds no logic beyond a property over its backing field.
 */
using Refit;
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using System.Threading;
using System.Net.Http;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Collections.Generic;

namespace SOLRIRO.FenvaRex.Endpoints.ClientStartup.DTO.Response
{
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    using SOLRIRO.FenvaRex.Endpoints.ClientStartup.DTO.Response;
    using SOLRIRO.FenvaRex.Endpoints.Preferences.DTO.Response;
    using SOLRIRO.FenvaRex.Endpoints.Messages.DTO.Response;
    using SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO.Response;
    using SOLRIRO.FenvaRex.Endpoints.Margin.DTO.Response;

    [DataContractAttribute()]
    public class AccountInformationResponseV2Dto
    {
        /// <summary>
        /// No access modifier, so the field is private; it stays null when the response carries no
        /// account result, so readers of AccountResult must check for null.
        /// </summary>
        SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO.Response.AccountInformationResponseDTO accountResultField;
        
        [DataMemberAttribute()]
        public SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO.Response.AccountInformationResponseDTO AccountResult {
            get {
                return this.accountResultField;
            }
            set {
                this.accountResultField = value;
            }
        }
    }
}
