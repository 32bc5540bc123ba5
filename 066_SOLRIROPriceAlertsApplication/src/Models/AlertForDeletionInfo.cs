/*
 * Bundles an alert item picked for deletion with its index in the list and the snackbar payload
 * that goes with it; all three are fixed at construction.
 */
using SOLRIRO.PriceAlerts.Application.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.Payloads.Snackbars.Interfaces;

namespace SOLRIRO.PriceAlerts.Application.Models
{
    public class AlertForDeletionInfo
    {
        public AlertForDeletionInfo(int index, IPriceAlertPO item, ISnackbarPayload snackbarPayload)
        {
            Index = index;
            Item = item;
            SnackbarPayload = snackbarPayload;
        }

        public int Index { get; }
        public IPriceAlertPO Item { get; }
        public ISnackbarPayload SnackbarPayload { get; }
    }
}
