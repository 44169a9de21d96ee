// Plain stand-in for the billing plug-in's database (SIS.DBManager). Funds are kept in PlayerPrefs
// under the currency's name. Every item is unpaid: only a test's own call can mark one purchased.
using System.Collections.Generic;
using UnityEngine;

namespace SIS
{
    public class DBManager
    {
        internal static readonly HashSet<string> Purchased = new HashSet<string>();

        public static void IncreaseFunds(string currency, int amount)
        {
            PlayerPrefs.SetInt(currency, PlayerPrefs.GetInt(currency) + amount);
        }

        public static bool isPurchased(string id) => Purchased.Contains(id);
    }
}
