/*
 * Keeps the parameter from Prepare, which stays default until Prepare runs, so overrides must call
 * base.
 */
namespace FenvaRex.Mobile.Core.ViewModels.Base
{
    public abstract class ViewModelBase<TParameter> : ViewModelBase, IViewModelBase<TParameter>
    {
        public TParameter NavigationParameter { get; private set; }

        public virtual void Prepare(TParameter parameter) => NavigationParameter = parameter;
    }
}
