/*
 * Sends a WS-Discovery probe over UDP for endpoints that implement the given service contract and
 * returns their addresses as strings. Find blocks for the default search duration of the criteria,
 * and the discovery client is closed even when Find throws.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Discovery;
using System.ServiceModel.Channels;

namespace Dorlevel.Framework.Service.Client
{
    public sealed class NWcfServiceDiscovery
    {
        public static string[] FindEndPoints(Type serviceInterfaceType)
        {
            DiscoveryClient discoveryClient = new DiscoveryClient(new UdpDiscoveryEndpoint());
            try
            {
                Collection<EndpointDiscoveryMetadata> endPoints = discoveryClient.Find(new FindCriteria(serviceInterfaceType)).Endpoints;
                return endPoints.Select(s => s.Address.Uri.ToString()).ToArray();
            }
            finally
            {
                discoveryClient.Close();
            }
        }
    }
}
