using Newtonsoft.Json;

namespace lit.Module.Clients.Adapters
{
    /// <summary>
    /// One error of a component in the provider's error reply.
    /// </summary>
    public class MerComponentError
    {
        [JsonProperty("field")]
        public string Field { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }
    }
}
