// Stand-ins for the outside SDKs the game's scripts name: Unity IAP (UnityEngine.Purchasing; no store here, so
// nothing is ever bought), Yodo1 MAS ads, Il2CppDummyDll's attributes, and the Aitoc consent/analytics SDK.
using System;

namespace UnityEngine.Purchasing
{
    public interface IStoreListener
    {
    }

    public interface IStoreController
    {
    }

    public interface IExtensionProvider
    {
    }

    public enum InitializationFailureReason
    {
    }

    public enum PurchaseProcessingResult
    {
    }

    public enum PurchaseFailureReason
    {
    }

    public class Product
    {
    }

    public class PurchaseEventArgs
    {
    }
}

namespace Yodo1.MAS
{
    public class Yodo1U3dAdError
    {
    }
}

namespace Il2CppDummyDll
{
    public class TokenAttribute : Attribute
    {
        public string Token { get; set; }
    }

    public class FieldOffsetAttribute : Attribute
    {
        public string Offset { get; set; }
    }
}

public static class AitocManager
{
    public static void AppTrackingNotify(Action<bool> callback) => callback(true);

    // The consent form: answered at once, as a success that needs the form shown.
    public static void UMPGetGDPRForm(Action<bool, bool> callback) => callback(true, true);
}

public static class AitocPlugin
{
    public static void LogCustEvent(string category, string action, string label) => UnityEngine.Debug.Log(category + " " + action + " " + label);
}
