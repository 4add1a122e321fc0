/*
 * WebClient whose HTTP requests accept and transparently unpack gzip or deflate response bodies;
 * other request types are returned without that setting.
 */
using System.Net;

namespace AlbeLix.Components.Net
{
    public class WebClientGzip : WebClient
    {
        protected override WebRequest GetWebRequest(System.Uri address)
        {
            var request = base.GetWebRequest(address) as HttpWebRequest;
            if (request != null)
                request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            return request ?? base.GetWebRequest(address);
        }
    }
}
