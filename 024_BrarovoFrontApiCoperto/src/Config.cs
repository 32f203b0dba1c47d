/*
 * Holds the plugin's XML-serialized options together with a runtime cache built from them. Under a
 * lock, FillCache loads the host terminals group's sections and default table. It then resolves
 * ProductIds into products, keeping only dishes without a rate schedule, sets IsValid from whether
 * any remain, and pairs the configured section/product ids with the cached objects.
 * ProductsChanged and SectionsChanged rebuild parts of that cache under the same lock. Until
 * FillCache runs, Products and HostSections are empty arrays.
 */
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.Data.Organization.Sections;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
namespace Brarovo.Front.Api.Coperto
{
    [XmlRoot("config")] public sealed class Config
    {
        public const string PluginName = "CopertoPlugin"; // Do not change name.
        public const string PluginPin = "12344321"; // Do not change.
        /// <summary>
        /// A configured id whose product fails this check is left out of Products, so it cannot be
        /// used as a section default.
        /// </summary>
        static bool ProductFilter(IProduct product)
        {
            return product != null && product.Type == ProductType.DISH && product.RateSchedule == null;
        }
        /// <summary>
        /// Serializes the rebuilds so FillCache, ProductsChanged and SectionsChanged don't
        /// interleave their updates of the runtime properties.
        /// </summary>
        readonly object syncObj = new object();
        #region Runtime state
        [XmlIgnore] public ITable DefaultTable { get; private set; }
        /// <summary>
        /// True only when at least one configured product passed the filter at the last product
        /// rebuild.
        /// </summary>
        [XmlIgnore] public bool IsValid { get; private set; }
        #endregion
        #region Options
        [XmlElement] public CopertoPopupType PopupTypeOnOrderCreate { get; set; }
        [XmlElement] public CopertoPopupType PopupTypeOnGuestAdd { get; set; }
        [XmlElement] public bool AdditionalCheckBeforePayment { get; set; }
        #endregion
        public static Config CreateDefault()
        {
            return new Config(); // After creation it should not be changed in any way.
        }
        /// <summary>
        /// Returns this so the call can be chained right after creating or deserializing a config.
        /// </summary>
        public Config FillCache()
        {
            lock (syncObj)
            {
                // Sections are loaded first because CheckProductsAndFillSections ends by pairing
                // ids against HostSections.
                FillCachedSections();
                // An id with no product yields null, which ProductFilter drops; list order follows
                // the HashSet's enumeration.
                Products = ProductIds.Select(id => PluginContext.Operations.TryGetProductById(id))
                    .Where(ProductFilter)
                    .ToList();
                CheckProductsAndFillSections();
            }
            return this;
        }
        public void ProductsChanged(IList<IProduct> changedProducts)
        {
            lock (syncObj)
            {
                // Removes entries equal to a changed product, then appends the changed ones that
                // pass the filter and whose id is in ConfigService.Config.ProductIds. With
                // Products {A,B} and changes {B,C}, both configured dishes, Except leaves {A} and
                // the result is {A,B,C}.
                Products = Products.Except(changedProducts)
                    .Concat(changedProducts.Where(x => ProductFilter(x) && ConfigService.Config.ProductIds.Contains(x.Id)).Distinct())
                    .ToList(); // Avoiding possible default object equality comparison in standard Union().
                CheckProductsAndFillSections();
            }
        }
        /// <summary>
        /// Re-pairs with the existing Products; neither IsValid nor the product list is recomputed.
        /// </summary>
        public void SectionsChanged()
        {
            lock (syncObj)
            {
                FillCachedSections();
                FillConfigSections();
            }
        }
        void CheckProductsAndFillSections()
        {
            if (Products.Count == 0)
            {
                IsValid = false;
                PluginContext.Log.Warn("There are no products to use as coperto.");
            }
            else
            {
                // Inactive products still count toward validity; they are only marked as deleted
                // in the log.
                IsValid = true;
                PluginContext.Log.Info("Coperto products:" + Environment.NewLine +
                    string.Join(Environment.NewLine, Products.Select(p => $"“{p.Name}”" + (p.IsActive ? string.Empty : " (deleted)"))));
            }
            FillConfigSections();
        }
        void FillConfigSections()
        {
            // SingleOrDefault throws if two sections or two cached products share an id; a pair
            // whose section or product isn't found is dropped.
            SectionsToProducts = SectionIdsToProductIds.Select(x => (HostSections.SingleOrDefault(s => s.Id == x.SectionId), Products.SingleOrDefault(p => p.Id == x.ProductId)))
                .Where(x => x.Item1 != null && x.Item2 != null) // Not null means data is found and is valid.
                .ToList();
            PluginContext.Log.Info(SectionsToProducts.Count > 0
                ? "Section defaults:" + Environment.NewLine + string.Join(Environment.NewLine, SectionsToProducts
                    .Select(i => $"“{i.Item1.Name}” — “{i.Item2.Name}”"))
                : "There are no default products for sections.");
        }
        void FillCachedSections()
        {
            var terminalsGroup = PluginContext.Operations.GetHostTerminalsGroup();
            HostSections = PluginContext.Operations.GetTerminalsGroupRestaurantSections(terminalsGroup);
            DefaultTable = terminalsGroup.DefaultTable;
            // A missing default table is only logged, and DefaultTable stays null.
            if (DefaultTable == null)
            {
                PluginContext.Log.Warn($"Default table is not specified for group “{terminalsGroup.Name}”.");
                return;
            }
            PluginContext.Log.Info($"Default table: {DefaultTable.Number} (“{DefaultTable.Name}”)");
        }
        #region Runtime state
        /// <summary>
        /// Empty defaults let these be read before FillCache without null checks.
        /// </summary>
        [XmlIgnore] public IList<IProduct> Products { get; private set; } = Array.Empty<IProduct>();
        [XmlIgnore] public IReadOnlyCollection<(IRestaurantSection, IProduct)> SectionsToProducts { get; private set; } = Array.Empty<(IRestaurantSection, IProduct)>();
        [XmlIgnore] public IReadOnlyCollection<IRestaurantSection> HostSections { get; private set; } = Array.Empty<IRestaurantSection>();
        #endregion
        #region Options
        /// <summary>
        /// Remains true when the element is absent from the XML.
        /// </summary>
        [XmlElement] public bool IsActive { get; set; } = true;
        /// <summary>
        /// The set keeps duplicate ids out, so each product is looked up once.
        /// </summary>
        [XmlArrayItem("id")] public HashSet<Guid> ProductIds { get; set; } = new HashSet<Guid>();
        [XmlArrayItem("i")] public List<SectionToProduct> SectionIdsToProductIds { get; set; } = new List<SectionToProduct>();
        public struct SectionToProduct
        {
            public Guid SectionId { get; set; }
            public Guid ProductId { get; set; }
            public SectionToProduct(Guid sectionId, Guid productId)
            {
                SectionId = sectionId;
                ProductId = productId;
            }
        }
        #endregion
    }
}
