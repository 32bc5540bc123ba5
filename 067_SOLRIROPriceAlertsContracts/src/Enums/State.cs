/*
 * Two-value mode enum; Creating aliases Create, while Editing and Edit alias Update.
 */
namespace SOLRIRO.PriceAlerts.Contracts.Enums;

public enum State
{
    Create,
    Update,
    Creating = Create,
    Editing = Update,
    Edit = Update
}
