// Stand-in for the Windows Runtime: the app store, not rebuilt. It answers as for an app acquired with no campaign:
// no SKU in the user's collection, a license with no extended data, and an empty purchase campaign id.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Foundation;

namespace Windows.Services.Store
{
    public sealed class StoreContext
    {
        public static StoreContext GetDefault()
        {
            return new StoreContext();
        }

        public IAsyncOperation<StoreProductResult> GetStoreProductForCurrentAppAsync()
        {
            return Task.FromResult(new StoreProductResult()).AsAsyncOperation();
        }

        public IAsyncOperation<StoreAppLicense> GetAppLicenseAsync()
        {
            return Task.FromResult(new StoreAppLicense()).AsAsyncOperation();
        }
    }

    public sealed class StoreProductResult
    {
        public StoreProduct Product { get; } = new StoreProduct();
    }

    public sealed class StoreProduct
    {
        public IReadOnlyList<StoreSku> Skus { get; } = new StoreSku[0];
    }

    public sealed class StoreSku
    {
        public bool IsInUserCollection { get; }

        public StoreCollectionData CollectionData { get; }
    }

    public sealed class StoreCollectionData
    {
        public string CampaignId { get; }
    }

    public sealed class StoreAppLicense
    {
        public string ExtendedJsonData { get; } = "{}";
    }
}

namespace Windows.ApplicationModel.Store
{
    public static class CurrentApp
    {
        public static IAsyncOperation<string> GetAppPurchaseCampaignIdAsync()
        {
            return Task.FromResult("").AsAsyncOperation();
        }
    }
}
