using FenvaRex.Mobile.Core.Factories.CommandBuilders.Interfaces;
using FenvaRex.Mobile.Core.Services.Navigation;
using FenvaRex.Mobile.Core.ViewModels.Base;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.ViewModels.Dialogs
{
    /// <summary>A prompt asking the user for a value, closed by <see cref="SubmitCommand"/> or <see cref="CancelCommand"/>.</summary>
    public abstract class InputPromptViewModel<TParameter, TResult> : ResultViewModelBase<TParameter, TResult>
        where TParameter : IResultParameter<TResult>
    {
        protected InputPromptViewModel(ICommandBuilderFactory commandBuilderFactory)
        {
            CommandBuilderFactory = commandBuilderFactory;
        }

        protected ICommandBuilderFactory CommandBuilderFactory { get; }

        public abstract IMvxCommand SubmitCommand { get; }

        public abstract IMvxCommand CancelCommand { get; }
    }
}
