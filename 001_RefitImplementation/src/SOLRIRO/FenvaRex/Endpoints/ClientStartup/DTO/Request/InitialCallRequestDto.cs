/*
 * Holds the request body the startup call posts: two string lists and an integer culture
 * identifier. Each value sits in a plain property over a private backing field, with no checks.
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

namespace SOLRIRO.FenvaRex.Endpoints.ClientStartup.DTO.Request
{
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    using SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO.Request;

    /// <summary>
    /// With DataContract on the class, serializers that honor these attributes write only members
    /// marked DataMember, so a property added without that attribute would be left out of the
    /// request.
    /// </summary>
    [DataContractAttribute()]
    public class InitialCallRequestDto
    {
        
        private System.Collections.Generic.IList<string> interestingItemsField;
        
        private System.Collections.Generic.IList<string> clientpreferenceField;
        
        /// <summary>
        /// Value type, so an unset culture identifier goes out as 0 rather than being left out,
        /// while the two lists stay null until assigned.
        /// </summary>
        private int cultureIdField;

        [DataMemberAttribute()]
        public System.Collections.Generic.IList<string> InterestingItems {
            get {
                return this.interestingItemsField;
            }
            set {
                this.interestingItemsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.IList<string> ClientPreference {
            get {
                return this.clientpreferenceField;
            }
            set {
                this.clientpreferenceField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int CultureId {
            get {
                return this.cultureIdField;
            }
            set {
                this.cultureIdField = value;
            }
        }
    }
}
