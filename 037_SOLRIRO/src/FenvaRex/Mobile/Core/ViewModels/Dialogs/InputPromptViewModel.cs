/*
 * Abstract base for prompt dialogs that return a result. The parameter type must carry the result
 * type. It keeps a command builder factory for subclasses, which must supply the submit and cancel
 * commands.
 */
using FenvaRex.Mobile.Core.Factories.CommandBuilders.Interfaces;
using FenvaRex.Mobile.Core.Services.Navigation;
using FenvaRex.Mobile.Core.ViewModels.Base;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.ViewModels.Dialogs
{
    public abstract class InputPromptViewModel<TParameter, TResult> : ResultViewModelBase<TParameter, TResult>
        where TParameter : IResultParameter<TResult>
    {
        protected InputPromptViewModel(ICommandBuilderFactory commandBuilderFactory)
        {
            CommandBuilderFactory = commandBuilderFactory;
        }

        /// <summary>
        /// Set once in the constructor; subclasses use it to build their commands.
        /// </summary>
        protected ICommandBuilderFactory CommandBuilderFactory { get; }

        public abstract IMvxCommand SubmitCommand { get; }

        public abstract IMvxCommand CancelCommand { get; }
    }
}
