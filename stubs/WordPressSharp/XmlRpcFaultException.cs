// Stand-in replacement for XML-RPC.NET's fault exception, which NuGet does not serve.
namespace CookComputing.XmlRpc
{
    using System;

    /// <summary>
    /// A fault answered by the XML-RPC server; its fault string is the Message.
    /// </summary>
    public class XmlRpcFaultException : Exception
    {
        public XmlRpcFaultException(string faultString)
            : base(faultString)
        {
        }
    }
}
