/*
 * Keeps an in-memory lookup from IP address strings to subnet mask strings, and reports
 * duplicates, misses and clears on the console instead of throwing.
 */
using System;
using System.Collections.Generic;

namespace Advantech.AdamForm
{
    public class IpSubnetMap
    {
        private readonly Dictionary<string, string> ipToSubnetMaskMap = new Dictionary<string, string>();

        public void AddMapping(string ipAddress, string subnetMask)
        {
            // An existing key is not rejected: the message is printed and the indexer assignment
            // below overwrites the old mask.
            if (ipToSubnetMaskMap.ContainsKey(ipAddress))
            {
                Console.WriteLine("IP address already exists. Updating subnet mask.");
            }
            ipToSubnetMaskMap[ipAddress] = subnetMask;
        }

        public string GetSubnetMask(string ipAddress)
        {
            if (ipToSubnetMaskMap.TryGetValue(ipAddress, out string subnetMask))
            {
                return subnetMask;
            }
            else
            {
                Console.WriteLine("IP address not found in the map.");
                // A missing address gives null rather than an exception, so callers must check the
                // result.
                return null;
            }
        }

        public void Clear()
        {
            ipToSubnetMaskMap.Clear();
            Console.WriteLine("IP/SubnetMask map has been cleared.");
        }
    }
}
