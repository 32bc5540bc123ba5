/*
 * Presentation object that copies a domain market tag's id, name, weighting and children, with the
 * children mapped to tag presentation objects. It adds a change-notifying tile visibility flag,
 * which MarketSearchTagsPO filters on.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using MapsterMapper;
using System.Collections.Generic;
using SOLRIRO.Markets.Application.PresentationObjects.Interfaces;
using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.Markets.Application.PresentationObjects
{
    public class MarketTagPO : POBase, IMarketTagPO
    {
        private bool _tileVisible;

        public MarketTagPO(IMarketTag marketTag, IMapper mapper)
        {
            MarketTagId = marketTag.MarketTagId;
            Name = marketTag.Name;
            Weighting = marketTag.Weighting;
            Children = mapper.Map<IList<IMarketTagPO>>(marketTag.Children);

            // Every tag starts visible. This goes through the setter, so moving from the false
            // default raises a property change during construction.
            IsTileVisible = true;
        }

        public int MarketTagId { get; }

        public string Name { get; }

        public int? Weighting { get; }

        public IList<IMarketTagPO> Children { get; }

        public bool IsTileVisible
        {
            get => _tileVisible;
            set
            {
                if (_tileVisible == value)
                {
                    return;
                }

                _tileVisible = value;
                RaisePropertyChanged(() => IsTileVisible);
            }
        }
    }
}
