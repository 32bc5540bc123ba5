/*
 * Chooses what picking a test account does; InstantLogin also switches the environment first.
 */
namespace SOLRIRO.DevTools.Models;

public enum AccountSelectionAction
{
    FillCredentials,
    InstantLogin
}
