/*
 * Collects what one call to the customs service returned: status code, reason phrase, request and
 * response header lines, and both bodies as streams.
 */
using System.Collections.Generic;
using System.IO;  

namespace lit.Module.Controllers
{
    public class CustomsG2BResult
    {
        public string ServerStatusCode { get; set; }
        public string ServerReasonPhrase { get; set; }
        public List<string> RequestHeaders { set; get; }

        public List<string> ResponseHeaders { set; get; }
        public MemoryStream RequestBody { get; set; }
        public MemoryStream ResponseBody { get; set; }
    }
}
