/*
 * Builds and tears down WCF net.tcp plumbing. The endpoint address is read from application
 * settings and given the "net.tcp:" scheme; the parameterless overload reads the "ConnectionAddr"
 * key. CloseConnection shuts a communication object down, falling back to Abort. InitNetTCPBinding
 * produces a binding whose size, quota and receive-timeout limits are raised to their maximums.
 * The three parts share no state and can be called in any order.
 */
namespace Dorlevel.Framework.Service
{
    using Dorlevel.Framework.Types;
    using System;
    using System.ServiceModel;
    using System.Xml;
    using Dorlevel.Framework.Utils.Extensions;

    /// <summary>
    /// WCF servis çağrıları için statik fonksiyonlar içerir.
    /// </summary>
    public static class NWcfServiceUtils
    {
        public static string GetEndpointAddress()
        {
            return GetEndpointAddress("ConnectionAddr");
        }

        /// <summary>
        /// Erişilecek servisin adresini bulur.
        /// </summary>
        public static string GetEndpointAddress(string key)
        {
            string address = NAppSettings.ReadSetting(key, "");
            // A missing setting is an error here rather than a reason to fall back to some default
            // address.
            if (address.NotAssigned())
            {
                throw new Exception("Connection address not found. Error reading connection address");
            }
            if (!address.StartsWith("net.tcp:"))
            {
                address = "net.tcp:" + address;
            }
            return address;
        }

        /// <summary>
        /// Servis bağlantısını kapatır.
        /// Bağlantı açıksa kapatılır, kapatılırken hata meydana gelir ise Abort() fonksiyonu çağrılır.
        /// </summary>
        public static void CloseConnection(ICommunicationObject connection)
        {
            if (connection.Assigned())
            {
                try
                {
                    // Close is attempted only from the Opened state; every other state, Faulted
                    // included, goes straight to Abort.
                    if (connection.State == CommunicationState.Opened)
                    {
                        connection.Close();
                    }
                    else
                    {
                        connection.Abort();
                    }
                }
                catch
                {
                    // When Close throws, Abort is the fallback so the exception from Close is not
                    // passed on.
                    connection.Abort();
                }
            }
        }

        /// <summary>
        /// İstersek secuirty olmadan yada None olan bir NetTCPBinding üretmeye yarayan bir funciton.
        /// </summary>
        /// <returns></returns>
        public static NetTcpBinding InitNetTCPBinding(SecurityMode mode = SecurityMode.None, bool portSharing = true)
        {
            // ReceiveTimeout at TimeSpan.MaxValue keeps idle sessions from timing out on the
            // receive side; the security mode defaults to SecurityMode.None.
            return new NetTcpBinding(mode)
            {
                MaxReceivedMessageSize = Int32.MaxValue,
                MaxBufferSize = Int32.MaxValue,
                ReceiveTimeout = TimeSpan.MaxValue,
                MaxBufferPoolSize = Int32.MaxValue,
                PortSharingEnabled = portSharing,
                ReaderQuotas = new XmlDictionaryReaderQuotas
                {
                    MaxStringContentLength = Int32.MaxValue,
                    MaxArrayLength = Int32.MaxValue,
                    MaxBytesPerRead = Int32.MaxValue,
                    MaxDepth = Int32.MaxValue,
                    MaxNameTableCharCount = Int32.MaxValue
                }
            };
        }
    }
}
