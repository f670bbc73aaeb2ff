/*
 * Stand-in for Unity IAP (UnityEngine.Purchasing): a billing stand-in. Initialize hands the
 * listener a store controller holding the products added to the builder; every purchase is
 * answered unpaid (OnPurchaseFailed, PaymentDeclined). Tests alone may set
 * StoreController.PayForTests to have purchases paid: ProcessPurchase then receives the product
 * with a fresh Google Play-style transaction id. Answers come on the main thread at the next frame.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType
    {
        Consumable
    }

    public enum PurchaseProcessingResult
    {
        Complete
    }

    public enum InitializationFailureReason
    {
        PurchasingUnavailable
    }

    public enum PurchaseFailureReason
    {
        PaymentDeclined
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);

        void OnInitializeFailed(InitializationFailureReason error);

        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);

        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }

        void InitiatePurchase(Product product);
    }

    public interface IExtensionProvider
    {
    }

    public class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance()
        {
            return new StandardPurchasingModule();
        }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<Product> products = new List<Product>();

        public static ConfigurationBuilder Instance(StandardPurchasingModule first)
        {
            return new ConfigurationBuilder();
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            products.Add(new Product(id));
            return this;
        }
    }

    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            StoreController controller = new StoreController(listener, new ProductCollection(builder.products));
            Engine.Post(() => listener.OnInitialized(controller, controller));
        }
    }

    public class StoreController : IStoreController, IExtensionProvider
    {
        /// <summary>
        /// Set by tests only: purchases are paid while it is true. Nothing in the game sets it.
        /// </summary>
        public static bool PayForTests;

        private readonly IStoreListener listener;

        internal StoreController(IStoreListener listener, ProductCollection products)
        {
            this.listener = listener;
            this.products = products;
        }

        public ProductCollection products { get; private set; }

        public void InitiatePurchase(Product product)
        {
            bool paid = PayForTests;
            Engine.Post(() =>
            {
                if (paid)
                {
                    product.transactionID = "GPA." + Guid.NewGuid();
                    listener.ProcessPurchase(new PurchaseEventArgs(product));
                }
                else
                {
                    listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                }
            });
        }
    }

    public class ProductCollection
    {
        private readonly List<Product> all;

        internal ProductCollection(List<Product> all)
        {
            this.all = all;
        }

        /// <summary>
        /// The product with this id, or null when the store has none.
        /// </summary>
        public Product WithID(string id)
        {
            return all.Find(p => p.definition.id == id);
        }
    }

    public class ProductDefinition
    {
        internal ProductDefinition(string id)
        {
            this.id = id;
            storeSpecificId = id;
        }

        public string id { get; private set; }

        public string storeSpecificId { get; private set; }
    }

    public class Product
    {
        internal Product(string id)
        {
            definition = new ProductDefinition(id);
            availableToPurchase = true;
        }

        public ProductDefinition definition { get; private set; }

        public bool availableToPurchase { get; private set; }

        public string transactionID { get; internal set; }
    }

    public class PurchaseEventArgs
    {
        internal PurchaseEventArgs(Product purchasedProduct)
        {
            this.purchasedProduct = purchasedProduct;
        }

        public Product purchasedProduct { get; private set; }
    }
}
