// Stand-in replacement for WordPressSharp's client, which NuGet does not serve: only the call garratix
// makes, sent as a real XML-RPC request.
namespace WordPressSharp
{
    using System;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Xml.Linq;
    using CookComputing.XmlRpc;
    using WordPressSharp.Models;

    public class WordPressClient : IDisposable
    {
        private readonly WordPressSiteConfig config;

        public WordPressClient(WordPressSiteConfig config)
        {
            this.config = config;
        }

        /// <summary>
        /// Calls wp.newComputerDeploy and returns the string the server answers. A transport failure
        /// stays a WebException; a fault answer throws XmlRpcFaultException.
        /// </summary>
        public string NewComputerDeploy(Deployment deployment)
        {
            var call = new XElement("methodCall",
                new XElement("methodName", "wp.newComputerDeploy"),
                new XElement("params",
                    new XElement("param", new XElement("value", new XElement("int", this.config.BlogId))),
                    new XElement("param", new XElement("value", new XElement("struct",
                        Member("deploy_id", deployment.DeployId),
                        Member("token", deployment.Token),
                        Member("nice_name", deployment.NiceName))))));
            byte[] body = Encoding.UTF8.GetBytes("<?xml version=\"1.0\"?>" + call.ToString(SaveOptions.DisableFormatting));

            var request = WebRequest.Create(this.config.BaseUrl + "/xmlrpc.php");
            request.Method = "POST";
            request.ContentType = "text/xml";
            request.ContentLength = body.Length;
            using (var stream = request.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }

            XElement answer;
            using (var response = request.GetResponse())
            using (var stream = response.GetResponseStream())
            {
                answer = XElement.Load(stream);
            }

            XElement fault = answer.Element("fault");
            if (fault != null)
            {
                XElement faultString = fault.Descendants("member").First(m => (string)m.Element("name") == "faultString");
                throw new XmlRpcFaultException((string)faultString.Element("value"));
            }

            return (string)answer.Element("params").Element("param").Element("value");
        }

        public void Dispose()
        {
        }

        private static XElement Member(string name, string value)
        {
            return new XElement("member", new XElement("name", name), new XElement("value", new XElement("string", value)));
        }
    }
}
