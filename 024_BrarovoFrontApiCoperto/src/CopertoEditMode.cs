namespace Brarovo.Front.Api.Coperto
{
    /// <summary> Coperto editing mode. </summary>
    public enum CopertoEditMode
    {
        /// <summary> Creating the order. </summary>
        OrderCreating,

        /// <summary> Adding a guest to the live order. </summary>
        GuestsAdding,

        /// <summary> Removing a guest from the live order. </summary>
        GuestsDeleting,

        /// <summary> Changing the section of the live order. </summary>
        OrderSectionChanging,

        /// <summary> Starting payment / bill screen. </summary>
        OrderBilling,

        /// <summary> Navigating for payment from element selection screen. </summary>
        PaymentScreenNavigating,

        /// <summary> Clicking the button to call the editing window. </summary>
        ButtonClicking
    }
}
