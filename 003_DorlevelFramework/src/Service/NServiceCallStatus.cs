namespace Dorlevel.Framework.Service
{
    /// <summary>
    /// Status of a service call returned in <see cref="NServiceCallResult"/>.
    /// </summary>
    public enum NServiceCallStatus
    {
        OK
    }
}
