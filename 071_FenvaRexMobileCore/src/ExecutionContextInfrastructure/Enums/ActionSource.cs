namespace FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;

/// <summary>What started an action or command (attached to its execution context).</summary>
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
