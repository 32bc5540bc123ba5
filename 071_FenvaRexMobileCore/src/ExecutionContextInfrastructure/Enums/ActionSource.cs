/*
 * Names where an action started. The holder base falls back to its ActionSource property, which is
 * User (zero) until a source is attached.
 */
namespace FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums
{
    public enum ActionSource
    {
        User,
        UserAction,
        UserActionSource,
        UserInteraction,
        USERGESTURE,
        UI,
        Button,
        Primary,
        Confirm,
        Quote,
        Hud,
        Dashboard,
        Portfolio,
        ViewModel,
        ViewModelAction,
        TradeV2Presenter,
        Automatic,
        SYSTEM
    }
}
