namespace Brarovo.Front.Api.Coperto
{
    /// <summary> Section ID to product ID matching. </summary>
    public struct SectionToProductContract
    {
        /// <summary> Section ID. </summary>
        public string SectionId;

        /// <summary> Product ID. </summary>
        public string ProductId;
    }
}
