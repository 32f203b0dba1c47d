using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Brarovo.Front.Api.DeliveryHistoryPlugin.Core.Common;
using Brarovo.Front.Api.DeliveryHistoryPlugin.ViewModels.Interfaces;

namespace Brarovo.Front.Api.DeliveryHistoryPlugin.ViewModels
{
    /// <summary>
    /// Позиция заказа
    /// </summary>
    public abstract class OrderItemModel : IOrderItemModel, INotifyPropertyChanged
    {
        private string addedMessage;

        /// <summary>
        /// The command parameter is the item to add. The action is wrapped as given and may be
        /// null.
        /// </summary>
        protected OrderItemModel(
            string name, 
            decimal amount, 
            IProductSize productSize, 
            bool isAvailable,
            Action<IOrderItemModel> addOrderItemToDeliveryAction)
        {
            Name = name;
            Amount = amount;
            ProductSize = productSize;
            IsAvailable = isAvailable;
            // The same action is shared with the owning delivery's repeat command.
            AddOrderItemToDeliveryCommand = new Command<IOrderItemModel>(addOrderItemToDeliveryAction);
        }

        /// <summary>
        /// Название
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Количество
        /// </summary>
        public decimal Amount { get; }

        /// <summary>
        /// Размер порции
        /// </summary>
        public IProductSize ProductSize { get; }


        /// <summary>
        /// Доступность
        /// </summary>
        public bool IsAvailable { get; }


        /// <summary>
        /// Строка для отображения
        /// </summary>
        public string MultiString { get; init; }

        /// <summary>
        /// Событие для Binding и уведомления об изменении свойств
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Вызывает событие PropertyChanged
        /// </summary>
        /// <param name="name">Имя свойства, для которого возникло событие (по умолчанию определяется атрибутом [CallerMemberName])</param>
        protected void OnPropertyChanged([CallerMemberName] string name = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        public string AddedMessage
        {
            get => addedMessage;
            set
            {
                // Setting the same message again raises no event, so bindings are not refreshed
                // needlessly.
                if (addedMessage == value) return;
                addedMessage = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// This raises no change notification, so a binding to it does not update after a write.
        /// </summary>
        public int AddedCounter { get; set; }

        public ICommand AddOrderItemToDeliveryCommand { get; } 
    }
}
