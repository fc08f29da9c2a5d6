using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;

// Deriving the Purchaser class from IStoreListener enables it to receive messages
// from Unity Purchasing.
public class Purchaser : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// Static so the references outlive this component; a later Purchaser's Start skips
    /// initialization once a controller is set.
    /// </summary>
    private static IStoreController m_StoreController;          // The Unity Purchasing system.
    private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.

    /// <summary>
    /// These generic IDs are registered and recognised in ProcessPurchase but grant nothing.
    /// </summary>
    public static string kProductIDConsumable = "consumable";
    public static string kProductIDNonConsumable = "nonconsumable";
    public static string kProductIDSubscription = "subscription";

    /// <summary>
    /// The same IDs are written as literals in InitializePurchasing and ProcessPurchase; changing a
    /// value here alone changes neither.
    /// </summary>
    public static string coin250 = "coin250";
    public static string coin500 = "coin500";
    public static string coin5000 = "coin5000";
    public static string coin10000 = "coin10000";

    public static string gold25 = "gold25";
    public static string gold50 = "gold50";
    public static string gold100 = "gold100";
    public static string gold250 = "gold250";
    public static string gold500 = "gold500";

    /// <summary>
    /// Used only in the subscription registration, which maps the generic ID to these per-store
    /// IDs.
    /// </summary>
    private static string kProductNameAppleSubscription = "com.unity3d.subscription.new";
    private static string kProductNameGooglePlaySubscription = "com.unity3d.subscription.original";

    void Start()
    {
        // If we haven't set up the Unity Purchasing reference
        if (m_StoreController == null)
        {
            // Begin to configure our connection to Purchasing
            InitializePurchasing();
        }
    }

    /// <summary>
    /// Once both references are set, repeat calls return at once; a failed start leaves them null
    /// so this can be called again.
    /// </summary>
    public void InitializePurchasing()
    {
        // If we have already connected to Purchasing ...
        if (IsInitialized())
        {
            // ... we are done here.
            return;
        }

        // Create a builder, first passing in a suite of Unity provided stores.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        // Add a product to sell / restore by way of its identifier, associating the general identifier
        // with its store-specific identifiers.
        builder.AddProduct(kProductIDConsumable, ProductType.Consumable);
        // Continue adding the non-consumable product.
        builder.AddProduct(kProductIDNonConsumable, ProductType.NonConsumable);
        // And finish adding the subscription product. Notice this uses store-specific IDs, illustrating
        // if the Product ID was configured differently between Apple and Google stores. Also note that
        // one uses the general kProductIDSubscription handle inside the game - the store-specific IDs 
        // must only be referenced here. 

        builder.AddProduct("coin250", ProductType.Consumable);
        // Registered as Consumable, so each pack can be bought again and ProcessPurchase must
        // grant it every time.
        builder.AddProduct("coin500", ProductType.Consumable);
        builder.AddProduct("coin5000", ProductType.Consumable);
        builder.AddProduct("coin10000", ProductType.Consumable);

        builder.AddProduct("gold25", ProductType.Consumable);
        builder.AddProduct("gold50", ProductType.Consumable);
        builder.AddProduct("gold100", ProductType.Consumable);
        builder.AddProduct("gold250", ProductType.Consumable);
        builder.AddProduct("gold500", ProductType.Consumable);



        builder.AddProduct(kProductIDSubscription, ProductType.Subscription, new IDs(){
                { kProductNameAppleSubscription, AppleAppStore.Name },
                { kProductNameGooglePlaySubscription, GooglePlay.Name },
            });
        // Kick off the remainder of the set-up with an asynchrounous call, passing the configuration 
        // and this class' instance. Expect a response either in OnInitialized or OnInitializeFailed.
        UnityPurchasing.Initialize(this, builder);
    }


    private bool IsInitialized()
    {
        // Only say we are initialized if both the Purchasing references are set.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }


    public void BuyConsumable()
    {
        // Buy the consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(kProductIDConsumable);
    }


    public void BuyNonConsumable()
    {
        // Buy the non-consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(kProductIDNonConsumable);
    }


    public void BuySubscription()
    {
        // Buy the subscription product using its the general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        // Notice how we use the general product identifier in spite of this ID being mapped to
        // custom store-specific identifiers above.
        BuyProductID(kProductIDSubscription);
    }

    /// <summary>
    /// The coin and gold packs have no Buy method of their own; callers pass their IDs here, and an
    /// ID not registered above is not found.
    /// </summary>
    public void BuyProductID(string productId)
    {
        // If Purchasing has been initialized ...
        if (IsInitialized())
        {
            // ... look up the Product reference with the general product identifier and the Purchasing 
            // system's products collection.
            Product product = m_StoreController.products.WithID(productId);

            // If the look up found a product for this device's store and that product is ready to be sold ... 
            if (product != null && product.availableToPurchase)
            {
                // ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed 
                // asynchronously.
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                m_StoreController.InitiatePurchase(product);
            }
            // Otherwise ...
            else
            {
                // ... report the fact e.g. if the product is temporarily unavailable at the store.
                Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }
        }
        // Otherwise ...
        else
        {
            // ... report the fact e.g. if Purchasing has not sucessfully initialized over the network.
            Debug.Log("BuyProductID FAIL. Not initialized.");
        }
    }


    // Restore purchases previously made by this customer. Some platforms automatically restore purchases like Google. 
    // Apple currently requires explicit purchase restoration for its consumable, non-consumable and subscription products.
    public void RestorePurchases()
    {
        // If Purchasing has not yet been set up ...
        if (!IsInitialized())
        {
            // ... report the situation and stop restoring. Consider either waiting longer, or retrying initialization.
            Debug.Log("RestorePurchases FAIL. Not initialized.");
            return;
        }

        // If we are running on an Apple device ... 
        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.OSXPlayer)
        {
            // ... begin restoring purchases
            Debug.Log("RestorePurchases started ...");

            // Fetch the Apple store-specific subsystem.
            var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
            // Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
            // the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
            apple.RestoreTransactions((result) => {
                // The first phase of restoration. If no more responses are received on ProcessPurchase then 
                // no purchases are available to be restored.
                Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
            });
        }
        // Otherwise ...
        else
        {
            // We are not running on an Apple device. No work is necessary to restore purchases.
            Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
        }
    }


    //  
    // --- IStoreListener
    //

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        // Purchasing has succeeded initializing. Collect our Purchasing references.
        Debug.Log("OnInitialized: PASS");

        // Overall Purchasing system, configured with products for this application.
        m_StoreController = controller;
        // Store specific subsystem, for accessing device-specific store features.
        m_StoreExtensionProvider = extensions;
    }


    /// <summary>
    /// The store references stay null, so every buy or restore call logs "Not initialized" until
    /// InitializePurchasing succeeds.
    /// </summary>
    public void OnInitializeFailed(InitializationFailureReason error)
    {
        // Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }


    /// <summary>
    /// IDs are matched ordinally, so case must agree with the registration. This callback can
    /// arrive at any time after initialization, including for purchases restored or left unfinished
    /// earlier, so ManageGame.manager and ViewInGame.sharedInstance must already exist whenever it
    /// arrives.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // A consumable product has been purchased by this user.
        if (string.Equals(args.purchasedProduct.definition.id, kProductIDConsumable, StringComparison.Ordinal))
        {
            // Generic products are only logged; no currency is added.
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
        }
        // Or ... a non-consumable product has been purchased by this user.
        else if (string.Equals(args.purchasedProduct.definition.id, kProductIDNonConsumable, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
        }
        // Or ... a subscription product has been purchased by this user.
        else if (string.Equals(args.purchasedProduct.definition.id, kProductIDSubscription, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
        }

        // Or ... a consumable product has been purchased by this user.
        else if (string.Equals(args.purchasedProduct.definition.id, "coin250", StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            // The balance is changed, shown and saved before Complete is returned below; once
            // Complete is returned the store does not deliver this purchase again.
            ManageGame.manager.coin += 250;
            ViewInGame.sharedInstance.UpdateCoins();
            ManageGame.manager.SavePurchaser();
        }
        else if (string.Equals(args.purchasedProduct.definition.id, "coin500", StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            ManageGame.manager.coin += 500;
            ViewInGame.sharedInstance.UpdateCoins();
            ManageGame.manager.SavePurchaser();
        }
        else if (string.Equals(args.purchasedProduct.definition.id, "coin5000", StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            ManageGame.manager.coin += 5000;
            ViewInGame.sharedInstance.UpdateCoins();
            ManageGame.manager.SavePurchaser();
        }
        else if (string.Equals(args.purchasedProduct.definition.id, "coin10000", StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            ManageGame.manager.coin += 10000;
            ViewInGame.sharedInstance.UpdateCoins();
            ManageGame.manager.SavePurchaser();
        }

        //Goldbean
        else if (string.Equals(args.purchasedProduct.definition.id, "gold25", StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            // Gold packs follow the same order as coins: add, refresh the gold display, save.
            ManageGame.manager.gold += 25;
            ViewInGame.sharedInstance.UpdateGoldBean();
            ManageGame.manager.SavePurchaser();
        }
        else if (string.Equals(args.purchasedProduct.definition.id, "gold50", StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            ManageGame.manager.gold += 50;
            ViewInGame.sharedInstance.UpdateGoldBean();
            ManageGame.manager.SavePurchaser();
        }
        else if (string.Equals(args.purchasedProduct.definition.id, "gold100", StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            ManageGame.manager.gold += 100;
            ViewInGame.sharedInstance.UpdateGoldBean();
            ManageGame.manager.SavePurchaser();
        }
        else if (string.Equals(args.purchasedProduct.definition.id, "gold250", StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            ManageGame.manager.gold += 250;
            ViewInGame.sharedInstance.UpdateGoldBean();
            ManageGame.manager.SavePurchaser();
        }
        else if (string.Equals(args.purchasedProduct.definition.id, "gold500", StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            ManageGame.manager.gold += 500;
            ViewInGame.sharedInstance.UpdateGoldBean();
            ManageGame.manager.SavePurchaser();
        }
        // Or ... an unknown product has been purchased by this user. Fill in additional products here....
        else
        {
            // An unrecognised ID still falls through to Complete, so the store finishes it with
            // nothing granted.
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
        }

        // Return a flag indicating whether this product has completely been received, or if the application needs 
        // to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
        // saving purchased products to the cloud, and when that save is delayed. 
        return PurchaseProcessingResult.Complete;
    }


    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
        // this reason with the user to guide their troubleshooting actions.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }




}
