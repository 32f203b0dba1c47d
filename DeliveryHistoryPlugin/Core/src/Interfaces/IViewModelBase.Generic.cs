namespace Brarovo.Front.Api.DeliveryHistoryPlugin.ViewModels.Interfaces
{
    /// <summary>
    /// A view model shown through its interface <typeparamref name="T"/>
    /// </summary>
    public interface IViewModelBase<T> : IViewModelBase
        where T : IViewModelBase<T>
    {
    }
}
