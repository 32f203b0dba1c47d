namespace Brarovo.Front.Api.Coperto
{
    /// <summary> Type of coperto editing window. </summary>
    public enum CopertoPopupType
    {
        /// <summary> Simple popup. </summary>
        Simple,

        /// <summary> Extended popup. </summary>
        Extended
    }
}
