/*
 * Immutable regulatory flags and creation date for a client account. The constructor parameter
 * isMiFidRegulator is stored under IsMiFIDRegulator, and the date is kept as a plain DateTime.
 */
using System;
using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.User.Application.Models
{
    public class Regulatory : IRegulatory
    {
        public Regulatory(bool isMiFidRegulator, bool isPiisProvided, DateTime clientAccountCreationDate)
        {
            IsMiFIDRegulator = isMiFidRegulator;
            IsPiisProvided = isPiisProvided;
            ClientAccountCreationDate = clientAccountCreationDate;
        }

        public bool IsMiFIDRegulator { get; }
        public bool IsPiisProvided { get; }
        public DateTime ClientAccountCreationDate { get; }
    }
}
