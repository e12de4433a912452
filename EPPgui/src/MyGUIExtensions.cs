using System;
using System.Windows.Forms;

/// <summary>
/// Declares a string extension to change the SOLVEREN names
/// Being an extension, you reference it just by using a using clause, 
///   and it is, correctly, global
/// </summary>
public static class MyGUIExtensions {
    /// <summary>
    /// Simpler version of extension that defaults to using setting
    /// </summary>
    /// <param name="s">string to translate</param>
    public static string PsaCustom(this string s) {
        // Reads the vendor name saved under the "PSA" setting, with an empty default.
        return PsaCustom(s, EPPutilCore.Util.getFromReg("PSA", ""));
    }
    /// <summary>
    /// PSA-specific strings in GUI, to prevent user confusion
    /// "Drop in extension" for other languages
    /// </summary>
    /// <param name="s">English</param>
    /// <returns>PSA-ified version</returns>
    public static string PsaCustom(this string s,string PSA) {
        // "PSA" itself becomes the vendor name, checked before the vendor switch so it holds for
        // any value, even unlisted ones.
        if (s == "PSA") return PSA;
        string t = s;
        // Vendor names match ignoring case, but s must match exactly; any string without a case
        // returns unchanged. A null PSA throws here.
        switch(PSA.ToLower()) {
            case "autotask":
                switch(s) {
                    case "PSA count": t = "Autotask count"; break;
                    case "Transaction Date": t = "Transaction Date (Eastern Standard Time)"; break;
                    case "Double click the Account/Contract you want to map": t = "Double click the Account/Contract you want to map"; break;
                    case "PSA Accounts": t = "Autotask Accounts"; break;
                    case "&Unmap Account/Contract": t = "&Unmap Account/Contract"; break;
                    case "Rank": t = "ID"; break;
                    default:break;
                }
                break;
            case "connectwise":
                switch(s) {
                    case "PSA count": t = "ConnectWise Manage count"; break;
                    // Example: "Contract" yields "Agreement" for ConnectWise, but stays "Contract"
                    // under Autotask, which has no such case.
                    case "Contract": t = "Agreement"; break;
                    case "Asset ID": t = "Configuration"; break;
                    case "Double click the Account/Contract you want to map": t = "Double click the Account/Agreement you want to map"; break;
                    case "PSA Accounts": t = "ConnectWise Manage Accounts"; break;
                    // The leading & is kept so the U access key survives the relabel.
                    case "&Unmap Account/Contract": t = "&Unmap Account/Agreement"; break;
                    default: break;
                }
                break;
            case "tigerpaw":
                switch(s) {   
                    case "PSA count": t = "Tigerpaw count"; break;
                    case "Contract": t = "Agreement"; break; 
                    case "Contract Name": t = "Agreement"; break;
                    case "Contract ID": t = "Agreement ID"; break;
                    case "Double click the Account/Contract you want to map": t = "Double click the Account/Agreement you want to map"; break;
                    case "PSA Accounts": t = "Tigerpaw Accounts"; break;
                    case "&Unmap Account/Contract":  t = "&Unmap Account/Agreement"; break;
                    default: break;

                }
                break;
                // These vendors get no relabelling; text passes through as given.
                case "netsuite":
                case "salesforce": break;
                default: break;
        }
        return t;
    }
}
