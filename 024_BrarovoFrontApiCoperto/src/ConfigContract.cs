/*
 * Carries plugin settings in plain public fields, with product and section identifiers as strings,
 * for the cloud save operation.
 */
namespace Brarovo.Front.Api.Coperto
{
    public sealed class ConfigContract
    {
        public bool Active;
        public string[] ProductIds;
        public SectionToProductContract[] SectionIdsToProductIds;
        public bool SimplePopupOnOrderCreate;
        public bool SimplePopupTypeOnGuestAdd;
        public bool AdditionalCheckBeforePayment;
    }
}
